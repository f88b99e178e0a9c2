/*
 * A GUI button that shows its pressed texture while held. A button whose Btn_type is
 * "camera_change_Btn" also sets the shared static changeCam flag.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeCameraPosition : MonoBehaviour
{
	public GUITexture cameraBtn;

	public string Btn_type;

	public Texture2D normalBtn;

	public Texture2D SelectBtn;

	[NonSerialized]
	public static bool changeCam;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		this.cameraBtn.texture = this.SelectBtn;
		this.action_on_btns();
	}

	public virtual void OnMouseUp()
	{
		this.cameraBtn.texture = this.normalBtn;
	}

	public virtual void action_on_btns()
	{
		if (this.Btn_type == "camera_change_Btn")
		{
			ChangeCameraPosition.changeCam = true;
			Debug.Log("camera  ");
		}
	}
}

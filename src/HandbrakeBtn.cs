/*
 * A touch button that shows its pressed texture while held and, on each press, changes the shared
 * CarControl inputs when its type string is "handbrake".
 */
using System;
using UnityEngine;

[Serializable]
public class HandbrakeBtn : MonoBehaviour
{
	public  GUITexture handbrakeBtn;

	public  string Btn_type;

	public  Texture2D normalBtn;

	public  Texture2D SelectBtn;

	[System.NonSerialized]
	public static bool brake;

	public  CarControl carcontrol;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		handbrakeBtn.texture = SelectBtn;
		action_on_btns();
	}

	public virtual void OnMouseUp()
	{
		handbrakeBtn.texture = normalBtn;
	}

	public virtual void action_on_btns()
	{
		if (Btn_type == "handbrake")
		{
			// Moving forward (motor above 0) cuts the drive and applies both brakes; any other
			// motor value, 0 or negative, releases both brakes and sets motor to -1.
			if (carcontrol.motorInput > 0)
			{
				Debug.Log("carcontrol.motorInput  :" + carcontrol.motorInput);
				carcontrol.motorInput = 0;
				carcontrol.brakeInput = 1;
				carcontrol.handbrakeInput = 1;
			}
			else
			{
				carcontrol.handbrakeInput = 0;
				carcontrol.brakeInput = 0;
				carcontrol.motorInput = -1;
			}
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Opens the Link entry for an ad texture when a touch ends over that texture; Ads and Link are
 * parallel arrays paired by index.
 */
using System;
using UnityEngine;

[Serializable]
public class custumAds : MonoBehaviour
{
	public	GUITexture[]	Ads;
	public	string[]		Link;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		int	i;
		int	j;

		if (Input.touchCount > 0)
		{
			j = 0;
			Touch[] touches = Input.touches;
			for (int length = touches.Length; j<length; j++)
			{
				if (touches[j].phase == TouchPhase.Ended)
				{
					i = 0;
					while (i<Ads.Length)
					{
						// Every ad under the finished touch opens its own link, so overlapping
						// textures open several URLs.
						if (Ads[i].HitTest(touches[j].position)) Application.OpenURL(Link[i]);
						i++;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}

}

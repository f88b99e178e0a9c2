// Stand-ins for the vehicle-physics package the game was built on (its car controller and camera
// scripts); it is not served here. Plain: the members the scripts set, driving nothing.
using System;
using UnityEngine;

[Serializable]
public class CarControl : MonoBehaviour
{
	public float motorInput;

	public float brakeInput;

	public float handbrakeInput;

	public int gearInput;
}

[Serializable]
public class CamMouseOrbit : MonoBehaviour
{
}

[Serializable]
public class CamFixTo : MonoBehaviour
{
}

[Serializable]
public class CamSmoothFollow : MonoBehaviour
{
}

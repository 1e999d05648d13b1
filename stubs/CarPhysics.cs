// Stand-in for the car-physics package's three components that the scripts use.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
	public float height;
	public float heightOffset;
	public float distance;
	public Transform playerCar;
}

public class RCCCarControllerV2 : MonoBehaviour
{
	public Texture2D steeringWheelTexture;
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
	public float steerAngle;
	public float maxspeed;
	public float engineTorque;

	/// <summary>Km/h, from the Rigidbody's velocity.</summary>
	public float speed { get { return GetComponent<Rigidbody>().velocity.magnitude * 3.6f; } }
}

public class RCCUIController : MonoBehaviour
{
	/// <summary>The on-screen pedal's value.</summary>
	public float input;
}

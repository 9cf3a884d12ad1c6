using UnityEngine;

/// <summary>
/// The Main Camera's script. It keeps the level clock, counted from the start button in game
/// time, so a pause stops it; and it places the camera from the driver's position by
/// JControlledCar.camview: 1 behind and above the truck, 3 straight above it.
/// </summary>
public class newsmoothfollow : MonoBehaviour {

	public static int roundedRestSeconds;
	public Vector3 behind = new Vector3(0, 4, -10);
	public Vector3 above = new Vector3(0, 25, 0);
	float seconds;

	void Start () {
		roundedRestSeconds = 0;
	}

	void Update () {
		if (JControlledCar.started)
			seconds += Time.deltaTime;
		roundedRestSeconds = Mathf.RoundToInt(seconds);
		transform.position = JControlledCar.drivepos + (JControlledCar.camview == 3 ? above : behind);
	}
}

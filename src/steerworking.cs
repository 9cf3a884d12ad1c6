using UnityEngine;

/// <summary>
/// The steering wheel. wheelAngle is the finger's sideways offset from the wheel's centre: 0 at
/// the centre, 100 at its edge (negative to the left), and 0 when no finger is on it.
/// </summary>
public class steerworking : MonoBehaviour {

	public static float wheelAngle;

	void Update () {
		Rect wheel = guiTexture.GetScreenRect();
		wheelAngle = 0;
		foreach (Touch touch in Input.touches) {
			if (wheel.Contains(touch.position))
				wheelAngle = (touch.position.x - wheel.x - wheel.width / 2) / (wheel.width / 2) * 100;
		}
	}
}

using UnityEngine;

/// <summary>
/// The pedal panel. controls is the panel itself, hidden until the start button shows it. Each
/// flag is true while a finger is on its pedal.
/// </summary>
public class multitouch : MonoBehaviour {

	public static GameObject controls;
	public static bool accelG, deAccelG, Is_Reverse;

	public GUITexture accelerate, brake, reverse;

	void Start () {
		controls = gameObject;
		accelG = deAccelG = Is_Reverse = false;
		controls.SetActive(false);
	}

	void Update () {
		accelG = Touched(accelerate);
		deAccelG = Touched(brake);
		Is_Reverse = Touched(reverse);
	}

	bool Touched(GUITexture pedal) {
		foreach (Touch touch in Input.touches) {
			if (pedal.GetScreenRect().Contains(touch.position))
				return true;
		}
		return false;
	}
}

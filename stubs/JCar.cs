// Stand-in for the JCar car-physics script that JControlledCar extends: gears, steering, motor and
// brake torque on the wheel colliders. The engine's physics, which would turn the torque into
// motion and wheel rpm, is not run here.
using UnityEngine;

public enum JWheelType { Front, Back, All }

public class WheelData {
	public WheelCollider col;
	public bool front;
}

public class JCar : MonoBehaviour {

	public WheelData[] wheels;
	public JWheelType wheelDrive = JWheelType.Back;
	public GameObject checkForActive;
	/// <summary>Gear 0 is reverse.</summary>
	public float[] gearRatios = { -4f, 4f, 2.5f, 1.7f, 1.2f };
	public float maxTorque = 400, brakeTorque = 1000, maxSteer = 35;
	public int CurrentGear;
	public float MotorRPM;

	protected void StartBase() {
		CurrentGear = 1;
	}

	public void ShiftUp() {
		if (CurrentGear < gearRatios.Length - 1)
			CurrentGear++;
	}

	public void ShiftDown() {
		if (CurrentGear > 0)
			CurrentGear--;
	}

	/// <summary>steer from -1 to 1 turns the front wheels; acc drives the wheels of wheelDrive, and without it every wheel brakes.</summary>
	protected void HandleMotor(float steer, float acc) {
		float rpm = 0;
		int driven = 0;
		foreach (WheelData w in wheels) {
			if (w.front)
				w.col.steerAngle = steer * maxSteer;
			if (wheelDrive == JWheelType.All || (wheelDrive == JWheelType.Front) == w.front) {
				w.col.motorTorque = acc * maxTorque * gearRatios[CurrentGear];
				rpm += w.col.rpm;
				driven++;
			}
			w.col.brakeTorque = acc == 0 ? brakeTorque : 0;
		}
		MotorRPM = driven == 0 ? 0 : System.Math.Abs(rpm / driven * gearRatios[CurrentGear]);
	}
}

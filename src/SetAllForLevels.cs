using UnityEngine;

/// <summary>
/// Sits on the GameController2 object. After Apply it turns the main camera around the garage
/// vehicle, frame by frame, until a view is picked again.
/// </summary>
public class SetAllForLevels : MonoBehaviour {

	/// The vehicle the camera turns around.
	public Transform garageVehicle;
	/// Degrees a second about the up axis.
	public float rotateSpeed;
	/// True while the camera turns.
	public bool rotating;

	Transform mainCam;

	void Start () {
		mainCam = GameObject.FindWithTag("MainCamera").transform;
	}

	void Update () {
		if(rotating) {
			mainCam.RotateAround(garageVehicle.position, Vector3.up, rotateSpeed * Time.deltaTime);
		}
	}

	/// <summary>
	/// Starts the orbit with true, stops it with false.
	/// </summary>
	public void RotateCamAroundVehicle(bool rotate) {
		rotating = rotate;
	}
}

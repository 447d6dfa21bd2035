using UnityEngine;

/// <summary>
/// Sits on the MainCamera object and moves the camera between the fixed garage views.
/// </summary>
public class VehicleCamera : MonoBehaviour {

	/// One transform per view number, set in the scene: view n is views[n].
	public Transform[] views;

	SetAllForLevels orbit;

	void Start () {
		orbit = GameObject.FindWithTag("GameController2").GetComponent<SetAllForLevels>();
	}

	/// <summary>
	/// Puts the camera at the position and rotation of that view. The orbit is stopped, so a view
	/// picked after Apply stays where it is.
	/// </summary>
	public void CameraSwitch(int view) {
		orbit.RotateCamAroundVehicle(false);
		transform.position = views[view].position;
		transform.rotation = views[view].rotation;
	}
}

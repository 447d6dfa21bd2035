using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the garage scene in code, as the scene file and the Inspector would
/// hold it, starts its components, presses the buttons and runs the frames. No art: every mesh,
/// material and clip is a named blank.
/// </summary>
public class GarageScene {

	/// Children of each vehicle, in order: the script finds the door at 5 and the glass at 6.
	static readonly string[] vehicleParts = { "Wheels", "BrakeDiscs", "BrakePads", "Body", "Interior", "Door", "Glass", "Glass1" };
	/// Children of each vehicle's screen, in order, and the script's fields that hold them.
	static readonly string[] screenParts = { "Tabs", "BodyColour", "BrakeDisc", "BrakePads", "WindowTint", "Tyres", "Apply" };
	static readonly string[] screenFields = { "mainBtnsV", "mainColorBtnV", "breakDiscBtnsV", "bLeatherBtnsV", "windowTintBtnsV", "tyresBtnsV", "applyBtnV" };
	/// Material slots of each vehicle's body, door and glass, enough for the slots the script writes.
	static readonly int[] bodySlots = { 2, 4, 1, 2, 1 }, doorSlots = { 10, 4, 3, 4, 4 }, glassSlots = { 2, 1, 1, 1, 1 };
	static readonly string[] savedKeys = { "Tyres", "BrakeDisc", "BrakeLeather", "WindowTint", "Body" };
	const int framesPerPress = 5;

	public readonly InGarageWorks garage;
	public readonly AudioSource audioSource;
	public readonly SetAllForLevels orbit;
	public readonly VehicleCamera vehicleCamera;
	/// The parent of each vehicle's tab row, option panels and apply button.
	public readonly Transform[] screens = new Transform[5];
	readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

	public GarageScene () {
		GameObject.ClearScene();
		GameObject screenObject = new GameObject("GarageScreen");
		garage = screenObject.AddComponent<InGarageWorks>();
		audioSource = screenObject.AddComponent<AudioSource>();
		garage.btnPress = new AudioClip("btnPress");
		garage.btnApply = new AudioClip("btnApply");
		garage.brakeDiscMats = Materials("BrakeDisc");
		garage.brakeLeatherMatsLeft = Materials("PadLeft");
		garage.brakeLeatherMatsRight = Materials("PadRight");

		Transform stand = new GameObject("GarageStand").transform;
		garage.vehiclesStandingGarage = new Transform[5];
		for(int k = 1; k <= 5; k++) {
			Transform vehicle = Make("Vehicle" + k, stand);
			garage.vehiclesStandingGarage[k - 1] = vehicle;
			for(int i = 0; i < (k == 1 ? 8 : 7); i++) {
				Make(vehicleParts[i], vehicle);
			}
			Transform[] wheels = new Transform[4];
			for(int w = 0; w < 4; w++) {
				wheels[w] = Make("Wheel" + w, vehicle.GetChild(0));
				for(int n = 0; n < 3; n++) {
					Make("Tyre" + n, wheels[w]).gameObject.SetActive(n == 0);
				}
				Renderer(Make("Disc" + w, vehicle.GetChild(1)), 1);
			}
			for(int side = 0; side < 2; side++) {
				Transform pads = Make(side == 0 ? "Left" : "Right", vehicle.GetChild(2));
				Renderer(Make("Pad0", pads), 1);
				Renderer(Make("Pad1", pads), 1);
			}
			Renderer(vehicle.GetChild(3), bodySlots[k - 1]);
			Renderer(vehicle.GetChild(5), doorSlots[k - 1]);
			Renderer(vehicle.GetChild(6), glassSlots[k - 1]);
			if(k == 1) Renderer(vehicle.GetChild(7), 1);
			Set("V" + k + "Tyres", wheels);
			Set("V" + k + "BreakDisc", vehicle.GetChild(1));
			Set("V" + k + "BreakLeathers", vehicle.GetChild(2));
			Set("V" + k + "MainBody", vehicle.GetChild(3));
			Set("windowTintMatV" + k, Materials("TintV" + k + "_"));
			Set("mainBodyMatV" + k, Materials("PaintV" + k + "_"));

			// Tab row shown, option panels out of sight and hidden, apply button hidden.
			screens[k - 1] = new GameObject("ScreenV" + k).transform;
			for(int i = 0; i < screenParts.Length; i++) {
				Transform part = Make(screenParts[i], screens[k - 1]);
				Set(screenFields[i] + k, part);
				int buttons = i == 0 ? 5 : i < 6 ? 3 : 0;
				for(int b = 0; b < buttons; b++) {
					Make("Button" + b, part).gameObject.AddComponent<Button>();
				}
				if(i > 0 && i < 6) {
					TweenPosition menu = part.gameObject.AddComponent<TweenPosition>();
					menu.from = new Vector3(-400, 0, 0);
					menu.to = new Vector3(0, 0, 0);
					menu.enabled = false;
					part.position = menu.from;
				}
				part.gameObject.SetActive(i == 0);
			}
		}

		new GameObject("GameController").tag = "GameController";
		GameObject controller2 = new GameObject("GameController2");
		controller2.tag = "GameController2";
		orbit = controller2.AddComponent<SetAllForLevels>();
		orbit.garageVehicle = stand;
		orbit.rotateSpeed = 30;

		GameObject cameraObject = new GameObject("MainCamera");
		cameraObject.tag = "MainCamera";
		vehicleCamera = cameraObject.AddComponent<VehicleCamera>();
		vehicleCamera.views = new Transform[7];
		for(int v = 0; v < 7; v++) {
			vehicleCamera.views[v] = new GameObject("View" + v).transform;
			vehicleCamera.views[v].position = new Vector3(v - 3, 1.5f, -6);
			vehicleCamera.views[v].rotation = Quaternion.AngleAxis(30 - 10 * v, Vector3.up);
		}
		cameraObject.transform.position = vehicleCamera.views[0].position;
		cameraObject.transform.rotation = vehicleCamera.views[0].rotation;

		behaviours.AddRange(new MonoBehaviour[] { garage, orbit, vehicleCamera });
	}

	/// Calls Start on each component, as Unity does before the first frame.
	public void Start () {
		Send("Start");
	}

	/// <summary>
	/// Calls the handler as a Button's OnClick does, with its int argument where it takes one,
	/// then runs a few frames, also when the handler throws.
	/// </summary>
	public void Press (string handler, params int[] args) {
		try {
			typeof(InGarageWorks).GetMethod(handler).Invoke(garage, BindingFlags.DoNotWrapExceptions, null, Array.ConvertAll(args, a => (object)a), null);
		} finally {
			for(int f = 0; f < framesPerPress; f++) {
				Time.deltaTime = 0.1f;
				Send("Update");
			}
		}
	}

	/// <summary>
	/// The screen's state, a line a fact, in a fixed order.
	/// </summary>
	public List<string> Describe () {
		List<string> lines = new List<string>();
		for(int k = 1; k <= 5; k++) {
			Transform vehicle = garage.vehiclesStandingGarage[k - 1];
			lines.Add($"V{k} cached door and glass: " + string.Join(", ", new[] { "Door", "Glass", "Glass1" }.Take(k == 1 ? 3 : 2).Select(f => Get("V" + k + f)?.gameObject.name ?? "none")));
			lines.Add($"V{k} tyres shown: " + Names(vehicle.GetChild(0), wheel => Names(wheel, tyre => tyre.gameObject.activeSelf ? tyre.gameObject.name : null).Trim()));
			lines.Add($"V{k} discs: " + Names(vehicle.GetChild(1), Material));
			lines.Add($"V{k} pads: left " + Names(vehicle.GetChild(2).GetChild(0), Material) + ", right " + Names(vehicle.GetChild(2).GetChild(1), Material));
			foreach(int part in new[] { 3, 5, 6, 7 }.Where(p => p < vehicle.childCount)) {
				Transform child = vehicle.GetChild(part);
				lines.Add($"V{k} {child.gameObject.name}: " + string.Join(" ", child.GetComponent<MeshRenderer>().materials.Select(m => m.name)));
			}
			for(int i = 0; i < screenParts.Length; i++) {
				Transform part = screens[k - 1].GetChild(i);
				string line = $"V{k} {screenParts[i]}: " + (part.gameObject.activeSelf ? "shown" : "hidden");
				TweenPosition menu = part.GetComponent<TweenPosition>();
				if(menu != null) line += menu.transform.position.Equals(menu.to) ? ", menu in" : ", menu out";
				if(part.childCount > 0) line += ", disabled: " + Names(part, b => b.GetComponent<Button>().interactable ? null : b.gameObject.name);
				lines.Add(line);
			}
			foreach(string key in savedKeys) {
				int saved = PlayerPrefs.GetInt(key + "V" + k, -1);
				if(saved >= 0) lines.Add($"saved {key}V{k} = {saved}");
			}
		}
		Transform camera = vehicleCamera.transform;
		int view = Array.FindIndex(vehicleCamera.views, v => v.position.Equals(camera.position) && v.rotation.Equals(camera.rotation));
		lines.Add($"camera at {camera.position}" + (view >= 0 ? $", view {view}" : ""));
		lines.Add("orbit " + (orbit.rotating ? "on" : "off"));
		if(audioSource.lastPlayed != null) lines.Add("sound " + audioSource.lastPlayed.name);
		return lines;
	}

	static Transform Make (string name, Transform parent) {
		Transform made = new GameObject(name).transform;
		made.parent = parent;
		return made;
	}

	static void Renderer (Transform part, int slots) {
		MeshRenderer renderer = part.gameObject.AddComponent<MeshRenderer>();
		renderer.materials = Enumerable.Range(0, slots).Select(i => new Material(part.gameObject.name + "_" + i)).ToArray();
	}

	static Material[] Materials (string name) {
		return Enumerable.Range(0, 3).Select(i => new Material(name + i)).ToArray();
	}

	static string Material (Transform part) {
		return part.GetComponent<MeshRenderer>().material.name;
	}

	/// What each child gives, space-separated; children that give null are left out.
	static string Names (Transform parent, Func<Transform, string> name) {
		string names = string.Join(" ", Enumerable.Range(0, parent.childCount).Select(i => name(parent.GetChild(i))).Where(n => n != null));
		return names == "" ? "none" : names;
	}

	/// Sets a field of the script by name, as the Inspector does.
	void Set (string field, object value) {
		typeof(InGarageWorks).GetField(field).SetValue(garage, value);
	}

	Transform Get (string field) {
		return (Transform)typeof(InGarageWorks).GetField(field).GetValue(garage);
	}

	/// Calls a message method (Start, Update) on each component that has one, as Unity does.
	void Send (string message) {
		foreach(MonoBehaviour behaviour in behaviours) {
			behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}

/*
 * Each test presses InGarageWorks handlers through a new GarageScene and reads the results back
 * from the scene: which tyre child is active, renderer material slots, disabled buttons, menu
 * positions, the camera transform, saved PlayerPrefs and the last sound. The helpers at the end
 * map a vehicle number and a screen row to transforms. The last groups check that out-of-range
 * picks throw and leave the state as it was, and that the example program prints such a throw and
 * carries on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in keeps static state (saved values, tagged objects): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A test for Start and one a handler group, on all five vehicles, through the example's garage
/// scene; then the rules and mistakes the handlers rest on.
/// </summary>
public class GarageJobsTests {

	/// Children of each vehicle's screen.
	const int Tabs = 0, BodyColour = 1, BrakeDisc = 2, BrakePads = 3, WindowTint = 4, Tyres = 5, Apply = 6;
	/// <summary>
	/// Vehicle numbers are 1-based; Vehicle and Row subtract one to index the scene's arrays.
	/// </summary>
	static readonly int[] vehicles = { 1, 2, 3, 4, 5 };

	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets a new scene. PlayerPrefs is not
	/// cleared, though, so a test checks only keys its own presses just wrote.
	/// </summary>
	readonly GarageScene scene = new GarageScene();
	readonly InGarageWorks garage;
	readonly Transform camera;

	public GarageJobsTests () {
		// Start must run before any press: it caches the doors, glass and audio source checked
		// below, and lets the orbit and camera find each other by tag.
		scene.Start();
		garage = scene.garage;
		camera = scene.vehicleCamera.transform;
	}

	[Fact]
	public void StartCachesEachDoorAndGlassByChildAndItsAudioSource () {
		Transform[] doors = { garage.V1Door, garage.V2Door, garage.V3Door, garage.V4Door, garage.V5Door };
		Transform[] glass = { garage.V1Glass, garage.V2Glass, garage.V3Glass, garage.V4Glass, garage.V5Glass };
		foreach(int k in vehicles) {
			// Door and glass are compared by identity with children 5 and 6, the order GarageScene
			// builds; only vehicle 1 has a child 7.
			Assert.Same(Vehicle(k).GetChild(5), doors[k - 1]);
			Assert.Same(Vehicle(k).GetChild(6), glass[k - 1]);
		}
		Assert.Same(Vehicle(1).GetChild(7), garage.V1Glass1);
		Assert.Same(scene.audioSource, garage.audioSource);
	}

	[Fact]
	public void TyresShowVariantNOnAllFourWheels () {
		foreach(int k in vehicles) {
			// Pressing 1 before 2 checks that the earlier variant is hidden again, leaving only
			// Tyre2 active on each of the four wheels.
			Press("ChangeTyresV" + k, 1);
			Press("ChangeTyresV" + k, 2);
			Assert.Equal(new[] { 2 }, Disabled(Row(k, Tyres)));
			for(int w = 0; w < 4; w++) {
				Transform wheel = Vehicle(k).GetChild(0).GetChild(w);
				Assert.Equal(new[] { false, false, true }, Enumerable.Range(0, 3).Select(n => wheel.GetChild(n).gameObject.activeSelf));
			}
			AssertSavedWithClick("TyresV" + k, 2);
		}
	}

	[Fact]
	public void BrakeDiscsTakeMaterialN () {
		foreach(int k in vehicles) {
			Press("ChangeBreakDiscV" + k, 1);
			Assert.Equal(new[] { 1 }, Disabled(Row(k, BrakeDisc)));
			for(int d = 0; d < 4; d++) {
				// Same, not Equal: the disc's first slot must hold the very material from
				// brakeDiscMats.
				Assert.Same(garage.brakeDiscMats[1], Vehicle(k).GetChild(1).GetChild(d).GetComponent<MeshRenderer>().material);
			}
			AssertSavedWithClick("BrakeDiscV" + k, 1);
		}
	}

	[Fact]
	public void BrakePadsTakeLeftAndRightMaterialN () {
		foreach(int k in vehicles) {
			Press("ChangeBreakLeathersV" + k, 2);
			Assert.Equal(new[] { 2 }, Disabled(Row(k, BrakePads)));
			for(int p = 0; p < 2; p++) {
				Assert.Same(garage.brakeLeatherMatsLeft[2], Vehicle(k).GetChild(2).GetChild(0).GetChild(p).GetComponent<MeshRenderer>().material);
				Assert.Same(garage.brakeLeatherMatsRight[2], Vehicle(k).GetChild(2).GetChild(1).GetChild(p).GetComponent<MeshRenderer>().material);
			}
			AssertSavedWithClick("BrakeLeatherV" + k, 2);
		}
	}

	[Fact]
	public void WindowTintGoesIntoTheDoorAndGlassSlotsOnly () {
		Material[][] tints = { garage.windowTintMatV1, garage.windowTintMatV2, garage.windowTintMatV3, garage.windowTintMatV4, garage.windowTintMatV5 };
		// Slot that takes the tint, per vehicle; for vehicle 1 that is door slot 9 of its 10 and
		// glass slot 1 of its 2.
		int[] doorSlot = { 9, 3, 2, 3, 3 }, glassSlot = { 1, 0, 0, 0, 0 };
		foreach(int k in vehicles) {
			// The materials getter returns a copy, so these arrays keep the slots from before the
			// press; only the tinted slot is replaced before comparing.
			Material[] door = Materials(Vehicle(k).GetChild(5)), glass = Materials(Vehicle(k).GetChild(6));
			Material[] glass1 = k == 1 ? Materials(Vehicle(1).GetChild(7)) : null;
			Press("ChangeWindowTintV" + k, 1);
			door[doorSlot[k - 1]] = glass[glassSlot[k - 1]] = tints[k - 1][1];
			Assert.Equal(door, Materials(Vehicle(k).GetChild(5)));
			Assert.Equal(glass, Materials(Vehicle(k).GetChild(6)));
			if(k == 1) {
				glass1[0] = tints[0][1];
				Assert.Equal(glass1, Materials(Vehicle(1).GetChild(7)));
			}
			Assert.Equal(new[] { 1 }, Disabled(Row(k, WindowTint)));
			AssertSavedWithClick("WindowTintV" + k, 1);
		}
	}

	[Fact]
	public void BodyColourGoesIntoTheBodyAndDoorSlotsOnly () {
		Material[][] paints = { garage.mainBodyMatV1, garage.mainBodyMatV2, garage.mainBodyMatV3, garage.mainBodyMatV4, garage.mainBodyMatV5 };
		// For example, vehicle 2's paint goes to body slot 3 and door slot 2, and every other slot
		// must stay as it was.
		int[] bodySlot = { 1, 3, 0, 1, 0 }, doorSlot = { 6, 2, 0, 1, 0 };
		foreach(int k in vehicles) {
			Material[] body = Materials(Vehicle(k).GetChild(3)), door = Materials(Vehicle(k).GetChild(5));
			Press("ChangeBodyColorV" + k, 2);
			body[bodySlot[k - 1]] = door[doorSlot[k - 1]] = paints[k - 1][2];
			Assert.Equal(body, Materials(Vehicle(k).GetChild(3)));
			Assert.Equal(door, Materials(Vehicle(k).GetChild(5)));
			Assert.Equal(new[] { 2 }, Disabled(Row(k, BodyColour)));
			AssertSavedWithClick("BodyV" + k, 2);
		}
	}

	[Fact]
	public void ATabShowsItsPanelSlidesItsMenuInAndMovesTheCameraToItsView () {
		// Expected view index per vehicle and tab; tabs 0 to 2 go to views 1, 5 and 6 on every
		// vehicle.
		int[][] views = { new[] { 1, 5, 6, 1, 3 }, new[] { 1, 5, 6, 3, 1 }, new[] { 1, 5, 6, 2, 3 }, new[] { 1, 5, 6, 3, 3 }, new[] { 1, 5, 6, 2, 3 } };
		foreach(int k in vehicles) {
			for(int bNo = 0; bNo < 5; bNo++) {
				Press(Tab(k), bNo);
				Assert.Equal(new[] { bNo }, Disabled(Row(k, Tabs)));
				for(int part = 1; part <= 5; part++) {
					// Tab bNo shows panel bNo + 1, from BodyColour at 1 to Tyres at 5; every other
					// panel is hidden with its menu out.
					Assert.Equal(part == bNo + 1, Row(k, part).gameObject.activeSelf);
					Assert.Equal(part == bNo + 1, MenuIn(k, part));
				}
				Transform view = scene.vehicleCamera.views[views[k - 1][bNo]];
				Assert.Equal(view.position, camera.position);
				Assert.Equal(view.rotation, camera.rotation);
				Assert.True(Row(k, Tabs).gameObject.activeSelf);
				Assert.True(Row(k, Apply).gameObject.activeSelf);
				Assert.Equal("btnPress", scene.audioSource.lastPlayed?.name);
			}
		}
	}

	[Fact]
	public void ApplySlidesTheMenusOutAndOrbitsTheCameraAroundTheVehicle () {
		foreach(int k in vehicles) {
			// Tab 4 first puts the camera on a known view before Apply.
			Press(Tab(k), 4);
			// The stand keeps its default position at the origin, so this offset is the camera's
			// own position.
			Vector3 start = camera.position - scene.orbit.garageVehicle.position;
			Press("OnBtnApplyV" + k);
			for(int part = 1; part <= 5; part++) {
				Assert.False(MenuIn(k, part));
			}
			// Apply leaves the tab row shown only on vehicle 1.
			Assert.Equal(k == 1, Row(k, Tabs).gameObject.activeSelf);
			Assert.False(Row(k, Apply).gameObject.activeSelf);
			Assert.True(scene.orbit.rotating);
			Assert.Equal("btnApply", scene.audioSource.lastPlayed?.name);

			// Five frames of 0.1 s at 30 degrees a second: 15 degrees about the vehicle's up axis.
			Vector3 now = camera.position - scene.orbit.garageVehicle.position;
			Assert.Equal(start.y, now.y, 4);
			// Atan2 of the cross and dot products in the x-z plane gives the signed turn; starting
			// at (1, 0, 0), a +90 turn ends at (0, 0, -1), which gives atan2(1, 0) = 90.
			Assert.Equal(15, Math.Atan2(start.z * now.x - start.x * now.z, start.x * now.x + start.z * now.z) * 180 / Math.PI, 2);
			Assert.Equal(Math.Sqrt(start.x * start.x + start.z * start.z), Math.Sqrt(now.x * now.x + now.z * now.z), 4);
		}
	}

	[Fact]
	public void ATabPickedAfterApplyStopsTheOrbitAtItsView () {
		Press("OnBtnApplyV2");
		// The tab stops the orbit, so after the five frames the camera still sits exactly on view
		// 5.
		Press("OnBtnsMainV2", 1);
		Assert.False(scene.orbit.rotating);
		Assert.Equal(scene.vehicleCamera.views[5].position, camera.position);
	}

	[Fact]
	public void AnOptionPastTheLastButtonThrowsAndChangesNothing () {
		List<string> before = scene.Describe();
		foreach(int k in vehicles) {
			foreach(string handler in new[] { "ChangeTyresV", "ChangeBreakDiscV", "ChangeBreakLeathersV", "ChangeWindowTintV", "ChangeBodyColorV" }) {
				// Each option row has buttons 0 to 2, so 3 is out of range; Press still runs its
				// frames, and the equal Describe lists show no state changed.
				Assert.Throws<ArgumentOutOfRangeException>(() => scene.Press(handler + k, 3));
			}
		}
		Assert.Equal(before, scene.Describe());
	}

	[Fact]
	public void ATabPastTheLastTabThrowsBeforeAnyPanelOrCameraChange () {
		foreach(int k in vehicles) {
			Press(Tab(k), 1);
			// There are five tabs, so 5 throws; the panel and camera set by tab 1 stay as they
			// were.
			Assert.Throws<ArgumentOutOfRangeException>(() => scene.Press(Tab(k), 5));
			Assert.True(Row(k, BrakeDisc).gameObject.activeSelf);
			Assert.True(MenuIn(k, BrakeDisc));
			Assert.Equal(scene.vehicleCamera.views[5].position, camera.position);
		}
	}

	[Fact]
	public void TheExamplePrintsAThrowAsTheConsoleDoesAndGoesOn () {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			// "7" throws inside Step, which prints it and goes on; "2" then shows Tyre2, and Main
			// returns 0.
			Assert.Equal(0, Program.Main(new[] { "ChangeTyresV3", "7", "ChangeTyresV3", "2" }));
		} finally {
			Console.SetOut(console);
		}
		string text = output.ToString();
		int thrown = text.IndexOf("ArgumentOutOfRangeException: ");
		// IndexOf returns -1 when text is missing, so this passes only if both lines appear and
		// the exception comes first.
		Assert.InRange(thrown, 0, text.IndexOf("V3 tyres shown: Tyre2 Tyre2 Tyre2 Tyre2"));
	}

	void Press (string handler, params int[] args) {
		// Cleared so the sound checks see only this press.
		scene.audioSource.lastPlayed = null;
		scene.Press(handler, args);
	}

	static string Tab (int k) => k == 1 ? "OnBtnsMain" : "OnBtnsMainV" + k;

	Transform Vehicle (int k) => garage.vehiclesStandingGarage[k - 1];

	Transform Row (int k, int part) => scene.screens[k - 1].GetChild(part);

	/// <summary>
	/// A menu counts as in when its row sits at the tween's end position.
	/// </summary>
	bool MenuIn (int k, int part) => Row(k, part).position.Equals(Row(k, part).GetComponent<TweenPosition>().to);

	/// <summary>
	/// Indexes of buttons that take no clicks, which marks the current pick.
	/// </summary>
	static int[] Disabled (Transform row) => Enumerable.Range(0, row.childCount).Where(i => !row.GetChild(i).GetComponent<Button>().interactable).ToArray();

	static Material[] Materials (Transform part) => part.GetComponent<MeshRenderer>().materials;

	void AssertSavedWithClick (string key, int n) {
		// The -1 default tells a missing key from a saved 0.
		Assert.Equal(n, PlayerPrefs.GetInt(key, -1));
		Assert.Equal("btnPress", scene.audioSource.lastPlayed?.name);
	}
}

/*
 * Runs a garage customisation screen for five vehicles. Each public handler takes an int index
 * from a UI button, then either swaps tyre meshes or assigns materials on one vehicle's parts,
 * stores the choice under a per-vehicle PlayerPrefs key and plays a click. Start finds shared
 * scene objects by tag and takes door and glass references from fixed child positions, so it must
 * run before any handler that touches doors or glass. The OnBtnsMain family shows one option
 * panel, tweens the groups and switches the camera. The OnBtnApply family slides the groups back,
 * hides the apply button and asks SetAllForLevels to orbit the camera.
 */
using UnityEngine;

public class InGarageWorks : MonoBehaviour {

	/// <summary>
	/// Two clips played through audioSource: btnPress by every option and category handler,
	/// btnApply only by the five apply handlers.
	/// </summary>
	public AudioClip btnPress, btnApply;
	/// <summary>
	/// Public for the inspector, but Start overwrites it with the AudioSource on this same
	/// GameObject. One must be attached there, or every PlayOneShot call in the handlers throws.
	/// </summary>
	public AudioSource audioSource;

	/// <summary>
	/// gpc comes from the object tagged GameController2 and is used to reach its SetAllForLevels
	/// component in RotateCamAround; gpuic comes from the GameController tag.
	/// </summary>
	Transform gpc, gpuic;
	/// <summary>
	/// Main camera transform, read only to fetch its VehicleCamera component when a category panel
	/// is opened.
	/// </summary>
	Transform mainCam;

	/// <summary>
	/// Entries 0 to 4 belong to vehicles V1 to V5. Start reads child 5 of each as the door and
	/// child 6 as glass, plus child 7 on entry 0, so each entry needs at least that many children.
	/// </summary>
	public Transform[] vehiclesStandingGarage;
	/// <summary>
	/// Each array is read at indices 0 to 3, one transform per wheel. Every wheel holds one child
	/// per tyre variant in the same order, so one index n picks the matching variant on all four
	/// wheels.
	/// </summary>
	public Transform[] V1Tyres, V2Tyres, V3Tyres, V4Tyres, V5Tyres;
	/// <summary>
	/// BreakDisc, BreakLeathers and MainBody come only from the inspector. Door, Glass and Glass1
	/// are replaced in Start by child lookups, so inspector values for those fields are discarded
	/// at startup.
	/// </summary>
	public Transform V1BreakDisc, V1BreakLeathers, V1MainBody, V1Door, V1Glass, V1Glass1;
	public Transform V2BreakDisc, V2BreakLeathers, V2MainBody, V2Door, V2Glass;
	public Transform V3BreakDisc, V3BreakLeathers, V3MainBody, V3Door, V3Glass;
	public Transform V4BreakDisc, V4BreakLeathers, V4MainBody, V4Door, V4Glass;
	public Transform V5BreakDisc, V5BreakLeathers, V5MainBody, V5Door, V5Glass;

	/// <summary>
	/// Shared by all five vehicles, so disc index n gives the same material on any car. The left
	/// and right leather arrays are read with the same n, so they need matching lengths.
	/// </summary>
	public Material[] brakeDiscMats, brakeLeatherMatsLeft, brakeLeatherMatsRight;
	/// <summary>
	/// One tint list per vehicle. The n passed to that vehicle's tint handler must be a valid index
	/// here and also a valid child of its tint button group.
	/// </summary>
	public Material[] windowTintMatV1, windowTintMatV2, windowTintMatV3, windowTintMatV4, windowTintMatV5;
	/// <summary>
	/// One body material list per vehicle, indexed by the n given to that vehicle's ChangeBodyColor
	/// handler. The same n also selects a child of the colour button group.
	/// </summary>
	public Material[] mainBodyMatV1, mainBodyMatV2, mainBodyMatV3, mainBodyMatV4, mainBodyMatV5;


	/// <summary>
	/// Each group's children are option buttons ordered to match the index its handler receives,
	/// and each group carries a TweenPosition that OnBtnsMain and OnBtnApply play forward or in
	/// reverse. mainBtnsV1 holds the five category buttons, and its parent holds the category
	/// panels.
	/// </summary>
	public Transform tyresBtnsV1, breakDiscBtnsV1, bLeatherBtnsV1, windowTintBtnsV1, mainColorBtnV1, mainBtnsV1;
	/// <summary>
	/// Activated by every category pick in OnBtnsMain and deactivated by OnBtnApplyV1.
	/// </summary>
	public Transform applyBtnV1;

	public Transform tyresBtnsV2, breakDiscBtnsV2, bLeatherBtnsV2, windowTintBtnsV2, mainColorBtnV2, mainBtnsV2;
	public Transform applyBtnV2;

	public Transform tyresBtnsV3, breakDiscBtnsV3, bLeatherBtnsV3, windowTintBtnsV3, mainColorBtnV3, mainBtnsV3;
	public Transform applyBtnV3;

	public Transform tyresBtnsV4, breakDiscBtnsV4, bLeatherBtnsV4, windowTintBtnsV4, mainColorBtnV4, mainBtnsV4;
	public Transform applyBtnV4;

	public Transform tyresBtnsV5, breakDiscBtnsV5, bLeatherBtnsV5, windowTintBtnsV5, mainColorBtnV5, mainBtnsV5;
	public Transform applyBtnV5;


	/// <summary>
	/// Caches scene references used by every handler, so no handler may run before this.
	/// </summary>
	void Start () {

		// All three tags must exist in the scene. FindWithTag returns null for a missing tag, so
		// reading .transform on it would throw here.
		gpuic = GameObject.FindWithTag("GameController").transform;
		gpc = GameObject.FindWithTag("GameController2").transform;
		mainCam = GameObject.FindWithTag("MainCamera").transform;
		audioSource = GetComponent<AudioSource>();
		
		// Child 5 of every garage vehicle is taken as its door. Both ChangeWindowTint and
		// ChangeBodyColor edit material slots on the door, so these lookups must complete first or
		// those handlers hit a null reference.
		V1Door = vehiclesStandingGarage[0].transform.GetChild(5).transform;
		V2Door = vehiclesStandingGarage[1].transform.GetChild(5).transform;
		V3Door = vehiclesStandingGarage[2].transform.GetChild(5).transform;
		V4Door = vehiclesStandingGarage[3].transform.GetChild(5).transform;
		V5Door = vehiclesStandingGarage[4].transform.GetChild(5).transform;

		// Child 6 is the glass for every vehicle. Only vehicle 0 also uses child 7, which only
		// ChangeWindowTintV1 tints.
		V1Glass = vehiclesStandingGarage[0].transform.GetChild(6).transform;
		V1Glass1 = vehiclesStandingGarage[0].transform.GetChild(7).transform;
		V2Glass = vehiclesStandingGarage[1].transform.GetChild(6).transform;
		V3Glass = vehiclesStandingGarage[2].transform.GetChild(6).transform;
		V4Glass = vehiclesStandingGarage[3].transform.GetChild(6).transform;
		V5Glass = vehiclesStandingGarage[4].transform.GetChild(6).transform;

	}
	
	/// <summary>
	/// Empty, so this component does no per-frame work; everything happens in Start and in the UI
	/// callbacks.
	/// </summary>
	void Update () {
	
	}



	/// <summary>
	/// Called with the tyre option index n. An n that is not a child of the button group throws
	/// before any tyre changes, so n also bounds every later lookup in this method.
	/// </summary>
	public void ChangeTyresV1(int n) {
		for(int i = 0; i < tyresBtnsV1.childCount; i++) {
			tyresBtnsV1.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		// Disabling comes after the loop because the loop re-enables every button, including the
		// one disabled on the previous pick. The single non-interactable button therefore always
		// marks the current choice.
		tyresBtnsV1.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;

		// All variants on all four wheels are hidden, then variant n is shown on each, so exactly
		// one stays visible per wheel. With three variants and n = 2, children 0 and 1 end
		// inactive and child 2 active. The bound comes from wheel 0 alone, so the other wheels
		// need at least as many children.
		for(int i = 0; i < V1Tyres[0].childCount; i++) {
			V1Tyres[0].GetChild(i).gameObject.SetActive(false);
			V1Tyres[1].GetChild(i).gameObject.SetActive(false);
			V1Tyres[2].GetChild(i).gameObject.SetActive(false);
			V1Tyres[3].GetChild(i).gameObject.SetActive(false);
		}
		V1Tyres[0].GetChild(n).gameObject.SetActive(true);
		V1Tyres[1].GetChild(n).gameObject.SetActive(true);
		V1Tyres[2].GetChild(n).gameObject.SetActive(true);
		V1Tyres[3].GetChild(n).gameObject.SetActive(true);

		// Stores the index under a key unique to this vehicle and part. This class only writes
		// these keys and never reads them back.
		PlayerPrefs.SetInt("TyresV1", n);
		// The sound plays last, so a call that throws on a bad index stays silent.
		audioSource.PlayOneShot(btnPress);
	}


	/// <summary>
	/// Same flow as ChangeTyresV1 for vehicle V2, using tyresBtnsV2, V2Tyres and the TyresV2 key.
	/// </summary>
	public void ChangeTyresV2(int n) {
		for(int i = 0; i < tyresBtnsV2.childCount; i++) {
			tyresBtnsV2.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		tyresBtnsV2.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		for(int i = 0; i < V2Tyres[0].childCount; i++) {
			V2Tyres[0].GetChild(i).gameObject.SetActive(false);
			V2Tyres[1].GetChild(i).gameObject.SetActive(false);
			V2Tyres[2].GetChild(i).gameObject.SetActive(false);
			V2Tyres[3].GetChild(i).gameObject.SetActive(false);
		}
		V2Tyres[0].GetChild(n).gameObject.SetActive(true);
		V2Tyres[1].GetChild(n).gameObject.SetActive(true);
		V2Tyres[2].GetChild(n).gameObject.SetActive(true);
		V2Tyres[3].GetChild(n).gameObject.SetActive(true);

		PlayerPrefs.SetInt("TyresV2", n);
		audioSource.PlayOneShot(btnPress);
	}
	
	
	/// <summary>
	/// Same flow as ChangeTyresV1 for vehicle V3, using tyresBtnsV3, V3Tyres and the TyresV3 key.
	/// </summary>
	public void ChangeTyresV3(int n) {
		for(int i = 0; i < tyresBtnsV3.childCount; i++) {
			tyresBtnsV3.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		tyresBtnsV3.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		for(int i = 0; i < V3Tyres[0].childCount; i++) {
			V3Tyres[0].GetChild(i).gameObject.SetActive(false);
			V3Tyres[1].GetChild(i).gameObject.SetActive(false);
			V3Tyres[2].GetChild(i).gameObject.SetActive(false);
			V3Tyres[3].GetChild(i).gameObject.SetActive(false);
		}
		V3Tyres[0].GetChild(n).gameObject.SetActive(true);
		V3Tyres[1].GetChild(n).gameObject.SetActive(true);
		V3Tyres[2].GetChild(n).gameObject.SetActive(true);
		V3Tyres[3].GetChild(n).gameObject.SetActive(true);
		
		PlayerPrefs.SetInt("TyresV3", n);
		audioSource.PlayOneShot(btnPress);
	}
	
	
	/// <summary>
	/// Same flow as ChangeTyresV1 for vehicle V4, using tyresBtnsV4, V4Tyres and the TyresV4 key.
	/// </summary>
	public void ChangeTyresV4(int n) {
		for(int i = 0; i < tyresBtnsV4.childCount; i++) {
			tyresBtnsV4.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		tyresBtnsV4.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		for(int i = 0; i < V4Tyres[0].childCount; i++) {
			V4Tyres[0].GetChild(i).gameObject.SetActive(false);
			V4Tyres[1].GetChild(i).gameObject.SetActive(false);
			V4Tyres[2].GetChild(i).gameObject.SetActive(false);
			V4Tyres[3].GetChild(i).gameObject.SetActive(false);
		}
		V4Tyres[0].GetChild(n).gameObject.SetActive(true);
		V4Tyres[1].GetChild(n).gameObject.SetActive(true);
		V4Tyres[2].GetChild(n).gameObject.SetActive(true);
		V4Tyres[3].GetChild(n).gameObject.SetActive(true);
		
		PlayerPrefs.SetInt("TyresV4", n);
		audioSource.PlayOneShot(btnPress);
	}
	
	
	/// <summary>
	/// Same flow as ChangeTyresV1 for vehicle V5, using tyresBtnsV5, V5Tyres and the TyresV5 key.
	/// </summary>
	public void ChangeTyresV5(int n) {
		for(int i = 0; i < tyresBtnsV5.childCount; i++) {
			tyresBtnsV5.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		tyresBtnsV5.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		for(int i = 0; i < V5Tyres[0].childCount; i++) {
			V5Tyres[0].GetChild(i).gameObject.SetActive(false);
			V5Tyres[1].GetChild(i).gameObject.SetActive(false);
			V5Tyres[2].GetChild(i).gameObject.SetActive(false);
			V5Tyres[3].GetChild(i).gameObject.SetActive(false);
		}
		V5Tyres[0].GetChild(n).gameObject.SetActive(true);
		V5Tyres[1].GetChild(n).gameObject.SetActive(true);
		V5Tyres[2].GetChild(n).gameObject.SetActive(true);
		V5Tyres[3].GetChild(n).gameObject.SetActive(true);
		
		PlayerPrefs.SetInt("TyresV5", n);
		audioSource.PlayOneShot(btnPress);
	}





	/// <summary>
	/// Marks button n as current, then gives brakeDiscMats[n] to each disc renderer. The material
	/// list is shared, so the same n gives the same look on every vehicle.
	/// </summary>
	public void ChangeBreakDiscV1(int n) {
		for(int i = 0; i < breakDiscBtnsV1.childCount; i++) {
			breakDiscBtnsV1.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		breakDiscBtnsV1.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		// The bound is fixed at 4 rather than read from childCount, so V1BreakDisc needs at least
		// four children, each with a MeshRenderer. Extra children are left unchanged.
		for(int i = 0; i < 4; i++) {
			V1BreakDisc.transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeDiscMats[n];
		}
		PlayerPrefs.SetInt("BrakeDiscV1", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as ChangeBreakDiscV1 but on V2BreakDisc, storing under BrakeDiscV2.
	/// </summary>
	public void ChangeBreakDiscV2(int n) {
		for(int i = 0; i < breakDiscBtnsV2.childCount; i++) {
			breakDiscBtnsV2.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		breakDiscBtnsV2.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		for(int i = 0; i < 4; i++) {
			V2BreakDisc.transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeDiscMats[n];
		}
		PlayerPrefs.SetInt("BrakeDiscV2", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as ChangeBreakDiscV1 but on V3BreakDisc, storing under BrakeDiscV3.
	/// </summary>
	public void ChangeBreakDiscV3(int n) {
		for(int i = 0; i < breakDiscBtnsV3.childCount; i++) {
			breakDiscBtnsV3.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		breakDiscBtnsV3.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		for(int i = 0; i < 4; i++) {
			V3BreakDisc.transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeDiscMats[n];
		}
		PlayerPrefs.SetInt("BrakeDiscV3", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as ChangeBreakDiscV1 but on V4BreakDisc, storing under BrakeDiscV4.
	/// </summary>
	public void ChangeBreakDiscV4(int n) {
		for(int i = 0; i < breakDiscBtnsV4.childCount; i++) {
			breakDiscBtnsV4.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		breakDiscBtnsV4.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		for(int i = 0; i < 4; i++) {
			V4BreakDisc.transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeDiscMats[n];
		}
		PlayerPrefs.SetInt("BrakeDiscV4", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as ChangeBreakDiscV1 but on V5BreakDisc, storing under BrakeDiscV5.
	/// </summary>
	public void ChangeBreakDiscV5(int n) {
		for(int i = 0; i < breakDiscBtnsV5.childCount; i++) {
			breakDiscBtnsV5.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		breakDiscBtnsV5.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		for(int i = 0; i < 4; i++) {
			V5BreakDisc.transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeDiscMats[n];
		}
		PlayerPrefs.SetInt("BrakeDiscV5", n);
		audioSource.PlayOneShot(btnPress);
	}





	/// <summary>
	/// Child 0 of V1BreakLeathers takes left materials and child 1 takes right materials, each on
	/// its first two children, so four renderers change per call. For n = 1, the two renderers
	/// under child 0 get brakeLeatherMatsLeft[1] and the two under child 1 get
	/// brakeLeatherMatsRight[1].
	/// </summary>
	public void ChangeBreakLeathersV1(int n) {
		for(int i = 0; i < bLeatherBtnsV1.childCount; i++) {
			bLeatherBtnsV1.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		bLeatherBtnsV1.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		// The fixed count of 2 means each side group needs at least two children with a
		// MeshRenderer.
		for(int i = 0; i < 2; i++) {
			V1BreakLeathers.GetChild(0).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsLeft[n];
			V1BreakLeathers.GetChild(1).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsRight[n];
		}
		PlayerPrefs.SetInt("BrakeLeatherV1", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as ChangeBreakLeathersV1 on V2BreakLeathers, storing under BrakeLeatherV2.
	/// </summary>
	public void ChangeBreakLeathersV2(int n) {
		for(int i = 0; i < bLeatherBtnsV2.childCount; i++) {
			bLeatherBtnsV2.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		bLeatherBtnsV2.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		for(int i = 0; i < 2; i++) {
			V2BreakLeathers.GetChild(0).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsLeft[n];
			V2BreakLeathers.GetChild(1).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsRight[n];
		}
		PlayerPrefs.SetInt("BrakeLeatherV2", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as ChangeBreakLeathersV1 on V3BreakLeathers, storing under BrakeLeatherV3.
	/// </summary>
	public void ChangeBreakLeathersV3(int n) {
		for(int i = 0; i < bLeatherBtnsV3.childCount; i++) {
			bLeatherBtnsV3.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		bLeatherBtnsV3.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		for(int i = 0; i < 2; i++) {
			V3BreakLeathers.GetChild(0).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsLeft[n];
			V3BreakLeathers.GetChild(1).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsRight[n];
		}
		PlayerPrefs.SetInt("BrakeLeatherV3", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as ChangeBreakLeathersV1 on V4BreakLeathers, storing under BrakeLeatherV4.
	/// </summary>
	public void ChangeBreakLeathersV4(int n) {
		for(int i = 0; i < bLeatherBtnsV4.childCount; i++) {
			bLeatherBtnsV4.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		bLeatherBtnsV4.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		for(int i = 0; i < 2; i++) {
			V4BreakLeathers.GetChild(0).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsLeft[n];
			V4BreakLeathers.GetChild(1).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsRight[n];
		}
		PlayerPrefs.SetInt("BrakeLeatherV4", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as ChangeBreakLeathersV1 on V5BreakLeathers, storing under BrakeLeatherV5.
	/// </summary>
	public void ChangeBreakLeathersV5(int n) {
		for(int i = 0; i < bLeatherBtnsV5.childCount; i++) {
			bLeatherBtnsV5.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		bLeatherBtnsV5.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		for(int i = 0; i < 2; i++) {
			V5BreakLeathers.GetChild(0).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsLeft[n];
			V5BreakLeathers.GetChild(1).transform.GetChild(i).transform.GetComponent<MeshRenderer>().material = brakeLeatherMatsRight[n];
		}
		PlayerPrefs.SetInt("BrakeLeatherV5", n);
		audioSource.PlayOneShot(btnPress);
	}



	/// <summary>
	/// Writes windowTintMatV1[n] into door slot 9, slot 1 of the first glass and slot 0 of the
	/// second glass. Each slot index must fit that renderer's material array. If a later one
	/// throws, the earlier renderers have already changed and nothing is saved.
	/// </summary>
	public void ChangeWindowTintV1(int n) {
		for(int i = 0; i < windowTintBtnsV1.childCount; i++) {
			windowTintBtnsV1.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		windowTintBtnsV1.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		// Renderer.materials returns a new array, so the slot is edited on that copy and the whole
		// array is assigned back. Editing the returned array without reassigning it would leave
		// the renderer unchanged.
		Material[] mat1 = V1Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[9] = windowTintMatV1[n];
		V1Door.gameObject.GetComponent<MeshRenderer>().materials = mat1;

		Material[] mat2 = V1Glass.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[1] = windowTintMatV1[n];
		V1Glass.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		// Only vehicle 1 has this second glass, assigned from child 7 in Start.
		Material[] mat3 = V1Glass1.gameObject.GetComponent<MeshRenderer>().materials;
		mat3[0] = windowTintMatV1[n];
		V1Glass1.gameObject.GetComponent<MeshRenderer>().materials = mat3;

		PlayerPrefs.SetInt("WindowTintV1", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same pattern for vehicle V2, with door slot 3 and glass slot 0, and no second glass.
	/// </summary>
	public void ChangeWindowTintV2(int n) {
		for(int i = 0; i < windowTintBtnsV2.childCount; i++) {
			windowTintBtnsV2.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		windowTintBtnsV2.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		Material[] mat1 = V2Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[3] = windowTintMatV2[n];
		V2Door.gameObject.GetComponent<MeshRenderer>().materials = mat1;
		
		Material[] mat2 = V2Glass.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[0] = windowTintMatV2[n];
		V2Glass.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		PlayerPrefs.SetInt("WindowTintV2", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same pattern for vehicle V3, with door slot 2 and glass slot 0.
	/// </summary>
	public void ChangeWindowTintV3(int n) {
		for(int i = 0; i < windowTintBtnsV3.childCount; i++) {
			windowTintBtnsV3.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		windowTintBtnsV3.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;

		Material[] mat1 = V3Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[2] = windowTintMatV3[n];
		V3Door.gameObject.GetComponent<MeshRenderer>().materials = mat1;
		
		Material[] mat2 = V3Glass.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[0] = windowTintMatV3[n];
		V3Glass.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		PlayerPrefs.SetInt("WindowTintV3", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same pattern for vehicle V4, with door slot 3 and glass slot 0.
	/// </summary>
	public void ChangeWindowTintV4(int n) {
		for(int i = 0; i < windowTintBtnsV4.childCount; i++) {
			windowTintBtnsV4.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		windowTintBtnsV4.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;

		Material[] mat1 = V4Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[3] = windowTintMatV4[n];
		V4Door.gameObject.GetComponent<MeshRenderer>().materials = mat1;
		
		Material[] mat2 = V4Glass.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[0] = windowTintMatV4[n];
		V4Glass.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		PlayerPrefs.SetInt("WindowTintV4", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same pattern for vehicle V5, with door slot 3 and glass slot 0.
	/// </summary>
	public void ChangeWindowTintV5(int n) {
		for(int i = 0; i < windowTintBtnsV5.childCount; i++) {
			windowTintBtnsV5.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		windowTintBtnsV5.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;

		Material[] mat1 = V5Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[3] = windowTintMatV5[n];
		V5Door.gameObject.GetComponent<MeshRenderer>().materials = mat1;
		
		Material[] mat2 = V5Glass.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[0] = windowTintMatV5[n];
		V5Glass.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		PlayerPrefs.SetInt("WindowTintV5", n);
		audioSource.PlayOneShot(btnPress);
	}



	/// <summary>
	/// Gives mainBodyMatV1[n] to slot 1 of the main body and slot 6 of the door so both parts
	/// match. The door also carries tint slot 9. Both handlers read the current array and replace
	/// only their own slot, so a body change keeps the tint and vice versa.
	/// </summary>
	public void ChangeBodyColorV1(int n) {
		for(int i = 0; i < mainColorBtnV1.childCount; i++) {
			mainColorBtnV1.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainColorBtnV1.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;


		Material[] mat1 = V1MainBody.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[1] = mainBodyMatV1[n];
		V1MainBody.gameObject.GetComponent<MeshRenderer>().materials = mat1;
		
		Material[] mat2 = V1Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[6] = mainBodyMatV1[n];
		V1Door.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		PlayerPrefs.SetInt("BodyV1", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Body slots for V2 are slot 3 on the main body and slot 2 on the door.
	/// </summary>
	public void ChangeBodyColorV2(int n) {
		for(int i = 0; i < mainColorBtnV2.childCount; i++) {
			mainColorBtnV2.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainColorBtnV2.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		Material[] mat1 = V2MainBody.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[3] = mainBodyMatV2[n];
		V2MainBody.gameObject.GetComponent<MeshRenderer>().materials = mat1;
		
		Material[] mat2 = V2Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[2] = mainBodyMatV2[n];
		V2Door.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		PlayerPrefs.SetInt("BodyV2", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Body slots for V3 are slot 0 on both the main body and the door.
	/// </summary>
	public void ChangeBodyColorV3(int n) {
		for(int i = 0; i < mainColorBtnV3.childCount; i++) {
			mainColorBtnV3.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainColorBtnV3.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		Material[] mat1 = V3MainBody.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[0] = mainBodyMatV3[n];
		V3MainBody.gameObject.GetComponent<MeshRenderer>().materials = mat1;
		
		Material[] mat2 = V3Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[0] = mainBodyMatV3[n];
		V3Door.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		PlayerPrefs.SetInt("BodyV3", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Body slots for V4 are slot 1 on both the main body and the door.
	/// </summary>
	public void ChangeBodyColorV4(int n) {
		for(int i = 0; i < mainColorBtnV4.childCount; i++) {
			mainColorBtnV4.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainColorBtnV4.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		Material[] mat1 = V4MainBody.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[1] = mainBodyMatV4[n];
		V4MainBody.gameObject.GetComponent<MeshRenderer>().materials = mat1;
		
		Material[] mat2 = V4Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[1] = mainBodyMatV4[n];
		V4Door.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		PlayerPrefs.SetInt("BodyV4", n);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Body slots for V5 are slot 0 on both the main body and the door.
	/// </summary>
	public void ChangeBodyColorV5(int n) {
		for(int i = 0; i < mainColorBtnV5.childCount; i++) {
			mainColorBtnV5.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainColorBtnV5.GetChild(n).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		Material[] mat1 = V5MainBody.gameObject.GetComponent<MeshRenderer>().materials;
		mat1[0] = mainBodyMatV5[n];
		V5MainBody.gameObject.GetComponent<MeshRenderer>().materials = mat1;
		
		Material[] mat2 = V5Door.gameObject.GetComponent<MeshRenderer>().materials;
		mat2[0] = mainBodyMatV5[n];
		V5Door.gameObject.GetComponent<MeshRenderer>().materials = mat2;
		
		PlayerPrefs.SetInt("BodyV5", n);
		audioSource.PlayOneShot(btnPress);
	}




	/// <summary>
	/// All five option groups are enabled and played in reverse, whichever panel was open. The
	/// method then requests the camera orbit, hides the apply button and plays the apply sound.
	/// Unlike the V2 to V5 apply handlers, this one leaves mainBtnsV1 active.
	/// </summary>
	public void OnBtnApplyV1() {
		mainColorBtnV1.GetComponent<TweenPosition>().enabled = true;
		mainColorBtnV1.GetComponent<TweenPosition>().PlayReverse();
		breakDiscBtnsV1.GetComponent<TweenPosition>().enabled = true;
		breakDiscBtnsV1.GetComponent<TweenPosition>().PlayReverse();
		bLeatherBtnsV1.GetComponent<TweenPosition>().enabled = true;
		bLeatherBtnsV1.GetComponent<TweenPosition>().PlayReverse();
		windowTintBtnsV1.GetComponent<TweenPosition>().enabled = true;
		windowTintBtnsV1.GetComponent<TweenPosition>().PlayReverse();
		tyresBtnsV1.GetComponent<TweenPosition>().enabled = true;
		tyresBtnsV1.GetComponent<TweenPosition>().PlayReverse();

		// Runs before the apply button is hidden. If SetAllForLevels is missing, the exception
		// ends the method, so the button stays visible and no sound plays.
		RotateCamAround();
		applyBtnV1.gameObject.SetActive(false);
		audioSource.PlayOneShot(btnApply);
	}
	/// <summary>
	/// Same as OnBtnApplyV1 for vehicle V2, and it also deactivates the mainBtnsV2 category group.
	/// </summary>
	public void OnBtnApplyV2() {
		mainColorBtnV2.GetComponent<TweenPosition>().enabled = true;
		mainColorBtnV2.GetComponent<TweenPosition>().PlayReverse();
		breakDiscBtnsV2.GetComponent<TweenPosition>().enabled = true;
		breakDiscBtnsV2.GetComponent<TweenPosition>().PlayReverse();
		bLeatherBtnsV2.GetComponent<TweenPosition>().enabled = true;
		bLeatherBtnsV2.GetComponent<TweenPosition>().PlayReverse();
		windowTintBtnsV2.GetComponent<TweenPosition>().enabled = true;
		windowTintBtnsV2.GetComponent<TweenPosition>().PlayReverse();
		tyresBtnsV2.GetComponent<TweenPosition>().enabled = true;
		tyresBtnsV2.GetComponent<TweenPosition>().PlayReverse();
		mainBtnsV2.gameObject.SetActive(false);

		RotateCamAround();
		applyBtnV2.gameObject.SetActive(false);
		audioSource.PlayOneShot(btnApply);
	}
	/// <summary>
	/// Same as OnBtnApplyV2 for vehicle V3's groups, including deactivating mainBtnsV3.
	/// </summary>
	public void OnBtnApplyV3() {
		mainColorBtnV3.GetComponent<TweenPosition>().enabled = true;
		mainColorBtnV3.GetComponent<TweenPosition>().PlayReverse();
		breakDiscBtnsV3.GetComponent<TweenPosition>().enabled = true;
		breakDiscBtnsV3.GetComponent<TweenPosition>().PlayReverse();
		bLeatherBtnsV3.GetComponent<TweenPosition>().enabled = true;
		bLeatherBtnsV3.GetComponent<TweenPosition>().PlayReverse();
		windowTintBtnsV3.GetComponent<TweenPosition>().enabled = true;
		windowTintBtnsV3.GetComponent<TweenPosition>().PlayReverse();
		tyresBtnsV3.GetComponent<TweenPosition>().enabled = true;
		tyresBtnsV3.GetComponent<TweenPosition>().PlayReverse();
		mainBtnsV3.gameObject.SetActive(false);

		RotateCamAround();
		applyBtnV3.gameObject.SetActive(false);
		audioSource.PlayOneShot(btnApply);
	}
	/// <summary>
	/// Same as OnBtnApplyV2 for vehicle V4's groups, including deactivating mainBtnsV4.
	/// </summary>
	public void OnBtnApplyV4() {
		mainColorBtnV4.GetComponent<TweenPosition>().enabled = true;
		mainColorBtnV4.GetComponent<TweenPosition>().PlayReverse();
		breakDiscBtnsV4.GetComponent<TweenPosition>().enabled = true;
		breakDiscBtnsV4.GetComponent<TweenPosition>().PlayReverse();
		bLeatherBtnsV4.GetComponent<TweenPosition>().enabled = true;
		bLeatherBtnsV4.GetComponent<TweenPosition>().PlayReverse();
		windowTintBtnsV4.GetComponent<TweenPosition>().enabled = true;
		windowTintBtnsV4.GetComponent<TweenPosition>().PlayReverse();
		tyresBtnsV4.GetComponent<TweenPosition>().enabled = true;
		tyresBtnsV4.GetComponent<TweenPosition>().PlayReverse();
		mainBtnsV4.gameObject.SetActive(false);

		RotateCamAround();
		applyBtnV4.gameObject.SetActive(false);
		audioSource.PlayOneShot(btnApply);
	}
	/// <summary>
	/// Same as OnBtnApplyV2 for vehicle V5's groups, including deactivating mainBtnsV5.
	/// </summary>
	public void OnBtnApplyV5() {
		mainColorBtnV5.GetComponent<TweenPosition>().enabled = true;
		mainColorBtnV5.GetComponent<TweenPosition>().PlayReverse();
		breakDiscBtnsV5.GetComponent<TweenPosition>().enabled = true;
		breakDiscBtnsV5.GetComponent<TweenPosition>().PlayReverse();
		bLeatherBtnsV5.GetComponent<TweenPosition>().enabled = true;
		bLeatherBtnsV5.GetComponent<TweenPosition>().PlayReverse();
		windowTintBtnsV5.GetComponent<TweenPosition>().enabled = true;
		windowTintBtnsV5.GetComponent<TweenPosition>().PlayReverse();
		tyresBtnsV5.GetComponent<TweenPosition>().enabled = true;
		tyresBtnsV5.GetComponent<TweenPosition>().PlayReverse();
		mainBtnsV5.gameObject.SetActive(false);

		RotateCamAround();
		applyBtnV5.gameObject.SetActive(false);
		audioSource.PlayOneShot(btnApply);
	}


	/// <summary>
	/// Fetches SetAllForLevels from the GameController2 object on each call and passes true. That
	/// component must be on the object, or this throws.
	/// </summary>
	public void RotateCamAround() {
		gpc.GetComponent<SetAllForLevels>().RotateCamAroundVehicle(true);
	}


	/// <summary>
	/// Opens category bNo for vehicle V1. Judged by which group's tween plays forward, 0 is body
	/// colour, 1 brake disc, 2 brake leather, 3 window tint and 4 tyres. bNo must be a valid child
	/// of mainBtnsV1.
	/// </summary>
	public void OnBtnsMain(int bNo) {
		for(int i = 0; i < mainBtnsV1.childCount; i++) {
			mainBtnsV1.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainBtnsV1.GetChild(bNo).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;

		// Every child of the category buttons' parent except the first and the last is hidden,
		// then child bNo + 1 is shown, so category k's panel sits at sibling index k + 1. With
		// seven siblings, indices 1 to 5 are hidden and bNo = 2 shows index 3.
		for (int i = 1; i < mainBtnsV1.transform.parent.transform.childCount - 1; i++) {
			mainBtnsV1.transform.parent.transform.GetChild(i).gameObject.SetActive(false);
		}
		mainBtnsV1.transform.parent.transform.GetChild(bNo +1).gameObject.SetActive(true);

		// Each of the five groups is checked in turn. The matching group plays forward and
		// switches the camera, and the others play in reverse. Only one branch per call reaches
		// CameraSwitch, so the chosen view depends only on bNo.
		if(bNo != 0) {
			mainColorBtnV1.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV1.GetComponent<TweenPosition>().PlayReverse();
		} else {
			// The integer is passed straight to the main camera's VehicleCamera component, which
			// must exist there. The numbers differ per vehicle; window tint uses 1 here but 3 on
			// V2.
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(1);
			mainColorBtnV1.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV1.GetComponent<TweenPosition>().PlayForward();
		}

		if(bNo != 1) {
			breakDiscBtnsV1.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV1.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(5);
			breakDiscBtnsV1.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV1.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 2) {
			bLeatherBtnsV1.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV1.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(6);
			bLeatherBtnsV1.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV1.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 3) {
			windowTintBtnsV1.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV1.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(1);
			windowTintBtnsV1.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV1.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 4) {
			tyresBtnsV1.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV1.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(3);
			tyresBtnsV1.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV1.GetComponent<TweenPosition>().PlayForward();
		}

		// Revealed on every category pick, so a player can apply from any panel.
		applyBtnV1.gameObject.SetActive(true);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as OnBtnsMain with V2's groups. Only the camera numbers differ: 3 for window tint and 1
	/// for tyres.
	/// </summary>
	public void OnBtnsMainV2(int bNo) {
		for(int i = 0; i < mainBtnsV2.childCount; i++) {
			mainBtnsV2.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainBtnsV2.GetChild(bNo).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		for (int i = 1; i < mainBtnsV2.transform.parent.transform.childCount - 1; i++) {
			mainBtnsV2.transform.parent.transform.GetChild(i).gameObject.SetActive(false);
		}
		mainBtnsV2.transform.parent.transform.GetChild(bNo +1).gameObject.SetActive(true);
		
		if(bNo != 0) {
			mainColorBtnV2.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV2.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(1);
			mainColorBtnV2.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV2.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 1) {
			breakDiscBtnsV2.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV2.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(5);
			breakDiscBtnsV2.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV2.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 2) {
			bLeatherBtnsV2.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV2.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(6);
			bLeatherBtnsV2.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV2.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 3) {
			windowTintBtnsV2.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV2.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(3);
			windowTintBtnsV2.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV2.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 4) {
			tyresBtnsV2.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV2.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(1);
			tyresBtnsV2.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV2.GetComponent<TweenPosition>().PlayForward();
		}
		
		applyBtnV2.gameObject.SetActive(true);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as OnBtnsMain with V3's groups, passing 2 for window tint and 3 for tyres.
	/// </summary>
	public void OnBtnsMainV3(int bNo) {
		for(int i = 0; i < mainBtnsV3.childCount; i++) {
			mainBtnsV3.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainBtnsV3.GetChild(bNo).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		for (int i = 1; i < mainBtnsV3.transform.parent.transform.childCount - 1; i++) {
			mainBtnsV3.transform.parent.transform.GetChild(i).gameObject.SetActive(false);
		}
		mainBtnsV3.transform.parent.transform.GetChild(bNo +1).gameObject.SetActive(true);
		
		if(bNo != 0) {
			mainColorBtnV3.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV3.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(1);
			mainColorBtnV3.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV3.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 1) {
			breakDiscBtnsV3.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV3.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(5);
			breakDiscBtnsV3.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV3.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 2) {
			bLeatherBtnsV3.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV3.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(6);
			bLeatherBtnsV3.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV3.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 3) {
			windowTintBtnsV3.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV3.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(2);
			windowTintBtnsV3.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV3.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 4) {
			tyresBtnsV3.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV3.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(3);
			tyresBtnsV3.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV3.GetComponent<TweenPosition>().PlayForward();
		}
		
		applyBtnV3.gameObject.SetActive(true);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as OnBtnsMain with V4's groups, passing 3 for both window tint and tyres.
	/// </summary>
	public void OnBtnsMainV4(int bNo) {
		for(int i = 0; i < mainBtnsV4.childCount; i++) {
			mainBtnsV4.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainBtnsV4.GetChild(bNo).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		for (int i = 1; i < mainBtnsV4.transform.parent.transform.childCount - 1; i++) {
			mainBtnsV4.transform.parent.transform.GetChild(i).gameObject.SetActive(false);
		}
		mainBtnsV4.transform.parent.transform.GetChild(bNo +1).gameObject.SetActive(true);
		
		if(bNo != 0) {
			mainColorBtnV4.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV4.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(1);
			mainColorBtnV4.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV4.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 1) {
			breakDiscBtnsV4.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV4.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(5);
			breakDiscBtnsV4.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV4.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 2) {
			bLeatherBtnsV4.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV4.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(6);
			bLeatherBtnsV4.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV4.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 3) {
			windowTintBtnsV4.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV4.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(3);
			windowTintBtnsV4.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV4.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 4) {
			tyresBtnsV4.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV4.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(3);
			tyresBtnsV4.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV4.GetComponent<TweenPosition>().PlayForward();
		}
		
		applyBtnV4.gameObject.SetActive(true);
		audioSource.PlayOneShot(btnPress);
	}
	/// <summary>
	/// Same as OnBtnsMain with V5's groups, passing 2 for window tint and 3 for tyres.
	/// </summary>
	public void OnBtnsMainV5(int bNo) {
		for(int i = 0; i < mainBtnsV5.childCount; i++) {
			mainBtnsV5.GetChild(i).transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		mainBtnsV5.GetChild(bNo).transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		for (int i = 1; i < mainBtnsV5.transform.parent.transform.childCount - 1; i++) {
			mainBtnsV5.transform.parent.transform.GetChild(i).gameObject.SetActive(false);
		}
		mainBtnsV5.transform.parent.transform.GetChild(bNo +1).gameObject.SetActive(true);
		
		if(bNo != 0) {
			mainColorBtnV5.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV5.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(1);
			mainColorBtnV5.GetComponent<TweenPosition>().enabled = true;
			mainColorBtnV5.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 1) {
			breakDiscBtnsV5.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV5.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(5);
			breakDiscBtnsV5.GetComponent<TweenPosition>().enabled = true;
			breakDiscBtnsV5.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 2) {
			bLeatherBtnsV5.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV5.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(6);
			bLeatherBtnsV5.GetComponent<TweenPosition>().enabled = true;
			bLeatherBtnsV5.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 3) {
			windowTintBtnsV5.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV5.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(2);
			windowTintBtnsV5.GetComponent<TweenPosition>().enabled = true;
			windowTintBtnsV5.GetComponent<TweenPosition>().PlayForward();
		}
		
		if(bNo != 4) {
			tyresBtnsV5.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV5.GetComponent<TweenPosition>().PlayReverse();
		} else {
			mainCam.GetComponent<VehicleCamera>().CameraSwitch(3);
			tyresBtnsV5.GetComponent<TweenPosition>().enabled = true;
			tyresBtnsV5.GetComponent<TweenPosition>().PlayForward();
		}
		
		applyBtnV5.gameObject.SetActive(true);
		audioSource.PlayOneShot(btnPress);
	}
}

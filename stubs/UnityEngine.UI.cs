// Stand-in for Unity's UI package (namespace UnityEngine.UI), which can't be had here: only the
// Button's interactable flag that src/ sets. No drawing and no click events; the example calls
// the handlers itself.
namespace UnityEngine.UI {

	public class Button : MonoBehaviour {
		/// False shows the button as the current pick and takes no clicks.
		public bool interactable { get; set; } = true;
	}
}

// Stand-in for NGUI's TweenPosition (global namespace, as NGUI has it), which can't be had here.
// It slides its object between two positions; it goes straight to the end, with no easing over
// frames.
using UnityEngine;

public class TweenPosition : MonoBehaviour {

	/// Where the object rests when played in reverse (menu out) and forward (menu in).
	public Vector3 from, to;

	/// Moves to `to`. A disabled tween does not run.
	public void PlayForward () {
		if(enabled) transform.position = to;
	}

	/// Moves to `from`. A disabled tween does not run.
	public void PlayReverse () {
		if(enabled) transform.position = from;
	}
}

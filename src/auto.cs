using UnityEngine;

public class auto : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This re-applies continuous autofocus every frame, so any other focus mode set elsewhere
		// lasts at most one frame.
		CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
	}
}

// Stand-in for the Vuforia camera (CameraDevice), the phone's camera, which cannot run here: it
// keeps the camera's state and prints a line when the torch is switched, when the camera is
// started, and when the focus mode changes.
using System;

public class CameraDevice
{
	public enum FocusMode { FOCUS_MODE_NORMAL, FOCUS_MODE_CONTINUOUSAUTO }

	public static readonly CameraDevice Instance = new CameraDevice();
	public FocusMode focusMode;
	public bool torch;

	public void Start()
	{
		Console.WriteLine("camera started");
	}

	public void SetFlashTorchMode(bool on)
	{
		torch = on;
		Console.WriteLine(on ? "torch on" : "torch off");
	}

	public void SetFocusMode(FocusMode mode)
	{
		if (mode != focusMode)
			Console.WriteLine("focus " + mode);
		focusMode = mode;
	}
}

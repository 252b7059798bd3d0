// The engine's own part of the Unity stand-in: the scene, the clock, the input of the next frame,
// and a frame run as Unity runs one. The host (example/ or the tests) builds the scene, sets the
// input and runs the frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<(float due, MonoBehaviour behaviour, string method)> invokes = new List<(float, MonoBehaviour, string)>();
		internal static float time;
		public static bool quit { get; internal set; }

		public static void NewScene()
		{
			scene.Clear();
			invokes.Clear();
			quit = false;
		}

		// A press at (x, y), counted from the top left as the drawn rects are printed.
		public static void Press(float x, float y)
		{
			Hold(x, y);
			Input.down = true;
		}

		// The finger is held down and is now at (x, y).
		public static void Hold(float x, float y)
		{
			Input.mousePosition = Flip(new Vector3(x, y, 0));
			Input.held = true;
		}

		public static void Key(KeyCode key)
		{
			Input.key = key;
		}

		// The clock moves on, then a frame runs.
		public static void Frame(float seconds)
		{
			time += seconds;
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			RaycastHit hit;
			if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
				foreach (MonoBehaviour behaviour in hit.transform.gameObject.components.OfType<MonoBehaviour>())
					behaviour.Call("OnMouseDown");
			Send("Update");
			foreach (var call in invokes.Where(c => c.due <= time).ToList())
			{
				invokes.Remove(call);
				call.behaviour.Call(call.method);
			}
			Send("LateUpdate");
			DrawGUI();
		}

		// The GUI pass alone, with this frame's input, which is then used up.
		public static void DrawGUI()
		{
			Send("OnGUI");
			Input.down = Input.held = false;
			Input.key = KeyCode.None;
		}

		// GUI coordinates run down from the top, the screen's up from the bottom.
		internal static Vector3 Flip(Vector3 point)
		{
			return new Vector3(point.x, Screen.height - point.y, 0);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				behaviour.Call(message);
		}
	}
}

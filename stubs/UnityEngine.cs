// Stand-in for the Unity engine (UnityEngine), which cannot run here: only the members that the
// scripts in src/ call, and the engine's own part in Engine.cs. Each effect that a person would see
// or hear prints one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Nothing is held outside the managed heap here, so there is nothing to free.
		public static void Destroy(Object obj)
		{
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}
	}

	public class Transform : Component
	{
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((Engine.time + time, this, methodName));
		}

		// Unity calls its messages by name, private ones too.
		internal void Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, null);
		}
	}

	// There is no 3D world: a collider is a rectangle on the screen, counted from the top left.
	public class Collider : Component
	{
		public Rect rect;
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get { return Engine.scene.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(); }
		}

		/// <summary>
		/// Unity casts a ray from the camera through this point into the 3D world; this stub only
		/// keeps the screen point, which Physics.Raycast turns into a rectangle test.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		// The ray hits the first object whose collider holds its screen point.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			Vector3 point = Engine.Flip(ray.origin);
			Collider hit = Engine.scene.Select(o => o.GetComponent<Collider>()).FirstOrDefault(c => c != null && c.rect.Contains(point));
			hitInfo = new RaycastHit { transform = hit == null ? null : hit.transform };
			return hit != null;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound " + clip.name);
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Texture
	{
		byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		// Nothing is rendered here, so the pixels stay black.
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
		}

		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {width:0.##}, {height:0.##})");
		}
	}

	public struct Vector2
	{
		public float x, y;
		public static readonly Vector2 zero = new Vector2();
		public static readonly Vector2 up = new Vector2 { y = 1f };

		public static Vector2 operator *(Vector2 a, float d)
		{
			return new Vector2 { x = a.x * d, y = a.y * d };
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color black = new Color { a = 1f };
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	// The host sets the screen's size.
	public static class Screen
	{
		public static int width;
		public static int height;
		public static ScreenOrientation orientation;
	}

	public enum KeyCode { None, Escape }

	// The host sets the input of the next frame through Engine.
	public static class Input
	{
		internal static bool down, held;
		internal static KeyCode key;
		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// Only button 0 is ever down in this stub, while Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.key == key;
		}
	}

	public static class GUI
	{
		// This is where the open scroll view puts its contents on the screen.
		static Vector2 offset;

		static Rect Shown(Rect position)
		{
			return new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Console.WriteLine("draw " + image.name + " " + Shown(position));
		}

		/// <summary>
		/// Unity's button returns true when the press is released over it; this stub returns true
		/// in the pass where the press lands inside it.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			Console.WriteLine("button " + text + " " + Shown(position));
			return Input.GetMouseButtonDown(0) && Shown(position).Contains(Engine.Flip(Input.mousePosition));
		}

		/// <summary>
		/// The text comes back unchanged, so the area cannot be edited, unlike Unity's.
		/// </summary>
		public static string TextArea(Rect position, string text)
		{
			Console.WriteLine("text " + text + " " + Shown(position));
			return text;
		}

		/// <summary>
		/// Unity clips the contents and scrolls them by drag or wheel; here nothing is clipped and
		/// the given scrollPosition comes back unchanged, so any scrolling has to come from the
		/// caller.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			offset = new Vector2 { x = position.x - scrollPosition.x, y = position.y - scrollPosition.y };
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			offset = Vector2.zero;
		}
	}

	// PlayerPrefs keep their values in a file in persistentDataPath, so a relaunch finds them.
	public static class PlayerPrefs
	{
		static string Path { get { return System.IO.Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, string> Load()
		{
			return File.Exists(Path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path)) : new Dictionary<string, string>();
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			return Load().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		/// <summary>
		/// Each set rewrites the file at once, while Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Load();
			prefs[key] = value;
			File.WriteAllText(Path, JsonSerializer.Serialize(prefs));
		}
	}

	public static class Application
	{
		// The host sets the folder.
		public static string persistentDataPath;

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public enum FullScreenMovieControlMode { Full }

	public enum FullScreenMovieScalingMode { AspectFit }

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			Console.WriteLine("movie " + path);
		}
	}

	public sealed class HideInInspector : Attribute
	{
	}
}

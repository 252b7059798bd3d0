// The scene that Unity would load, built in code: a 1080x1920 screen, the main camera, the object
// with Zenvafen and auto, and the models with their colliders.
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	public static Zenvafen Build(string persistentDataPath)
	{
		// NewScene empties the object list and the pending invokes and clears quit, so a rebuild
		// in the same process starts with none of the earlier objects; the folder is left alone,
		// so stored prefs and pictures survive.
		Engine.NewScene();
		Screen.width = 1080;
		Screen.height = 1920;
		// The folder has to exist before PlayerPrefs or a saved picture writes into it.
		Directory.CreateDirectory(persistentDataPath);
		Application.persistentDataPath = persistentDataPath;

		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();

		GameObject ui = new GameObject("Zenvafen");
		ui.AddComponent<auto>();
		Zenvafen zenvafen = ui.AddComponent<Zenvafen>();
		// Every public field of type Texture gets a 512x512 placeholder named after the field, so
		// each draw line shows that field's name, for example "draw tutorial".
		foreach (FieldInfo field in typeof(Zenvafen).GetFields().Where(f => f.FieldType == typeof(Texture)))
			field.SetValue(zenvafen, Placeholder(field.Name, 512, 512));
		// This reassigns spanishTest after the loop, with a larger size.
		zenvafen.spanishTest = Placeholder("spanishTest", 1024, 2048);
		// The tests rely on these counts: 8 attractions, 4 transports and 4 neighborhoods.
		zenvafen.attractions = Enumerable.Range(0, 8).Select(i => new Attractions { background = Placeholder("attractions " + i, 512, 512) }).ToArray();
		zenvafen.transportation = Enumerable.Range(0, 4).Select(i => new Transportation { background = Placeholder("transportation " + i, 512, 512) }).ToArray();
		zenvafen.neighborhoods = Enumerable.Range(0, 4).Select(i => new Neighborhoods { background = Placeholder("neighborhoods " + i, 512, 512) }).ToArray();
		zenvafen.cameraClickSound = new AudioClip { name = "cameraClickSound" };
		zenvafen.buttonSize = 96;
		zenvafen.menuButtonSize = 400;
		zenvafen.languageButtonSize = 160;
		zenvafen.yOffeset = 50;
		zenvafen.yLanguageOffest = 20;

		// These rects sit in one row from y 1100 to 1350, 315 apart, so the taps at (200, 1200),
		// (500, 1200) and (800, 1200) each fall in exactly one of them.
		Model("Sagrada Familia", "SagradaFamilia", new Rect(100, 1100, 250, 250));
		Model("Torre Agbar", "TorreAgbar", new Rect(415, 1100, 250, 250));
		Model("Placeholder", "WWW", new Rect(730, 1100, 250, 250));
		zenvafen.link = "http://city-guide.example/placeholder/";
		// This model keeps the default "Untagged" tag and carries its own Touchmodels link;
		// Raycast takes the first collider in scene order that holds the point, and none of these
		// rects overlap.
		Model("Touch model", "Untagged", new Rect(415, 1400, 250, 250)).AddComponent<Touchmodels>().www = "http://city-guide.example/touch-model/";
		return zenvafen;
	}

	static Texture Placeholder(string name, int width, int height)
	{
		return new Texture { name = name, width = width, height = height };
	}

	/// <summary>
	/// The GameObject constructor already adds the Transform and registers the object in the scene,
	/// so only the tag and the collider are left to set.
	/// </summary>
	static GameObject Model(string name, string tag, Rect rect)
	{
		GameObject model = new GameObject(name);
		model.tag = tag;
		model.AddComponent<Collider>().rect = rect;
		return model;
	}
}

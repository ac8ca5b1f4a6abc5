// Stand-in for the Unity engine, not Unity itself: the static engine services that src/ calls, and
// the frame loop that the host (the example) runs as the Unity player would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageSharp;

namespace UnityEngine
{
	public static class Player
	{
		public static List<GameObject> scene = new List<GameObject>();
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static string level;
		internal static int frames;
		// Host side: builds the objects of the named scene.
		public static Action<string> loader;
		public static bool quit;

		public static void Load(string name)
		{
			scene.Clear();
			destroyed.Clear();
			Console.WriteLine("Loaded level " + name);
			loader(name);
		}

		// One frame: FixedUpdate and the physics step (not while time stands), the host's events,
		// Update, OnGUI, then what was destroyed goes and a level asked for loads.
		public static void Frame(Action events = null)
		{
			if (Time.timeScale != 0)
			{
				Send("FixedUpdate");
				foreach (var body in scene.ToArray())
					if (body.GetComponent(typeof(Rigidbody)) is Rigidbody rigidbody)
						body.transform.position = body.transform.position + rigidbody.velocity * Time.fixedDeltaTime;
			}
			events?.Invoke();
			Send("Update");
			GUI.drawn.Clear();
			Send("OnGUI");
			scene.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			Input.keys.Clear();
			Input.down.Clear();
			Input.up.Clear();
			frames++;
			if (level != null)
			{
				var name = level;
				level = null;
				Load(name);
			}
		}

		// Start runs once, before a behaviour's first other message, and only while it is enabled.
		static void Send(string message)
		{
			foreach (var behaviour in scene.ToArray().SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray())
			{
				if (!behaviour.enabled) continue;
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start", null);
				}
				// Each script's GUI starts with GUI.color white, as in Unity.
				GUI.color = Color.white;
				behaviour.Call(message, null);
			}
		}
	}

	public static class Application
	{
		public static string dataPath => Path.Combine(AppContext.BaseDirectory, "Data");
		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
		public static void LoadLevel(string name) => Player.level = name;

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Player.quit = true;
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool lockCursor, fullScreen;
	}

	// Host side: keys and mouse buttons are fed for one frame.
	public static class Input
	{
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static HashSet<int> down = new HashSet<int>(), up = new HashSet<int>();
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
		public static bool GetMouseButtonDown(int button) => down.Contains(button);
		public static bool GetMouseButtonUp(int button) => up.Contains(button);
	}

	public class Event
	{
		public static Event current = new Event();
		public Vector2 mousePosition;
	}

	public static class Time
	{
		public static float timeScale = 1, fixedDeltaTime = 0.02f;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
	}

	public static class GUI
	{
		public static Color color = Color.white;
		// What OnGUI drew in this frame: texture, rectangle and GUI.color's alpha, a call each.
		public static List<(Texture texture, Rect position, float alpha)> drawn = new List<(Texture, Rect, float)>();
		public static void DrawTexture(Rect position, Texture image) => drawn.Add((image, position, color.a));
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => DrawTexture(position, image);
		public static void Label(Rect position, Texture image) => DrawTexture(position, image);
	}

	public class Texture
	{
		public int width, height;
		public string name;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	// Reads a file:/// URL; as in Unity it is done only from the next frame on, and until then, or
	// where the file is missing or no image, the texture is an 8 x 8 placeholder.
	public class WWW
	{
		readonly int frame = Player.frames;
		readonly Texture2D placeholder, image;
		public bool isDone => Player.frames > frame;
		public Texture2D texture => isDone ? image : placeholder;

		public WWW(string url)
		{
			var path = url.Substring("file://".Length);
			image = placeholder = new Texture2D(8, 8) { name = Path.GetFileName(path) };
			try
			{
				var read = ImageResult.FromMemory(File.ReadAllBytes(path));
				image = new Texture2D(read.Width, read.Height) { name = placeholder.name };
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidOperationException) { }
		}
	}
}

// Plays the Unity player's part: it loads the first scene, reads typed commands from
// standard input (a line each, see README.md), runs frames and prints what happens.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Actions queued by "over", "click" and "hit" lines, kept until the next frame command so that
	/// they run inside a frame rather than while input is being read.
	/// </summary>
	static Action events;

	public static void Main()
	{
		// The loader must be set before the first Load so that Player can build the scene from its
		// name.
		Player.loader = Scenes.Build;
		Player.Load("Splash");
		Run(Console.In);
	}

	public static void Run(TextReader input)
	{
		string line;
		// Reading stops at the end of input or as soon as a frame has set Player.quit, so lines
		// after a quit are never read.
		while (!Player.quit && (line = input.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			// The rest of the line after the first word, with its inner spaces kept: "click Main
			// Camera" gives "Main Camera". It is null when the line has only one word.
			var name = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : null;
			if (int.TryParse(words[0], out var frames))
				for (var i = 0; i < frames && !Player.quit; i++)
				{
					// The queue is taken and cleared before each frame, so in "5" the first frame
					// gets every queued action and the other four get null.
					var now = events;
					events = null;
					Player.Frame(now);
				}
			else if (words[0] == "key" && Enum.TryParse<KeyCode>(name, out var key)) Input.keys.Add(key);
			else if (words[0] == "mouse" && words.Length == 3) Event.current.mousePosition = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
			else if (words[0] == "down" && name != null) Input.down.Add(int.Parse(name));
			else if (words[0] == "up" && name != null) Input.up.Add(int.Parse(name));
			else if (words[0] == "over") events += () => Over(name);
			else if (words[0] == "click") events += () => { Over(name); Find(name)?.SendMessage("OnMouseDown"); };
			else if (words[0] == "hit" && words.Length == 3) events += () => Hit(Find(words[1]), Find(words[2]));
			else if (words[0] == "gui")
				foreach (var drawn in GUI.drawn) Console.WriteLine($"{drawn.texture.name} {drawn.position} alpha {drawn.alpha:0.###}");
			else if (words[0] == "show") Show(name);
			else Console.WriteLine("? " + line);
		}
	}

	static GameObject pointed;

	/// <summary>
	/// The old object always gets OnMouseExit before the new one gets OnMouseEnter, even when both
	/// are the same object.
	/// </summary>
	static void Over(string name)
	{
		pointed?.SendMessage("OnMouseExit");
		pointed = name == null ? null : Find(name);
		pointed?.SendMessage("OnMouseEnter");
	}

	/// <summary>
	/// Every lookup that fails prints "no object" followed by the name, so a mistyped name shows in
	/// the output and the caller just gets null.
	/// </summary>
	static GameObject Find(string name)
	{
		var found = GameObject.Find(name);
		if (found == null) Console.WriteLine("no object " + name);
		return found;
	}

	// Each of the two gets OnCollisionEnter with the other, touching halfway between them.
	static void Hit(GameObject a, GameObject b)
	{
		if (a == null || b == null) return;
		// Both sides share one contact: positions (0, 0, 0) and (0, 0, 10) give a point at (0, 0,
		// 5), and the normal is always straight up.
		var contact = new ContactPoint { point = (a.transform.position + b.transform.position) * 0.5f, normal = Vector3.up };
		a.SendMessage("OnCollisionEnter", new Collision { gameObject = b, rigidbody = (Rigidbody)b.GetComponent(typeof(Rigidbody)), contacts = new[] { contact } });
		b.SendMessage("OnCollisionEnter", new Collision { gameObject = a, rigidbody = (Rigidbody)a.GetComponent(typeof(Rigidbody)), contacts = new[] { contact } });
	}

	/// <summary>
	/// With no name this lists every object in the scene. Otherwise it prints the object's tag and
	/// position, then every public instance field of each of its components.
	/// </summary>
	static void Show(string name)
	{
		if (name == null)
		{
			Console.WriteLine(string.Join(", ", Player.scene.Select(g => g.name)));
			return;
		}
		var shown = Find(name);
		if (shown == null) return;
		Console.WriteLine($"{shown.name} [{shown.tag}] at {shown.transform.position}");
		foreach (var component in shown.components)
			Console.WriteLine($"  {component.GetType().Name}: " + string.Join(", ",
				component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => $"{f.Name} {Value(f.GetValue(component))}")));
	}

	/// <summary>
	/// Unity objects and textures print by name, so a field that refers to another object shows
	/// which one. Any other value prints its ToString, and null prints nothing.
	/// </summary>
	static string Value(object value) => value is UnityEngine.Object named ? named.name : value is Texture texture ? texture.name : $"{value}";
}

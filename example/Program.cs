// The start: it does the engine's part and no more. It builds the scenes (Scenes.cs), runs the
// stand-in's frame loop and turns the commands typed on standard input, one a line, into what the
// engine would deliver: keys, the on-screen joystick and buttons, taps, contacts and animation events.
// The first argument names the PlayerPrefs file (by default one in the user's home).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Setup has to come before the first LoadLevel because it installs the scene loader. LoadLevel
	/// only records the name, so the first Frame builds the scene at its end, and the second runs
	/// Start and then Update on the new scripts before any command is read.
	/// </summary>
	static void Main(string[] args)
	{
		PlayerPrefs.path = args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".sidegame-prefs");
		Scenes.Setup();
		Application.LoadLevel("StartGame");
		Engine.Frame();
		Engine.Frame();
		string line;
		// Reading stops at end of input or as soon as a script has called Application.Quit.
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			// Only FormatException and ArgumentException become an error line. They come from
			// float.Parse on a missing or bad number, from Only, and from the argument conversion
			// in Engine.Send, which runs before the handler is invoked.
			try { Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
			catch (Exception e) when (e is FormatException || e is ArgumentException) { Console.WriteLine("error: no such value in " + line.Trim()); }
		}
	}

	static readonly string[] buttons = { "Fire1", "Fire2", "Jump", "Pause" }, axes = { "Horizontal", "Vertical" };

	// A name that the game reads, or an error line for the command.
	static string Only(string name, string[] names)
	{
		if (!names.Contains(name)) throw new ArgumentException(name);
		return name;
	}

	/// <summary>
	/// Stops early once quit is requested, so no frame runs after Application.Quit.
	/// </summary>
	static void Frames(int count) { for (int i = 0; i < count && !Application.quitRequested; i++) Engine.Frame(); }

	/// <summary>
	/// Runs exactly one frame after the change, because Input keeps a Down or Up edge for one frame
	/// only. key Space thus gives one frame with Space down and held, then one with Space up.
	/// </summary>
	static void Press(string name, bool pressed)
	{
		UnityEngine.Input.Set(name, pressed);
		Frames(1);
	}

	/// <summary>
	/// An active object wins over an inactive one of the same name. An inactive one is still
	/// returned so that Send can report it as inactive.
	/// </summary>
	static GameObject Find(string name)
	{
		var found = Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? Engine.objects.FirstOrDefault(g => g.name == name);
		if (found == null) Console.WriteLine("error: no object named " + name);
		return found;
	}

	static void Run(string[] words)
	{
		var command = words[0];
		// A missing word gives an empty string, which Only and float.Parse reject with an error
		// line.
		string Arg(int i) { return i < words.Length ? words[i] : ""; }
		GameObject target, other;
		switch (command)
		{
		case "key":
			Press(Only(Arg(1), Enum.GetNames(typeof(KeyCode))), true);
			Press(Arg(1), false);
			break;
		case "hold":
		case "free":
			Press(Only(Arg(1), Enum.GetNames(typeof(KeyCode))), command == "hold");
			break;
		case "press":
		case "release":
			Press(Only(Arg(1), buttons), command == "press");
			break;
		case "axis":
			UnityEngine.Input.SetAxis(Only(Arg(1), axes), float.Parse(Arg(2), System.Globalization.CultureInfo.InvariantCulture));
			Frames(1);
			break;
		case "click":
			if ((target = Find(Arg(1))) != null) Send(target, "OnMouseDown", null);
			break;
		case "call":
			// The optional fourth word is passed as a string, and Engine.Send converts it to the
			// handler's parameter type (an enum by its name).
			if ((target = Find(Arg(1))) != null) Send(target, Arg(2), words.Length > 3 ? words[3] : null);
			break;
		case "touch":
		case "hit":
			if ((target = Find(Arg(1))) == null || (other = Find(Arg(2))) == null) break;
			// The phase defaults to Enter, so hit A B exit sends OnCollisionExit2D to each object
			// with the other's contact. These go through Engine.Send directly, so an inactive
			// target or a missing handler prints no error.
			var phase = Arg(3) == "stay" ? "Stay" : Arg(3) == "exit" ? "Exit" : "Enter";
			var kind = command == "touch" ? "OnTrigger" : "OnCollision";
			Engine.Send(target, kind + phase + "2D", Contact(command, other));
			Engine.Send(other, kind + phase + "2D", Contact(command, target));
			break;
		case "seen":
			if ((target = Find(Arg(1))) != null) Engine.Send(target, Arg(2) == "off" ? "OnBecameInvisible" : "OnBecameVisible", null);
			break;
		case "wait":
			// Each second becomes 60 frames, rounded: wait 0.5 runs 30 frames.
			Frames((int)Math.Round(float.Parse(Arg(1), System.Globalization.CultureInfo.InvariantCulture) * 60));
			break;
		case "show":
			// With no name, every object, inactive ones included, gets a line.
			foreach (var go in Engine.objects.Where(g => words.Length < 2 || g.name == words[1]).ToList()) Console.WriteLine(Describe(go));
			break;
		case "load":
			Application.LoadLevel(Arg(1));
			// Two frames, as at the start: one to load the scene, one to start its scripts.
			Frames(2);
			break;
		default:
			Console.WriteLine("error: unknown command " + command);
			break;
		}
	}

	static void Send(GameObject target, string method, object value)
	{
		if (!target.activeInHierarchy) Console.WriteLine("error: " + target.name + " is inactive");
		else if (!Engine.Send(target, method, value)) Console.WriteLine("error: " + target.name + " has no " + method);
	}

	static object Contact(string command, GameObject other)
	{
		var collider = other.GetComponent<Collider2D>();
		// A trigger handler gets the other's Collider2D, and a collision handler a Collision2D
		// made from it. The collider is null when the other object has none.
		return command == "touch" ? (object)collider : new Collision2D(collider);
	}

	static string Describe(GameObject go)
	{
		var t = go.transform;
		var parts = new List<string> { go.name, "tag=" + go.tag, go.activeInHierarchy ? "active" : "inactive", "pos=" + t.position };
		// Rotation, scale and color are compared by their printed text, so a value that prints
		// like the default is left out.
		if (t.eulerAngles.ToString() != Vector3.zero.ToString()) parts.Add("rot=" + t.eulerAngles);
		if (t.localScale.ToString() != Vector3.one.ToString()) parts.Add("scale=" + t.localScale);
		var animator = go.GetComponent<Animator>();
		if (animator != null) parts.Add("anim=" + (animator.enabled ? animator.state : "off") + " speed=" + animator.speed);
		var renderer = go.GetComponent<Renderer>();
		if (renderer != null)
		{
			if (!renderer.enabled) parts.Add("hidden");
			if (renderer.material.color.ToString() != Color.white.ToString()) parts.Add("color=" + renderer.material.color);
			if (renderer is SpriteRenderer sprite && sprite.sprite != null) parts.Add("sprite=" + sprite.sprite.name);
			if (renderer.material.mainTextureOffset.x != 0) parts.Add("offset=" + renderer.material.mainTextureOffset);
		}
		var audio = go.GetComponent<AudioSource>();
		if (audio != null) parts.Add("audio=" + (audio.enabled ? "on" : "off"));
		var body = go.GetComponent<Rigidbody2D>();
		if (body != null) parts.Add("vel=" + body.velocity + (body.isKinematic ? " kinematic" : ""));
		var collider = go.GetComponent<Collider2D>();
		if (collider != null && !collider.enabled) parts.Add("collider=off");
		var box = go.GetComponent<BoxCollider2D>();
		if (box != null && go.tag == "Player") parts.Add("box=" + box.size + "+" + box.offset);
		var text = go.GetComponent<Text>();
		if (text != null) parts.Add("text=\"" + text.text + "\"");
		var image = go.GetComponent<Image>();
		if (image != null) parts.Add("fill=" + image.fillAmount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
		return string.Join(" ", parts);
	}
}

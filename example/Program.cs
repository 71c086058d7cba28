using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The engine player's part: loads "menu", then turns one typed command a line into frames, taps,
/// keys and tilts, until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		bool running = Start(args);
		string line;
		while (running && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			running = Run(line);
		}
	}

	/// <summary>Takes --platform NAME and --language NAME, then loads "menu".</summary>
	public static bool Start(params string[] args)
	{
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--platform")
				Application.platform = Enum.Parse<RuntimePlatform>(args[i + 1]);
			else if (args[i] == "--language")
				Application.systemLanguage = Enum.Parse<SystemLanguage>(args[i + 1]);
		}
		Scenes.Register();
		// The first frame loads "menu"; its scripts start in the second.
		Application.LoadLevel("menu");
		return Engine.Frame() && Engine.Frame();
	}

	/// <summary>Runs one typed command; false once the game has quit.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "click":
				if (words.Length == 3)
					return Click(new Vector3(Number(words[1]), Number(words[2]), 0));
				GameObject target = GameObject.Find(words[1]);
				if (target == null)
				{
					Console.WriteLine("no object " + words[1]);
					return true;
				}
				return Click(Camera.main.WorldToScreenPoint(target.transform.position));
			case "key" when words.Length == 2 && words[1] == "escape":
				// The press, then a frame for the release, so a scene it loads has started.
				Input.SetKeyDown(KeyCode.Escape);
				return Engine.Frame() && Engine.Frame();
			case "arrows":
				Input.SetAxis("Horizontal", Number(words[1]));
				Input.SetAxis("Vertical", Number(words[2]));
				bool running = Wait(Number(words[3]));
				Input.SetAxis("Horizontal", 0);
				Input.SetAxis("Vertical", 0);
				return running;
			case "tilt":
				Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0);
				running = Wait(Number(words[3]));
				Input.acceleration = Vector3.zero;
				return running;
			case "wait":
				return Wait(Number(words[1]));
			case "show":
				Show();
				return true;
		}
		Console.WriteLine("commands: click NAME | click X Y | key escape | arrows H V SECONDS | tilt X Y SECONDS | wait SECONDS | show");
		return true;
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static bool Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
			if (!Engine.Frame())
				return false;
		return true;
	}

	/// <summary>
	/// A press, a release and a frame with no finger down, at a screen pixel: touches on Android and
	/// iPhone, else the mouse.
	/// </summary>
	static bool Click(Vector3 at)
	{
		bool touch = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
		Input.mousePosition = at;
		if (touch)
			Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = at } };
		else
			Input.SetMouseButton(0, true);
		bool running = Engine.Frame();
		if (touch)
			Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = at } };
		else
			Input.SetMouseButton(0, false);
		running = running && Engine.Frame();
		Input.touches = new Touch[0];
		return running && Engine.Frame();
	}

	/// <summary>
	/// Prints the scene's name, the texts and sprites in view and, in "Level", the floor from above
	/// at a character a quarter unit: '#' wall, 'o' ball, 'E' exit.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GUIText text in UnityEngine.Object.FindObjectsOfType(typeof(GUIText)))
			Console.WriteLine(text.gameObject.name + ": " + text.text);
		foreach (TextMesh text in UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)).Where(InView))
			Console.WriteLine(text.gameObject.name + ": " + text.text.Replace("\n", " "));
		foreach (SpriteRenderer sprite in UnityEngine.Object.FindObjectsOfType(typeof(SpriteRenderer)).Where(InView))
			if (sprite.enabled)
				Console.WriteLine("sprite " + sprite.gameObject.name);
		GameObject floor = GameObject.Find("Floor");
		MoveScript ball = (MoveScript)UnityEngine.Object.FindObjectsOfType(typeof(MoveScript)).FirstOrDefault();
		GameObject exit = GameObject.Find("exit(Clone)");
		if (floor == null || ball == null || exit == null)
			return;
		GameObject[] walls = GameObject.FindGameObjectsWithTag("walls");
		Vector3 floorMin, floorMax;
		Bounds(floor, out floorMin, out floorMax);
		float left = floorMin.x - 0.25f, top = floorMax.z + 0.25f;
		for (int row = 0; top - row * 0.25f > floorMin.z + 0.01f; row++)
		{
			StringBuilder line = new StringBuilder();
			for (int column = 0; left + column * 0.25f < floorMax.x - 0.01f; column++)
			{
				Vector3 min = new Vector3(left + column * 0.25f, 0, top - (row + 1) * 0.25f);
				Vector3 max = new Vector3(min.x + 0.25f, 0, min.z + 0.25f);
				if (Inside(ball.transform.position, min, max))
					line.Append('o');
				else if (Inside(exit.transform.position, min, max))
					line.Append('E');
				else if (walls.Any(wall => Covers(wall, min, max)))
					line.Append('#');
				else
					line.Append(' ');
			}
			Console.WriteLine(line.ToString().TrimEnd());
		}
	}

	static bool InView(UnityEngine.Object component)
	{
		Vector3 at = Camera.main.WorldToScreenPoint(((Component)component).transform.position);
		return at.z > 0 && at.x >= 0 && at.x <= Screen.width && at.y >= 0 && at.y <= Screen.height;
	}

	static void Bounds(GameObject box, out Vector3 min, out Vector3 max)
	{
		Vector3 size = box.GetComponent<BoxCollider>().size, scale = box.transform.localScale;
		Vector3 half = new Vector3(size.x * scale.x, size.y * scale.y, size.z * scale.z) / 2;
		min = box.transform.position - half;
		max = box.transform.position + half;
	}

	static bool Inside(Vector3 point, Vector3 min, Vector3 max)
	{
		return point.x >= min.x && point.x < max.x && point.z >= min.z && point.z < max.z;
	}

	// A wall marks a square that it covers by more than a quarter of the square each way, so the
	// thin overhang of a brick's end does not show.
	static bool Covers(GameObject wall, Vector3 min, Vector3 max)
	{
		Vector3 wallMin, wallMax;
		Bounds(wall, out wallMin, out wallMax);
		return Math.Min(max.x, wallMax.x) - Math.Max(min.x, wallMin.x) > 0.06f
			&& Math.Min(max.z, wallMax.z) - Math.Max(min.z, wallMin.z) > 0.06f;
	}
}

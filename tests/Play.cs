using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on a fresh engine with the example's scenes, and keeps what it prints.</summary>
public abstract class Play : IDisposable
{
	protected readonly StringWriter printed = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		Engine.Reset();
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	protected static void Press(string name, bool touch, bool down)
	{
		Vector3 at = Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);
		Input.mousePosition = at;
		if (touch)
			Input.touches = new[] { new Touch { phase = down ? TouchPhase.Began : TouchPhase.Ended, position = at } };
		else
			Input.SetMouseButton(0, down);
		Engine.Frame();
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string Text(string name)
	{
		return Find<TextMesh>(name).text;
	}

	protected static float X(string name)
	{
		return GameObject.Find(name).transform.position.x;
	}
}

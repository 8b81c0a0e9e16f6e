// The start: plays the engine for one pad, a frame per touch after the first.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using static UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager;

public static class Program
{
	public static void Main(string[] args)
	{
		// Each argument is one touch written "x,y", so "400,300" gives [400, 300]; without a
		// comma, touch[1] is missing and SetTouch throws.
		var touches = args.Select(arg => arg.Split(',').Select(float.Parse).ToArray()).ToArray();
		var pad = CreatePad();
		// The first touch presses the pad; with no arguments touches[0] throws.
		PointerDown(pad, touches[0]);
		foreach (var touch in touches.Skip(1))
			Frame(pad, touch);
		pad.OnPointerUp(new PointerEventData());
		// One more frame after the release, at the last position, prints the axes as they stand
		// after it.
		Frame(pad, touches.Last());
		// Disabling runs before the check so the output shows whether the axis was removed.
		pad.gameObject.SendMessage("OnDisable");
		Console.WriteLine("Horizontal registered: " + AxisExists("Horizontal"));
	}

	public static TouchPad CreatePad()
	{
		var gameObject = new GameObject();
		gameObject.AddComponent<UnityEngine.UI.Image>();
		return gameObject.AddComponent<TouchPad>();
	}

	public static void PointerDown(TouchPad pad, params float[] touch)
	{
		SetTouch(touch);
		pad.OnPointerDown(new PointerEventData());
	}

	public static void Frame(TouchPad pad, params float[] touch)
	{
		SetTouch(touch);
		pad.gameObject.SendMessage("LateUpdate");
		Console.WriteLine($"Horizontal {GetAxis("Horizontal"):G6} Vertical {GetAxis("Vertical"):G6}");
	}

	static void SetTouch(float[] touch)
	{
		Input.touches = new[] { new Touch { position = new Vector2(touch[0], touch[1]) } };
	}
}

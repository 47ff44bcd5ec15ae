// Plays the Unity editor's Play button: one frame per line of standard input, then the GUITexts' texts.
using System;
using System.Linq;
using UnityEngine;

Sceny.Registruj();
Application.LoadLevel(0);
Engine.Frame();
string riadok;
while (Engine.running && (riadok = Console.ReadLine()) != null)
	Console.WriteLine(Snimka.Spusti(riadok));

public static class Snimka
{
	// Sets the line's input and contacts, runs the frame and tells the level and what its GUITexts show.
	public static string Spusti(string riadok)
	{
		string[] slova = riadok.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (slova.FirstOrDefault())
		{
			case "click":
				Input.mousePosition = new Vector3(float.Parse(slova[1]), float.Parse(slova[2]), 0);
				Input.mouseDown = Input.mouseUp = true;
				break;
			case "space": Input.keys.Add(KeyCode.Space); break;
			case "escape": Input.keys.Add(KeyCode.Escape); break;
			case "fire": Input.fire = true; break;
			case "hit": Dotyk(Engine.Collide, "Jezibaba", slova[1]); break;
			case "enter": Dotyk(Engine.Trigger, slova[1], slova.Length > 2 ? slova[2] : "Jezibaba"); break;
		}
		Engine.Frame();
		var texty = UnityEngine.Object.FindObjectsOfType<GUIText>().Select(t => t.text).Where(t => t != "");
		return $"level {Application.loadedLevel}: " + string.Join(" | ", texty);
	}

	static void Dotyk(Action<GameObject, GameObject> dotyk, string prve, string druhe)
	{
		GameObject a = GameObject.Find(prve), b = GameObject.Find(druhe);
		if (a == null || b == null)
			Console.Error.WriteLine($"no object {(a == null ? prve : druhe)} in the scene");
		else
			dotyk(a, b);
	}
}

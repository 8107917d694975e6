// Does the engine's part: builds the scene, sends Start, then plays a frame for each line read.
using System;
using UnityEngine;
using UnityEngine.UI;

class Program {
	static void Main(string[] args) {
		Text ammoText = new GameObject("AmmoText") { tag = "AmmoText" }.AddComponent<Text>();
		GameObject gun = new GameObject(args.Length > 0 ? args[0] : "AK47");
		weapon wep = gun.AddComponent<weapon>();
		gun.SendMessage("Start");

		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ');
			KeyCode key;
			Input.keysDown.Clear();
			if (Enum.TryParse(line, out key)) {
				Input.keysDown.Add(key);
			} else if (words.Length == 2) {	/* As the Inspector sets a field */
				var field = typeof(weapon).GetField(words[0]);
				field.SetValue(wep, Convert.ChangeType(words[1], field.FieldType));
			} else {
				gun.SendMessage(line);
			}
			gun.SendMessage("Update");
			Console.WriteLine(ammoText.text);
		}
	}
}

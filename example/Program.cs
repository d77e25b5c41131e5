// Example host: plays the Unity engine's part for the settings and serial screens, one player's command a line on standard input.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Program {
	/// <summary>
	/// Show prints one label per name in this order, so tests can find a slider by its position in
	/// the last ten lines.
	/// </summary>
	public static string[] sliders = { "Sliderthrottle", "Slideryaw", "Slidercyclic", "Sliderselflevelling", "Slidercameraangle", "SlidercameraFOV", "Slidermass", "Sliderdrag", "Sliderangulardrag", "Slidergravity" };

	public static void Main () {
		// Application is static, so a second Main call in one process would otherwise still see
		// the quit flag; the level load also empties the scene.
		Application.quitting = false;
		Application.LoadLevel (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// At most two parts: a bare "type" leaves arg as "".
			string[] cmd = line.Split (' ', 2);
			string arg = cmd.Length > 1 ? cmd[1] : "";
			GameObject script = GameObject.Find ("Script");
			if (cmd[0] == "settings") {
				Application.LoadLevel (1);
			}
			if (cmd[0] == "serial") {
				Application.LoadLevel (2);
			}
			if (cmd[0] == "slider") {
				string[] p = arg.Split (' ');
				// A slider line without a value throws on p[1].
				GameObject.Find (p[0])?.GetComponent<Slider> ()?.value = float.Parse (p[1]);
			}
			if (cmd[0] == "click") {
				script?.GetComponent<settingsscript> ()?.ClickButton (arg);
			}
			if (cmd[0] == "type" && script?.GetComponent<serialscript> () != null) {
				GameObject.Find ("InputField").transform.FindChild ("Text").GetComponent<Text> ().text = arg;
				script.GetComponent<serialscript> ().OnEnterserial ();
			}
			if (cmd[0] == "key") {
				Input.down = arg;
			}
			// A level command leaves an empty scene, so the new screen's objects are built and
			// started before this line's Update runs; on level 0 nothing is built and this repeats
			// harmlessly.
			if (GameObject.Find ("Script") == null) {
				Load ();
			}
			GameObject.Find ("Script")?.SendMessage ("Update");
			// A key counts as down for one Update only.
			Input.down = null;
			// Quitting is checked after Update, so the screen is not printed and remaining input
			// is left unread.
			if (Application.quitting) {
				Console.WriteLine ("quit");
				return;
			}
			Show ();
		}
	}

	static void Load () {
		if (Application.loadedLevel == 1) {
			new GameObject ("Script").AddComponent<settingsscript> ();
			foreach (string name in sliders) {
				Child (new GameObject (name).AddComponent<Slider> ().gameObject, "Slidertext");
			}
		}
		if (Application.loadedLevel == 2) {
			new GameObject ("Script").AddComponent<serialscript> ();
			new GameObject ("Texten").AddComponent<Text> ();
			Child (new GameObject ("InputField"), "Text");
		}
		GameObject.Find ("Script")?.SendMessage ("Start");
	}

	static void Child (GameObject parent, string name) {
		// Setting parent is what Transform.FindChild matches on when Show and the "type" command
		// look up these labels.
		new GameObject (name).AddComponent<Text> ().transform.parent = parent.transform;
	}

	static void Show () {
		if (Application.loadedLevel == 1) {
			foreach (string name in sliders) {
				Console.WriteLine (GameObject.Find (name).transform.FindChild ("Slidertext").GetComponent<Text> ().text);
			}
		} else if (Application.loadedLevel == 2) {
			Console.WriteLine (GameObject.Find ("Texten").GetComponent<Text> ().text);
		} else {
			Console.WriteLine ("level 0");
		}
	}
}

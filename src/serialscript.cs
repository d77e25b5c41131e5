/*
 * Gives each install a random serial that is saved in PlayerPrefs and shown on screen, then checks
 * a typed number against a value derived from that serial. A match is saved under "code" and loads
 * scene 0; Escape quits.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class serialscript : MonoBehaviour {
	int serial;
	int code;
	void Start () {
		serial = PlayerPrefs.GetInt ("serial",-1);
		// -1 is the "not yet saved" default, and new serials start at 30201 or above, so they can
		// never equal it.
		if (serial == -1) {
			serial = UnityEngine.Random.Range (0, 1000000)+30201;
		
			PlayerPrefs.SetInt ("serial", serial);
		
		}
		GameObject.Find ("Texten").GetComponent<Text> ().text = "serial: "+serial.ToString ();
	}
	public void OnEnterserial(){
		string codeas = GameObject.Find ("InputField").transform.FindChild ("Text").GetComponent<Text> ().text;
		bool codebool;
		codebool = Int32.TryParse (codeas, out code);
		// When TryParse fails, code is left at 0, which never matches a serial-derived value.
		if (code==(serial+341)*3+1061) {
			PlayerPrefs.SetInt ("code", code);
					Application.LoadLevel (0);
				
		}
	}
	void Update () {
		if (Input.GetKeyDown ("escape")) {
			Application.Quit ();
		}
	}
}

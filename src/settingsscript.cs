/*
 * Settings screen that moves ten integer tuning values between PlayerPrefs and UI sliders found by
 * name. Start fills the sliders from the saved values or from the defaults. Update rewrites each
 * slider's label every frame, scaled down by 100. ClickButton then saves the sliders and leaves,
 * leaves without saving, or writes the defaults and reloads this scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class settingsscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// These default values repeat the ones written by "resettodefault", so both places must
		// change together or a reset and a first launch will disagree.
		GameObject.Find ("Sliderthrottle").GetComponent<Slider>().value=PlayerPrefs.GetInt("throttlerate",6000);
		GameObject.Find ("Slideryaw").GetComponent<Slider>().value=PlayerPrefs.GetInt("yawrate",200);
		GameObject.Find ("Slidercyclic").GetComponent<Slider>().value=PlayerPrefs.GetInt("cyclicrate",350);
		GameObject.Find ("Sliderselflevelling").GetComponent<Slider>().value=PlayerPrefs.GetInt("selflevelling",20);
		GameObject.Find ("Slidercameraangle").GetComponent<Slider>().value=PlayerPrefs.GetInt("cameraangle",33600);
		GameObject.Find ("SlidercameraFOV").GetComponent<Slider>().value=PlayerPrefs.GetInt("cameraFOV",6000);
		GameObject.Find ("Slidermass").GetComponent<Slider>().value=PlayerPrefs.GetInt("mass",80);
		GameObject.Find ("Sliderdrag").GetComponent<Slider>().value=PlayerPrefs.GetInt("drag",60);
		GameObject.Find ("Sliderangulardrag").GetComponent<Slider>().value=PlayerPrefs.GetInt("angulardrag",500);
		GameObject.Find ("Slidergravity").GetComponent<Slider>().value=PlayerPrefs.GetInt("gravity",3000);
	}
	public void ClickButton(string buttonID){
		if (buttonID == "back") {
			// Slider.value is a float and the cast cuts off any fraction, so a slider that is not
			// set to whole numbers loses precision on save.
			PlayerPrefs.SetInt ("throttlerate",(int)GameObject.Find("Sliderthrottle").GetComponent<Slider>().value);
			PlayerPrefs.SetInt ("yawrate",(int)GameObject.Find("Slideryaw").GetComponent<Slider>().value);
			PlayerPrefs.SetInt ("cyclicrate",(int)GameObject.Find("Slidercyclic").GetComponent<Slider>().value);
			PlayerPrefs.SetInt ("selflevelling",(int)GameObject.Find("Sliderselflevelling").GetComponent<Slider>().value);
			PlayerPrefs.SetInt ("cameraangle",(int)GameObject.Find("Slidercameraangle").GetComponent<Slider>().value);
			PlayerPrefs.SetInt ("cameraFOV",(int)GameObject.Find("SlidercameraFOV").GetComponent<Slider>().value);
			PlayerPrefs.SetInt ("mass",(int)GameObject.Find("Slidermass").GetComponent<Slider>().value);
			PlayerPrefs.SetInt ("drag",(int)GameObject.Find("Sliderdrag").GetComponent<Slider>().value);
			PlayerPrefs.SetInt ("angulardrag",(int)GameObject.Find("Sliderangulardrag").GetComponent<Slider>().value);
			PlayerPrefs.SetInt ("gravity",(int)GameObject.Find("Slidergravity").GetComponent<Slider>().value);
			Application.LoadLevel(0);
		}
		// Cancel saves nothing, so slider moves are lost and the next Start reloads the last saved
		// values.
		if (buttonID == "cancel") {
		Application.LoadLevel(0);
		}
		if (buttonID == "resettodefault") {
			PlayerPrefs.SetInt ("throttlerate",6000);
			PlayerPrefs.SetInt ("yawrate",200);
			PlayerPrefs.SetInt ("cyclicrate",350);
			PlayerPrefs.SetInt ("selflevelling",20);
			PlayerPrefs.SetInt ("cameraangle",33600);
			PlayerPrefs.SetInt ("cameraFOV",6000);
			PlayerPrefs.SetInt ("mass",80);
			PlayerPrefs.SetInt ("drag",60);
			PlayerPrefs.SetInt ("angulardrag",500);
			PlayerPrefs.SetInt ("gravity",3000);
			// Reloading the current scene runs Start again, so the sliders pick up the defaults
			// just written.
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	void Update () {
		// Slider.value is a float, so dividing by 100 keeps decimals. For example, the throttle
		// default 6000 shows as "Throttle    60" and 350 would show as 3.5. Each GameObject.Find
		// runs every frame.
		GameObject.Find ("Sliderthrottle").transform.FindChild("Slidertext").GetComponent<Text> ().text = "Throttle    "+(GameObject.Find ("Sliderthrottle").GetComponent<Slider>().value/100).ToString() ;
		GameObject.Find ("Slideryaw").transform.FindChild("Slidertext").GetComponent<Text> ().text = "Yaw    "+(GameObject.Find ("Slideryaw").GetComponent<Slider>().value/100).ToString() ;
		GameObject.Find ("Slidercyclic").transform.FindChild("Slidertext").GetComponent<Text> ().text = "Pitch/Roll    "+(GameObject.Find ("Slidercyclic").GetComponent<Slider>().value/100).ToString() ;
		GameObject.Find ("Sliderselflevelling").transform.FindChild("Slidertext").GetComponent<Text> ().text = "Self-Levelling    "+(GameObject.Find ("Sliderselflevelling").GetComponent<Slider>().value/100).ToString() ;
		// The angle label shows 360 minus value/100. For example, the default 33600 becomes 336,
		// which shows as "Angle    24".
		GameObject.Find ("Slidercameraangle").transform.FindChild("Slidertext").GetComponent<Text> ().text = "Angle    "+(360-GameObject.Find ("Slidercameraangle").GetComponent<Slider>().value/100).ToString() ;
		GameObject.Find ("SlidercameraFOV").transform.FindChild("Slidertext").GetComponent<Text> ().text = "FOV    "+(GameObject.Find ("SlidercameraFOV").GetComponent<Slider>().value/100).ToString() ;
		GameObject.Find ("Slidermass").transform.FindChild("Slidertext").GetComponent<Text> ().text = "Mass    "+(GameObject.Find ("Slidermass").GetComponent<Slider>().value/100).ToString() ;
		GameObject.Find ("Sliderdrag").transform.FindChild("Slidertext").GetComponent<Text> ().text = "Drag    "+(GameObject.Find ("Sliderdrag").GetComponent<Slider>().value/100).ToString() ;
		GameObject.Find ("Sliderangulardrag").transform.FindChild("Slidertext").GetComponent<Text> ().text = "Angular Drag    "+(GameObject.Find ("Sliderangulardrag").GetComponent<Slider>().value/100).ToString() ;
		GameObject.Find ("Slidergravity").transform.FindChild("Slidertext").GetComponent<Text> ().text = "Gravity    "+(GameObject.Find ("Slidergravity").GetComponent<Slider>().value/100).ToString() ;


	}
}

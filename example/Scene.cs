/*
 * Creates the GamePlay scene's objects in code for the Application.LoadLevel hook. These are a
 * PlayUI holding fifteen level roots, one shared speed slider, three Player-tagged planes with
 * their children, three start points and the panels. Each is made active or inactive as listed,
 * and PlayUI's object is switched on last.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Aeroplane;

// Builds the objects of the scenes that Unity would load from its scene files.
public static class Scene
{
	public static void Build(string name)
	{
		// Any other name builds nothing, so the loaded scene is empty.
		if (name == "GamePlay")
			BuildGamePlay();
		else if (name == "Loading")
			new GameObject("Loading").AddComponent<loadingad>();
	}

	static GameObject Make(string name, bool active, Transform parent = null)
	{
		var o = new GameObject(name);
		o.SetActive(active);
		// Parenting after SetActive sends no enable or disable message, and from then on the
		// child's activeInHierarchy follows its parent's.
		o.transform.parent = parent;
		return o;
	}

	static GameObject Plane(string name, Slider speedSlider)
	{
		var plane = Make(name, false);
		plane.tag = "Player";
		plane.AddComponent<Animator>();
		plane.AddComponent<PlaneController>().SpeedSlider = speedSlider;
		return plane;
	}

	static void BuildGamePlay()
	{
		// PlayUI is added while its object is inactive, so it gets no Awake or OnEnable until the
		// final SetActive, after every field it holds is set.
		var ui = Make("PlayUI", false).AddComponent<PlayUI>();
		ui.Level = new GameObject[15];
		for (var i = 0; i < 15; i++)
			ui.Level[i] = Make("Level" + (i + 1), false);
		ui.SpeedSlider = Make("SpeedSlider", true).AddComponent<Slider>();
		Make("HandUpAnimated", false, ui.SpeedSlider.transform);
		Make("HandDownAnimated", false, ui.SpeedSlider.transform);
		ui.AirPlane = Plane("AirPlane", ui.SpeedSlider);
		ui.AirPlane2 = Plane("AirPlane2", ui.SpeedSlider);
		Make("Bullets", true, ui.AirPlane2.transform);
		Make("Bullets2", true, ui.AirPlane2.transform);
		ui.AirPlane3 = Plane("AirPlane3", ui.SpeedSlider);
		Make("Bomb", false, ui.AirPlane3.transform);
		Make("BombViewCam", false, ui.AirPlane3.transform);
		ui.LevelStartPosition = new GameObject[3];
		for (var i = 0; i < 3; i++)
		{
			ui.LevelStartPosition[i] = Make("LevelStartPosition" + (i + 1), true);
			// Each index gets its own place and heading: index 1, for example, sits at (100, 100,
			// 0) and faces 90 degrees about y.
			ui.LevelStartPosition[i].transform.position = new Vector3(100 * i, 50 * (i + 1), 0);
			ui.LevelStartPosition[i].transform.rotation = Quaternion.Euler(0, 90 * i, 0);
		}
		ui.FireButton = Make("FireButton", false);
		ui.BombButton = Make("BombButton", false);
		ui.PlayPanel = Make("PlayPanel", true);
		ui.PausePanel = Make("PausePanel", false);
		ui.PausePanel.AddComponent<levelpause>();
		ui.LevelFail = Make("LevelFail", false);
		ui.LevelFail.AddComponent<levelfailad>();
		ui.LevelCompletePanel = Make("LevelCompletePanel", false);
		ui.LevelCompletePanel.AddComponent<levelcompletead>();
		ui.InstructionImage = Make("InstructionImage", false);
		Make("Text", true, ui.InstructionImage.transform).AddComponent<Text>();
		ui.TimeText = Make("TimeText", true).AddComponent<Text>();
		Make("GamePlay", true).AddComponent<GamePlay>();
		ui.gameObject.SetActive(true);
	}
}

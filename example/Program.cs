/*
 * Saves the first argument as the level, then builds and loads the GamePlay scene. It runs each
 * input line as a command and prints a status line at start and after every command. A command
 * that throws prints its message, and the loop goes on.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Aeroplane;

// Does Unity's part: loads the scene, runs frames and presses the buttons that standard input names.
PlayerPrefs.SetInt("Level", int.Parse(args[0]));
// LoadLevel calls this to create the scene's objects, so it must be set before the first load.
Application.buildScene = Scene.Build;
Application.LoadLevel("GamePlay");
PrintStatus();
string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	try
	{
		Run(words);
	}
	catch (Exception e)
	{
		// Reflection wraps whatever an invoked button method throws in a
		// TargetInvocationException, so the inner exception holds the useful message.
		Console.WriteLine("Exception: " + (e.InnerException ?? e).Message);
	}
	PrintStatus();
}

static void Run(string[] words)
{
	var ui = GameObject.FindObjectOfType<PlayUI>();
	// Only a public, parameterless method declared on PlayUI itself counts as a button, not one
	// inherited from MonoBehaviour.
	var button = typeof(PlayUI).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
	if (words[0] == "wait")
		Time.Run(float.Parse(words[1]));
	else if (words[0] == "throttle")
		ui.SpeedSlider.value = float.Parse(words[1]);
	else if (words[0] == "steer")
	{
		Input.SetAxis("Vertical", float.Parse(words[1]));
		Input.SetAxis("Horizontal", float.Parse(words[2]));
	}
	else if (button != null && ui)
		button.Invoke(ui, null);
	else
		Console.WriteLine("No button " + words[0] + " in this scene");
}

static void PrintStatus()
{
	var status = $"[{Application.loadedLevelName}] timeScale {Time.timeScale} volume {AudioListener.volume}";
	var ui = GameObject.FindObjectOfType<PlayUI>();
	if (ui)
	{
		// GameObject.Find gives null for an inactive object, and the Where drops both the nulls
		// and any inactive objects.
		var shown = ui.Level.Concat(new[] { ui.AirPlane, ui.AirPlane2, ui.AirPlane3, ui.FireButton, ui.BombButton, ui.PlayPanel, ui.PausePanel, ui.LevelFail, ui.LevelCompletePanel, ui.InstructionImage })
			.Concat(new[] { "HandUpAnimated", "HandDownAnimated", "Bomb", "BombViewCam" }.Select(GameObject.Find))
			.Where(o => o && o.activeInHierarchy).Select(o => o.name);
		status += $" time {ui.TimeText.text} speed {ui.SpeedSlider.value} active {string.Join(",", shown)} plane {GameObject.FindGameObjectWithTag("Player").transform.position}";
		if (ui.InstructionImage.activeSelf)
			status += " says \"" + ui.InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text + "\"";
	}
	Console.WriteLine(status);
}

/*
 * Shows the level-complete ad each time this object is enabled.
 */
using UnityEngine;

public class levelcompletead : MonoBehaviour 
{


	void OnEnable ()
	{
		AdsScript.ShowAdOnLevelCompleteOrPause ();
		
	}
	
}

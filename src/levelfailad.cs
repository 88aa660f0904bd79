/*
 * Shows the level-fail ad each time this object is enabled.
 */
using UnityEngine;

public class levelfailad : MonoBehaviour {
	

	
	void OnEnable ()
	{
		AdsScript.ShowAdOnLevelFail ();
		
	}
	
}

/*
 * Each frame moves the object forward at the slider's speed, pitching and rolling it from the
 * vertical and horizontal input axes.
 */
using UnityEngine;

public class PlaneController : MonoBehaviour 
{
	
	public UnityEngine.UI.Slider SpeedSlider;
	
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position += transform.forward * Time.deltaTime * SpeedSlider.value;
		transform.Rotate (-Input.GetAxis("Vertical"),0,-Input.GetAxis("Horizontal"));
	}


}

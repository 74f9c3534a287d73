/*
 * Quits the application on click and plays the button sound when the press begins.
 */
using UnityEngine;

public class xFruit_Quit : MonoBehaviour {
	
	void OnClick()
	{
		Application.Quit ();
	}

	void OnPress( bool isDown )
	{
		if( isDown )
		{
			xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance.SoundsButtons();
		}
	}
}

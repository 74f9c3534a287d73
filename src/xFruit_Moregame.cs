/*
 * Opens a fixed web link when clicked, and plays the shared button sound as soon as the press
 * starts.
 */
using UnityEngine;

public class xFruit_Moregame : MonoBehaviour {
		
	void OpenMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregame");
	}

	void OnClick()
	{
		OpenMoreGames ();
	}

	void OnPress( bool isDown )
	{
		if( isDown )
		{
			xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance.SoundsButtons();
		}
	}
}

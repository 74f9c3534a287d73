/*
 * Shows the shared _sounds flag on this button's sprite every frame, and flips the flag on each
 * press. SoundsTurnOnOff receives true when the flag becomes false and false when it becomes true,
 * so its argument is always the opposite of the new flag.
 */
using UnityEngine;

public class xFruit_Sounds : MonoBehaviour {
	// Setups Sounds
	void Update()
	{
		if(xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance._sounds)
		{
			gameObject.GetComponent<UISprite>().spriteName = "sound_normal";
		}
		else
		{
			gameObject.GetComponent<UISprite>().spriteName = "sound_press";
		}
	}

	void OnPress( bool isDown )
	{
		Debug.Log("Pass");
		if( isDown )
		{
			if(xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance._sounds)
			{
				xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance._sounds = false;
				xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance.SoundsTurnOnOff(true);
			}
			else
			{
				xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance._sounds = true;
				xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance.SoundsTurnOnOff(false);
			}		
		}
	}
}

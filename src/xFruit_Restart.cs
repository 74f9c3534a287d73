/*
 * Runs the play-again button: a press plays the shared button sound, and a click hides the
 * game-over panel, clears the game-over flag and raises _Started until its coroutine resumes one
 * frame later.
 */
using UnityEngine;
using System.Collections;

public class xFruit_Restart : MonoBehaviour {

	// xFruit_Score resets the round in the one frame this holds
	public bool _Started = false;
	public GameObject _gameoverPanel;
	public xFruit_Variables _instances_V;

	void OnPress( bool isDown )
	{
		if( isDown )
		{
			xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance.SoundsButtons();
		}
	}

	void OnClick()
	{
		_gameoverPanel.SetActive(false);
		_instances_V._gameOver = false;
		_Started = true;
		StartCoroutine(StartedOneFrame());
	}

	IEnumerator StartedOneFrame()
	{
		yield return null;
		_Started = false;
	}
}

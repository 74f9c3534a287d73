/*
 * SlowAndBigBang starts a 2 second slow motion at time scale 0.4, then waits one second and calls
 * GameOver on the linked xFruit_Score.
 */
using UnityEngine;
using System.Collections;

public class xFruit_Trigger_GameOver : MonoBehaviour {

	public xFruit_Score _instances;
	
	float desiredFreezeDuration = 2;
	float desiredTimeScale = 0.4f;
	
	void SlowAndBigBang()
	{
		// Slow Motion
		SlowMotionController.AddSlowMotion(desiredFreezeDuration, desiredTimeScale, 0);
		StartCoroutine(GameOver());
	}

	IEnumerator GameOver()
	{
		yield return new WaitForSeconds(1f);
		_instances.GameOver();
	}
	
}

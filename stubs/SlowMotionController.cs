// Stand-in for the slow motion script: after the delay, Time.timeScale holds for the duration in unscaled seconds, then is 1 again.
using System.Collections;
using UnityEngine;

public class SlowMotionController : MonoBehaviour
{
	public static void AddSlowMotion(float duration, float timeScale, float delay)
	{
		new SlowMotionController().StartCoroutine(Slow(duration, timeScale, delay));
	}

	static IEnumerator Slow(float duration, float timeScale, float delay)
	{
		for(float t = 0; t < delay + duration; t += Time.unscaledDeltaTime)
		{
			Time.timeScale = t < delay ? 1 : timeScale;
			yield return null;
		}
		Time.timeScale = 1;
	}
}

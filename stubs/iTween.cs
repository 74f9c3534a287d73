// Stand-in for iTween: ScaleTo moves localScale to "scale" over "time" seconds of frames, then sends "onComplete".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for(int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		new iTween().StartCoroutine(Scale(target.transform, args));
	}

	static IEnumerator Scale(Transform target, Hashtable args)
	{
		Vector3 from = target.localScale, to = (Vector3)args["scale"];
		float time = (float)args["time"];
		for(float t = 0; t < time; t += Time.deltaTime)
		{
			// Always linear, whatever "easetype" asks; iTween itself applies the requested easing.
			target.localScale = from * (1 - t / time) + to * (t / time);
			yield return null;
		}
		target.localScale = to;
		if(args.ContainsKey("onComplete"))
			((GameObject)args["onCompleteTarget"]).SendMessage((string)args["onComplete"], args["oncompleteparams"]);
	}
}

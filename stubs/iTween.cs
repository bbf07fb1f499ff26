// Stand-in for iTween, the tween library, which no registry serves: Hash, MoveTo on the local x
// and/or y, linear, once, looped or back and forth, and Stop. A tween is a component on its object
// that moves it frame by frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType
	{
		linear
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	private Vector3 from;
	private Vector3 to;
	private float time;
	private float elapsed;
	private iTween.LoopType loopType;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.localPosition;
		tween.to = tween.from;
		if (args.ContainsKey("x"))
		{
			tween.to.x = Convert.ToSingle(args["x"]);
		}
		if (args.ContainsKey("y"))
		{
			tween.to.y = Convert.ToSingle(args["y"]);
		}
		tween.time = Convert.ToSingle(args["time"]);
		if (args.ContainsKey("looptype"))
		{
			tween.loopType = (iTween.LoopType)args["looptype"];
		}
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			Destroy(tween);
		}
	}

	private void Update()
	{
		elapsed += Time.deltaTime;
		float rate = elapsed / time;
		if (loopType == LoopType.loop)
		{
			rate = rate % 1f;
		} else if (loopType == LoopType.pingPong)
		{
			rate = rate % 2f;
			if (rate > 1f)
			{
				rate = 2f - rate;
			}
		} else if (rate >= 1f)
		{
			rate = 1f;
			Destroy(this);
		}
		transform.localPosition = new Vector3(from.x + (to.x - from.x) * rate, from.y + (to.y - from.y) * rate, from.z);
	}
}

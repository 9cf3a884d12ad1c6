// Stand-in for the iTween tween library: MoveTo, ScaleTo and FadeTo put a tween component on the
// target that takes its position, scale or GUITexture alpha from where they are to the given
// values over "time" seconds after "delay", on game time, easing linear; then it sends
// "onComplete" to "onCompleteTarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { easeOutCirc, easeOutElastic }

	string kind;
	Hashtable args;
	float begin;
	bool running;
	Vector3 from;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		Launch(target, "move", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		Launch(target, "scale", args);
	}

	public static void FadeTo(GameObject target, Hashtable args) {
		Launch(target, "fade", args);
	}

	static void Launch(GameObject target, string kind, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.begin = Time.time + Get(args, "delay", 0);
	}

	static float Get(Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update() {
		if (Time.time < begin)
			return;
		if (!running) {
			running = true;
			from = kind == "move" ? transform.position : kind == "scale" ? transform.localScale : new Vector3(guiTexture.color.a, 0, 0);
		}
		float time = Get(args, "time", 1);
		float p = time <= 0 ? 1 : Mathf.Clamp((Time.time - begin) / time, 0, 1);
		Vector3 to = kind == "fade" ? new Vector3(Get(args, "alpha", 0), 0, 0) : new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));
		Vector3 now = new Vector3(from.x + (to.x - from.x) * p, from.y + (to.y - from.y) * p, from.z + (to.z - from.z) * p);
		if (kind == "move")
			transform.position = now;
		else if (kind == "scale")
			transform.localScale = now;
		else
			guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, now.x);
		if (p < 1)
			return;
		Destroy(this);
		if (args.ContainsKey("onComplete"))
			((GameObject)(args["onCompleteTarget"] ?? gameObject)).SendMessage((string)args["onComplete"]);
	}
}

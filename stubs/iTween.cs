// Stand-in for iTween, the tweening library the scripts call: a small working replacement written from
// its callers. Each call adds an iTween component to the object that moves its position, scale, fade
// (alpha), AudioSource volume and pitch, or a plain value, in a straight line towards the target over
// "time" seconds of frames after "delay"; then it sends its "oncomplete" message to the object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	private static GameObject cameraFade;

	private float time, delay, elapsed;
	private bool pingpong;
	private string oncomplete, onupdate;
	private float[] from, to;
	private Func<float[]> read;
	private Action<float[]> write;

	public static void MoveTo(GameObject target, Vector3 position, float time) {
		Transform transform = target.transform;
		Add(target, new Hashtable { { "time", time } }, () => Values(transform.position), v => transform.position = Vector(v), Values(position));
	}

	// Starts at the given axes and goes back to where the object is now.
	public static void MoveFrom(GameObject target, Hashtable args) {
		Transform transform = target.transform;
		Vector3 now = transform.position;
		transform.position = new Vector3(Get(args, "x", now.x), Get(args, "y", now.y), Get(args, "z", now.z));
		Add(target, args, () => Values(transform.position), v => transform.position = Vector(v), Values(now));
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time) {
		Transform transform = target.transform;
		Add(target, new Hashtable { { "time", time } }, () => Values(transform.localScale), v => transform.localScale = Vector(v), Values(scale));
	}

	public static void FadeTo(GameObject target, Hashtable args) {
		SpriteRenderer renderer = target.GetComponent<SpriteRenderer>();
		Add(target, args, () => new[] { renderer.color.a },
			v => renderer.color = new Color(renderer.color.r, renderer.color.g, renderer.color.b, v[0]), Get(args, "alpha", 1));
	}

	public static void AudioTo(GameObject target, float volume, float pitch, float time) {
		AudioSource audio = target.GetComponent<AudioSource>();
		Add(target, new Hashtable { { "time", time } }, () => new[] { audio.volume, audio.pitch },
			v => { audio.volume = v[0]; audio.pitch = v[1]; }, volume, pitch);
	}

	// Sends each frame's value to the object's "onupdate" method.
	public static void ValueTo(GameObject target, Hashtable args) {
		Add(target, args, () => new[] { Get(args, "from", 0) }, v => { }, Get(args, "to", 0));
	}

	// The screen fade is an object of the scene whose alpha covers the screen.
	public static void CameraFadeAdd() {
		if (!cameraFade) {
			cameraFade = new GameObject("iTween Camera Fade");
			cameraFade.AddComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
		}
	}

	public static void CameraFadeTo(float amount, float time) {
		if (cameraFade) {
			FadeTo(cameraFade, new Hashtable { { "alpha", amount }, { "time", time } });
		}
	}

	private static void Add(GameObject target, Hashtable args, Func<float[]> read, Action<float[]> write, params float[] to) {
		iTween tween = target.AddComponent<iTween>();
		tween.time = Get(args, "time", 1);
		tween.delay = Get(args, "delay", 0);
		tween.pingpong = (string)args["looptype"] == "pingpong";
		tween.oncomplete = (string)args["oncomplete"];
		tween.onupdate = (string)args["onupdate"];
		tween.read = read;
		tween.write = write;
		tween.to = to;
	}

	void Update() {
		elapsed += Time.deltaTime;
		if (elapsed < delay) {
			return;
		}
		if (from == null) {
			from = read();
		}
		float done = time > 0 ? (elapsed - delay) / time : 1;
		done = pingpong ? 1 - Math.Abs(done % 2 - 1) : Math.Min(done, 1);
		float[] now = new float[to.Length];
		for (int i = 0; i < to.Length; i++) {
			now[i] = from[i] + (to[i] - from[i]) * done;
		}
		write(now);
		if (onupdate != null) {
			gameObject.SendMessage(onupdate, now[0]);
		}
		if (done >= 1 && !pingpong) {
			Destroy(this);
			if (oncomplete != null) {
				gameObject.SendMessage(oncomplete);
			}
		}
	}

	private static float Get(Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	private static float[] Values(Vector3 v) {
		return new[] { v.x, v.y, v.z };
	}

	private static Vector3 Vector(float[] v) {
		return new Vector3(v[0], v[1], v[2]);
	}
}

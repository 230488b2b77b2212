// Stand-in for the Unity engine's player loop, and the host's side of it: what the engine itself
// does for a scene (the example and the tests call it). Each frame wakes new behaviours (Awake,
// OnEnable), starts them, calls FixedUpdate and Update, then resumes coroutines in game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static double now;

		public static void Frame()
		{
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Live().Where(b => !b.awake))
			{
				b.awake = true;
				b.Call("Awake");
				if (b.enabled) b.Call("OnEnable");
			}
			foreach (MonoBehaviour b in Live().Where(b => b.awake && b.enabled && !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in Live().Where(b => b.started && b.enabled)) b.Call("FixedUpdate");
			foreach (MonoBehaviour b in Live().Where(b => b.started && b.enabled)) b.Call("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner == null || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (now + 1e-4 >= r.resumeAt && !Step(r)) routines.Remove(r);
			}
			Input.keyDown = KeyCode.None;
		}

		/// <summary>Runs frames for a span of game time.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Frame();
		}

		/// <summary>Holds a key down for one frame.</summary>
		public static void Press(KeyCode key)
		{
			Input.keyDown = key;
			Frame();
		}

		/// <summary>Takes an object and its children out of the scene, to be cloned with Instantiate.</summary>
		public static void MakePrefab(GameObject go)
		{
			GameObject.scene.Remove(go);
			foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
		}

		/// <summary>An empty scene, as at the start of a run.</summary>
		public static void Reset()
		{
			GameObject.scene.ToList().ForEach(Object.Destroy);
			routines.Clear();
			PlayerPrefs.values.Clear();
			Debug.messages.Clear();
			Application.loadedLevelName = null;
			now = 0;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.resumeAt = now + Math.Max((r.body.Current as WaitForSeconds)?.seconds ?? 0, Time.deltaTime);
			return true;
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject g in GameObject.scene.ToArray())
			{
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				{
					if (!b.destroyed && g.activeInHierarchy) yield return b;
				}
			}
		}
	}
}

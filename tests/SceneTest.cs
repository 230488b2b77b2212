using System;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and builds its objects as a scene file would.</summary>
public abstract class SceneTest
{
	protected SceneTest() => Engine.Reset();

	protected static GameObject Make(string name, params Type[] components)
	{
		var go = new GameObject(name);
		foreach (Type type in components) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
		return go;
	}

	protected static object Script(GameObject go, Type type) => typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(go, null);

	protected static Sprite Sprite(string name) => new Sprite { name = name };

	protected static bool Logged(string line) => Debug.messages.Contains(line);
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a new player (no objects, prefs or input) and the game's statics back at
/// their first values; a test fails on an exception that a script threw and the test did not take.
/// </summary>
public abstract class GameTest : IDisposable
{
	public static readonly string[] BuildList = { "MainMenu", "ModeSelect", "Difficult", "LevelManager", "LanguageMenu", "Options", "Shop", "Garage", "Loading",
		"CountrySide_1", "CountrySide_2", "UrbanArea_1" };

	static Dictionary<FieldInfo, object> statics;

	protected GameTest()
	{
		Engine.Reset();
		Engine.Scenes = BuildList.ToList();
		Assembly game = typeof(GameSystem).Assembly;
		IEnumerable<FieldInfo> fields = game.GetTypes().Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (statics == null) statics = fields.ToDictionary(f => f, f => f.GetValue(null));
		foreach (var s in statics) s.Key.SetValue(null, s.Value);
		AppodealAds.Unity.Android.AndroidAppodealClient.Asked.Clear();
	}

	public virtual void Dispose()
	{
		if (Engine.Exceptions.Count > 0) Assert.Fail("A script threw:\n" + string.Join("\n", Engine.Exceptions));
	}

	/// <summary>An object under parent (or a root), with the given components, awake at once.</summary>
	protected static GameObject Obj(string name, Transform parent = null, params Type[] components)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent, false);
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	/// <summary>Builds objects as a scene load does: Awake and OnEnable run after build returns.</summary>
	protected static void Scene(Action build) { Engine.Build(build); }

	protected static void Frames(int count) { Engine.Frames(count, 0.02f); }

	protected static Touch TouchAt(float x, float y, TouchPhase phase) { return new Touch { position = new Vector2(x, y), phase = phase }; }

	protected static T Take<T>() where T : Exception
	{
		T e = Assert.IsType<T>(Assert.Single(Engine.Exceptions));
		Engine.Exceptions.Clear();
		return e;
	}
}

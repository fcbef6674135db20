// Test helpers: each test starts from an empty scene, empty saved state and time zero, with the
// host's scenes and prefabs registered and the game's static fields back at their first values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected Play()
	{
		Engine.Reset();
		Engine.Echo = null;
		Restart();
		World.Register();
	}

	static Dictionary<FieldInfo, object> firstValues;

	/// <summary>Puts every static field back as a new process has it.</summary>
	static void Restart()
	{
		if (firstValues == null)
		{
			firstValues = new Dictionary<FieldInfo, object>();
			foreach (Assembly assembly in new[] { typeof(game_controller).Assembly, typeof(UILabel).Assembly })
			{
				foreach (Type t in assembly.GetTypes())
				{
					if (t.IsDefined(typeof(CompilerGeneratedAttribute)) || t.IsGenericTypeDefinition) continue;
					RuntimeHelpers.RunClassConstructor(t.TypeHandle);
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!f.IsLiteral && !f.IsInitOnly) firstValues[f] = f.GetValue(null);
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> p in firstValues)
		{
			Array array = p.Value as Array;
			p.Key.SetValue(null, array != null ? array.Clone() : p.Value);
		}
	}

	/// <summary>A scene object carrying the game's scripts, as the host attaches them.</summary>
	protected static GameObject Make(string name, params Type[] scripts)
	{
		GameObject g = new GameObject(name);
		World.Attach(g, scripts);
		return g;
	}

	/// <summary>The host's boot: scene "engine", which loads the menu.</summary>
	protected static void Boot()
	{
		Engine.Load("engine");
		Frames(3);
	}

	protected static void Click(string method, string button = null)
	{
		Assert.True(Program.Click(method, button ?? method), "no active script has " + method);
	}

	protected static void Escape()
	{
		Input.escape = true;
		Engine.Step();
	}

	protected static void Wait(float seconds)
	{
		Engine.Run(seconds);
	}

	/// <summary>The object of that name, active ones first, without making a placeholder.</summary>
	protected static GameObject Named(string name)
	{
		return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? Engine.Objects.First(o => o.name == name);
	}

	protected static string Text(string name)
	{
		return Named(name).GetComponent<UILabel>().text;
	}

	protected static bool Shown(string name)
	{
		return Engine.Objects.Any(o => o.name == name && o.activeInHierarchy);
	}

	protected static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Engine.Step();
	}

	protected static void NoErrors()
	{
		Assert.Empty(Engine.Errors);
	}
}

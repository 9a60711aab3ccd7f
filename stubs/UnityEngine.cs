// Stand-in for the Unity engine and its Game Center leaderboard, which can't be had here: only the members that
// src/ calls, plus the little that the tests and the example need to build a scene and send the engine's messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static void DontDestroyOnLoad(Object target) => Console.WriteLine(target.name + " is kept across scenes");
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component { }

	public class Collider2D : Component { }

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public GameObject(string name) => this.name = name;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : class => components.Find(component => component is T) as T;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { name = name, gameObject = this };
			components.Add(component);
			return component;
		}

		// Calls the method, private ones too, on each component that has it, as the engine sends its messages.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class SerializeField : Attribute { }

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Application
	{
		// There is no browser here: the address is printed.
		public static void OpenURL(string url) => Console.WriteLine("Opening " + url);
	}

	// Keeps the score last reported for each leaderboard.
	public static class Social
	{
		public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Scores[board] = score;
			Console.WriteLine("Reported " + score + " to leaderboard " + board);
			callback(true);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform { }
}

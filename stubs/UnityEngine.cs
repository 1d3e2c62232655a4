// Plain stand-in for the Unity engine, which can't be had here: only the members that the scripts in
// src/ and the start in example/ use. It draws nothing and keeps no clock.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		// No clock: the named method of this behaviour is called at once, whatever the delay.
		public void Invoke(string methodName, float time)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color yellow { get { return new Color(1f, 0.92f, 0.016f, 1f); } }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		// A .5 goes to the even number, as Unity rounds.
		public static float Round(float f)
		{
			return (float)Math.Round(f, MidpointRounding.ToEven);
		}
	}

	public static class Application
	{
		// The scenes in build order: level 0, then level 1.
		static readonly string[] levels = { "Calculator", "InfoScreen" };
		public static int loadedLevel;
		// Set by Quit for the host to read; the process goes on.
		public static bool quitRequested;

		public static void LoadLevel(string name)
		{
			loadedLevel = Array.IndexOf(levels, name);
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		// The key the host holds down for the current frame.
		public static KeyCode heldKey;

		public static bool GetKey(KeyCode key)
		{
			return key == heldKey;
		}
	}
}

// Stands in for the Unity engine: only what the scripts and the example use.
using System;
using System.Collections;
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// This is only a null check; Unity's conversion also gives false for destroyed objects.
		/// </summary>
		public static implicit operator bool(Object thing) => thing is not null;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = [];
		public Transform transform;
		public string tag;
		public bool activeSelf = true;
		public GameObject() => transform = AddComponent<Transform>();
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A method that no component has is silently skipped, where Unity by default logs an
		/// error.
		/// </summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (var component in components)
				component.GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(component, value == null ? null : [value]);
		}
	}

	public class Component : Object { public GameObject gameObject; }

	public class Transform : Component { public Vector3 position; }
	public class Collider : Component { }
	public class Material : Object { }
	public record Collision(Vector3 relativeVelocity);

	public class MeshRenderer : Component
	{
		Material[] slots;
		public Material[] materials { get => (Material[])slots.Clone(); set => slots = value; }
	}

	public class MonoBehaviour : Component
	{
		static readonly List<(float due, IEnumerator routine)> waiting = [];
		static float now;

		/// <summary>
		/// A routine yielding anything but WaitForSeconds is dropped here, while Unity resumes it,
		/// for null on the next frame.
		/// </summary>
		public static void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext() && routine.Current is WaitForSeconds wait)
				waiting.Add((now + wait.seconds, routine));
		}

		public static void Advance(float seconds)
		{
			now += seconds;
			foreach (var due in waiting.FindAll(entry => entry.due <= now))
			{
				waiting.Remove(due);
				StartCoroutine(due.routine);
			}
		}
	}

	public record WaitForSeconds(float seconds);

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero => new();
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static float Distance(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z).magnitude;
	}

	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, object> values = [];
		public static void SetString(string key, string value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void Save() { }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static int? loadedLevel;
		public static void LoadLevel(int index) => loadedLevel = index;
	}

	public static class Handheld
	{
		public static int vibrations;
		public static void Vibrate() => vibrations++;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
	public class Image : Component { public float fillAmount; }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

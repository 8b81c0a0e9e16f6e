// A plain stand-in for the Unity engine: only the members that the code calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => default;
		public float magnitude => MathF.Sqrt(x * x + y * y);
		/// <summary>
		/// A zero vector gives NaN here; Unity returns the zero vector when the magnitude is tiny.
		/// </summary>
		public Vector2 normalized => this * (1f / magnitude);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y;
	}

	public struct Touch { public Vector2 position; public int fingerId; }
	public static class Input { public static Touch[] touches; public static Vector3 mousePosition; }
	public static class Screen { public static int width = 800, height = 600; }

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
	}

	public class MonoBehaviour : Component { }

	/// <summary>
	/// Does nothing here; Unity adds the named component along with the component that carries the
	/// attribute.
	/// </summary>
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	public class GameObject
	{
		static int lastInstanceID;
		readonly int instanceID = ++lastInstanceID;
		public int GetInstanceID() => instanceID;
		internal readonly List<Component> components = new();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake");
			Call(component, "OnEnable");
			return component;
		}

		public void SendMessage(string methodName)
		{
			foreach (var component in components)
				Call(component, methodName);
		}

		static void Call(Component component, string methodName)
		{
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour { }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { public int pointerId; }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.Assertions { }

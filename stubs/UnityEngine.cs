// A plain stand-in for the Unity engine: only the members that the scripts and Program.cs call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so AddComponent here never adds the required component as Unity
		/// does.
		/// </summary>
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero => default;
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public record struct Quaternion(float x, float y, float z, float w)
	{
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		// v + w t + u x t, where u = (x, y, z) and t = 2 u x v
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public static class Mathf
	{
		public static float Min(float a, float b) => Math.Min(a, b);
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 seconds unless set, whereas Unity's deltaTime is read-only and measured
		/// each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Input
	{
		// Set by Program.cs (and tests): "Mouse 0", "Mouse Y", "Horizontal", "Jump"; a button is held when not 0.
		public static Dictionary<string, float> state = new Dictionary<string, float>();

		/// <summary>
		/// An axis name with no entry gives 0 here, whereas Unity throws an ArgumentException for
		/// an axis that is not set up.
		/// </summary>
		public static float GetAxis(string axisName) => state.GetValueOrDefault(axisName);
		public static bool GetButton(string buttonName) => GetAxis(buttonName) != 0;
		public static bool GetMouseButton(int button) => GetButton("Mouse " + button);
	}

	public static class Application
	{
		// The levels by build index, each building its objects; objects are those of the level loaded last.
		public static List<Func<GameObject[]>> levels = new List<Func<GameObject[]>>();
		public static GameObject[] objects = new GameObject[0];

		public static void LoadLevel(int index)
		{
			GameObject[] loaded = objects = levels[index]();
			foreach (GameObject gameObject in loaded)
				gameObject.SendMessage("Awake");
			foreach (GameObject gameObject in loaded)
				gameObject.SendMessage("Start");
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class GameObject
	{
		public Transform transform = new Transform();
		private List<MonoBehaviour> components = new List<MonoBehaviour>();

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public MonoBehaviour GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public static void print(object message) => Console.WriteLine(message);
		public MonoBehaviour GetComponent(Type type) => gameObject.GetComponent(type);
	}
}

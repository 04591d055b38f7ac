// Stand-in for the Unity engine, not Unity's code: objects, components and assets, written from what
// the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Copies original's object into the loaded scene and returns the copy's matching component.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)") { active = source.active };
			foreach (Component part in source.components.Skip(1))
			{
				Component copy = (Component)part.MemberwiseClone();
				copy.gameObject = clone;
				if (copy is MonoBehaviour behaviour)
					behaviour.started = false;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return original is Component component ? clone.components[source.components.IndexOf(component)] : clone;
		}

		/// <summary>Removes a game object from the scene after t seconds.</summary>
		public static void Destroy(Object obj, float t) { Host.Schedule(t, () => Host.objects.Remove((GameObject)obj)); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		/// <summary>A new object goes into the loaded scene, as the engine's do.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			Screen.constructing = true;
			T component;
			try { component = new T { gameObject = this }; }
			finally { Screen.constructing = false; }
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>This object's own components of that type; none while the object is inactive.</summary>
		public Component[] GetComponentsInChildren(Type type) =>
			active ? components.Where(type.IsInstanceOfType).ToArray() : new Component[0];

		/// <summary>The first active object of the loaded scene with that name, or null.</summary>
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.active && o.name == name);

		/// <summary>Calls the method of that name, taking value, on each component that has one.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				Host.Call(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;

		/// <summary>Turns about the object's own axes by Euler angles in degrees.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		/// <summary>Turns position and rotation about a world axis through point by angle degrees.</summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs routine to its first yield now, and the rest as the host's frames come.</summary>
		public void StartCoroutine(IEnumerator routine) { Host.Step(routine); }

		public void Invoke(string methodName, float time) { Host.Schedule(time, () => Host.Call(this, methodName, null)); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Each sound played goes to standard output; a disabled source plays nothing.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool enabled = true;

		public void Play()
		{
			if (enabled && clip != null)
				Console.WriteLine("Play " + clip.name);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (enabled && clip != null)
				Console.WriteLine("PlayOneShot " + clip.name + " " + volumeScale);
		}
	}

	/// <summary>A body of mass 1: a force changes its velocity over one step, and each physics step moves it.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force) { velocity = velocity + force * Time.deltaTime; }
	}

	public class MeshCollider : Component
	{
	}

	/// <summary>What the physics engine hands to OnCollisionEnter.</summary>
	public class Collision
	{
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
	}

	/// <summary>Only the width is kept: the scripts read no height.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; }
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
	}
}

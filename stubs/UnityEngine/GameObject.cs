// Stand-in for the Unity engine's GameObject and its built-in components: every object carries one
// of each, enabled and at rest. Nothing is drawn and nothing collides; the player's commands feed
// the triggers and clicks (see Player.cs).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		internal GameObject(string name)
		{
			this.name = name;
			// Every object carries one of each built-in component, so guiText, audio and the rest
			// never give null here; Unity gives null for a component the object lacks.
			foreach (Component c in new Component[] { new Transform(), new Renderer(), new Collider(), new Rigidbody(), new Camera(), new GUIText(), new GUITexture(), new TextMesh(), new ParticleEmitter(), new ParticleSystem(), new Animation(), new AudioSource() })
			{
				Add(c);
			}
		}

		internal void Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public static GameObject Find(string name)
		{
			return Player.objects.Find(o => o.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component
	{
		public GameObject gameObject;

		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Camera camera { get { return gameObject.camera; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Player.StartCoroutine(routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);

		// No parenting here, so the local position is the position.
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public float drag;
		public float angularDrag = 0.05f;
		private Vector3 force;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}

		public void AddForce(float x, float y, float z)
		{
			AddForce(new Vector3(x, y, z));
		}

		// One physics step of 0.02 s: no gravity and no collisions.
		internal void Step()
		{
			velocity = velocity + force / mass * 0.02f;
			position = position + velocity * 0.02f;
			force = Vector3.zero;
		}
	}

	public class Camera : Component
	{
		public Color backgroundColor = new Color(0.5f, 0.5f, 0.5f, 1);
	}

	public class GUIText : Component
	{
		public bool enabled = true;
		public string text = "";
	}

	public class GUITexture : Component
	{
		// True in the frame after a `tap` on this object.
		public bool HitTest(Vector3 screenPosition)
		{
			return Input.tapped == gameObject;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		internal bool playing;

		public void Play()
		{
			playing = true;
		}
	}

	public class Animation : Component
	{
		internal bool playing;

		public void Play()
		{
			playing = true;
		}
	}

	public class AudioSource : Component
	{
		internal int played;

		/// <summary>
		/// The clip is ignored and only the number of calls is counted, which the show command
		/// prints, while Unity plays the clip.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
			played++;
		}
	}

	public class AudioClip
	{
	}

	public class Material
	{
		public string name;
	}
}

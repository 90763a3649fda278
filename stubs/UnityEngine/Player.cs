// Stand-in for the Unity player: no scene file, no rendering, no collision physics. It reads typed
// commands (../shared/HOST.md) from a file or standard input that make the scene's objects, feed
// triggers, clicks, keys and GUI buttons, and run frames of the engine's loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static long frames;

		private class Routine
		{
			public IEnumerator steps;
			public double wake;
			public long frame;
		}

		public static void Main(string[] args)
		{
			using (TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In)
			{
				Run(input);
			}
		}

		public static void Run(TextReader input)
		{
			Application.quitting = false;
			string line;
			while (!Application.quitting && (line = input.ReadLine()) != null)
			{
				try
				{
					Command(line);
				}
				catch (Exception e)
				{
					Console.WriteLine("bad line \"" + line.Trim() + "\": " + e.Message);
				}
			}
		}

		private static void Command(string line)
		{
			line = line.Split('#')[0].Trim();
			string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
			{
				return;
			}
			switch (w[0])
			{
			case "scenes":
				Application.scenes = w.Skip(1).ToArray();
				Application.LoadLevel(0);
				LoadPending();
				break;
			case "load":
				int index;
				if (int.TryParse(w[1], out index))
				{
					Application.LoadLevel(index);
				}
				else
				{
					Application.LoadLevel(w[1]);
				}
				LoadPending();
				break;
			case "object":
				Type[] scripts = w.Skip(2).Where(s => !s.StartsWith("tag=")).Select(Script).ToArray();
				GameObject o = new GameObject(w[1]);
				foreach (string s in w.Skip(2).Where(s => s.StartsWith("tag=")))
				{
					o.tag = s.Substring(4);
				}
				foreach (Type t in scripts)
				{
					o.Add((Component)Activator.CreateInstance(t));
				}
				objects.Add(o);
				break;
			case "at":
				Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
				break;
			case "hide":
				GameObject h = Find(w[1]);
				h.renderer.enabled = false;
				h.collider.enabled = false;
				h.particleEmitter.emit = false;
				h.particleSystem.enableEmission = false;
				break;
			case "frame":
				int count = w.Length > 1 ? int.Parse(w[1]) : 1;
				for (int i = 0; i < count && !Application.quitting; i++)
				{
					Frame();
				}
				break;
			case "enter":
				GameObject a = Find(w[1]), b = Find(w[2]);
				if (a.collider.enabled && b.collider.enabled)
				{
					// Sent to both objects whenever both colliders are enabled; Unity calls
					// OnTriggerEnter only when one collider is a trigger and one of the two
					// objects has a Rigidbody.
					Send(a, "OnTriggerEnter", b.collider);
					Send(b, "OnTriggerEnter", a.collider);
				}
				break;
			case "click":
				GameObject c = Find(w[1]);
				if (c.collider.enabled)
				{
					Send(c, "OnMouseDown");
				}
				break;
			case "tap":
				Input.tapped = Find(w[1]);
				break;
			case "key":
				Input.keys.Add(w[1]);
				break;
			case "axis":
				Input.axes[w[1]] = Number(w[2]);
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(w[1]), Number(w[2]), Number(w[3]));
				break;
			case "button":
				GUI.pressed = line.Substring(w[0].Length).Trim();
				break;
			case "slider":
				GUI.slider = Number(w[1]);
				break;
			case "pref":
				if (w[2].Contains("."))
				{
					PlayerPrefs.SetFloat(w[1], Number(w[2]));
				}
				else
				{
					PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
				}
				break;
			case "show":
				Console.WriteLine(w.Length > 1 ? Show(Find(w[1])) : Show());
				break;
			default:
				throw new ArgumentException("no command " + w[0]);
			}
		}

		private static Type Script(string name)
		{
			Type t = typeof(Player).Assembly.GetType(name);
			if (t == null || !t.IsSubclassOf(typeof(MonoBehaviour)))
			{
				throw new ArgumentException("no script " + name);
			}
			return t;
		}

		private static GameObject Find(string name)
		{
			GameObject o = GameObject.Find(name);
			if (o == null)
			{
				throw new ArgumentException("no object " + name);
			}
			return o;
		}

		private static float Number(string s)
		{
			return float.Parse(s, CultureInfo.InvariantCulture);
		}

		// Start, FixedUpdate and the rigidbody step (not while paused), Update, coroutines, OnGUI,
		// then a LoadLevel asked for.
		private static void Frame()
		{
			MonoBehaviour[] all = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour s in all.Where(s => !s.started))
			{
				s.started = true;
				Send(s, "Start");
			}
			if (Time.timeScale != 0)
			{
				// FixedUpdate and the rigidbody step run exactly once per frame; Unity runs its
				// fixed step zero, one or several times a frame to keep pace with time.
				foreach (MonoBehaviour s in all)
				{
					Send(s, "FixedUpdate");
				}
				foreach (GameObject o in objects)
				{
					o.rigidbody.Step();
				}
			}
			foreach (MonoBehaviour s in all)
			{
				Send(s, "Update");
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame < frames && Time.now >= r.wake - 1e-6)
				{
					Resume(r);
				}
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour s in all)
			{
				Send(s, "OnGUI");
			}
			Input.keys.Clear();
			Input.tapped = null;
			GUI.pressed = null;
			GUI.slider = null;
			// Game time grows by a fixed 0.02 s per frame, scaled by timeScale, where Unity's
			// grows by the real length of each frame.
			Time.now += 0.02 * Time.timeScale;
			frames++;
			LoadPending();
		}

		private static void LoadPending()
		{
			if (Application.pending < 0)
			{
				return;
			}
			Application.loadedLevel = Application.pending;
			Application.pending = -1;
			// The old level's objects are dropped without the OnDisable or OnDestroy messages that
			// Unity sends when it unloads them; static fields keep their values, as they do in
			// Unity.
			objects.Clear();
			routines.Clear();
			Console.WriteLine("LoadLevel " + Application.loadedLevel + " " + Application.loadedLevelName);
		}

		internal static void StartCoroutine(IEnumerator steps)
		{
			Routine r = new Routine { steps = steps };
			routines.Add(r);
			Resume(r);
		}

		// Runs to the next yield: a WaitForSeconds resumes when Time.time has grown that much,
		// anything else in the next frame.
		private static void Resume(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext())
				{
					routines.Remove(r);
					return;
				}
			}
			catch (Exception e)
			{
				routines.Remove(r);
				Console.WriteLine(e.GetType().Name + " in a coroutine: " + e.Message);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.wake = Time.now + (wait == null ? 0 : wait.seconds);
			r.frame = frames;
		}

		private static void Send(GameObject o, string message, params object[] args)
		{
			foreach (MonoBehaviour s in o.components.OfType<MonoBehaviour>().ToArray())
			{
				Send(s, message, args);
			}
		}

		// Messages are found by name, public or private; an exception is printed and the frame goes on.
		private static void Send(MonoBehaviour s, string message, params object[] args)
		{
			MethodInfo m = s.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				return;
			}
			try
			{
				m.Invoke(s, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + " in " + s.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		private static string Show(GameObject o)
		{
			Rigidbody body = o.rigidbody;
			Color back = o.camera.backgroundColor;
			return o.name + " position " + o.transform.position + " rotation " + o.transform.rotation.eulerAngles
				+ " renderer " + OnOff(o.renderer.enabled) + " " + (o.renderer.material == null ? "none" : o.renderer.material.name)
				+ " collider " + OnOff(o.collider.enabled)
				+ " velocity " + body.velocity + " mass " + Vector3.Text(body.mass) + " drag " + Vector3.Text(body.drag) + " angularDrag " + Vector3.Text(body.angularDrag)
				+ " guiText " + OnOff(o.guiText.enabled) + " \"" + o.guiText.text + "\" textMesh \"" + o.GetComponent<TextMesh>().text + "\""
				+ " emit " + OnOff(o.particleEmitter.emit) + " particles " + (o.particleSystem.playing ? "playing" : "stopped") + " emission " + OnOff(o.particleSystem.enableEmission)
				+ " animation " + (o.animation.playing ? "playing" : "stopped") + " sounds " + o.audio.played
				+ " background " + new Vector3(back.r, back.g, back.b);
		}

		private static string Show()
		{
			return "level " + Application.loadedLevel + " " + Application.loadedLevelName + " time " + Vector3.Text(Time.time) + " timeScale " + Vector3.Text(Time.timeScale)
				+ " volume " + Vector3.Text(AudioListener.volume)
				+ " prefs {" + string.Join(", ", PlayerPrefs.values.Select(p => p.Key + " " + (p.Value is float ? Vector3.Text((float)p.Value) : p.Value))) + "}"
				+ " gui [" + string.Join(", ", GUI.drawn) + "]";
		}

		private static string OnOff(bool on)
		{
			return on ? "on" : "off";
		}
	}
}

// Stands in for Unity's player loop and the device's screen and touch: it loads the build's scenes, runs frames
// (Awake, Start, Update, coroutines, OnGUI) and takes the player's commands, one a line, printing what happened.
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
		public class Control
		{
			public int Number;
			public string Kind, Text, Style;
			internal int Nth;
			public override string ToString() { return Number + " " + Kind + " \"" + Text + "\" " + Style; }
		}

		public static TextWriter Out = Console.Out;
		public static readonly List<string> Errors = new List<string>();
		public static List<Control> Controls = new List<Control>();

		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Control> controls = new List<Control>();
		internal static Control target;
		internal static string typed;
		internal static Dictionary<string, int> seen = new Dictionary<string, int>();
		internal static int pendingLevel = -1;
		internal static float levelLoadTime;
		static List<MonoBehaviour> toAwake;
		static HashSet<KeyCode> keysNext = new HashSet<KeyCode>(), upNext = new HashSet<KeyCode>(), holdNext = new HashSet<KeyCode>();
		static Control nextTarget;
		static string nextTyped;

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }

		public static void Load(string name) { Load(SceneIndex(name)); }

		// The loaded scene's objects go, with their coroutines and the screen they drew.
		static void Unload()
		{
			foreach (GameObject o in objects) o.DestroyTree();
			objects = new List<GameObject>();
			coroutines.Clear();
			Controls = new List<Control>();
		}

		public static void Load(int index)
		{
			Unload();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			levelLoadTime = Time.time;
			Out.WriteLine("Scene " + index + " " + scenes[index].Key);
			toAwake = new List<MonoBehaviour>();
			scenes[index].Value();
			List<MonoBehaviour> built = toAwake;
			toAwake = null;
			foreach (MonoBehaviour m in built)
				if (m.gameObject.activeInHierarchy) Awake(m);
		}

		// A component added while a scene is built wakes when the builder is done, as after Unity's loading.
		internal static void Added(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null) return;
			m.awoken = m.started = false;
			if (toAwake != null) toAwake.Add(m);
			else if (m.gameObject.activeInHierarchy) Awake(m);
		}

		internal static void AwakeTree(GameObject o)
		{
			if (toAwake != null || !o.activeInHierarchy) return;
			foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList()) Awake(m);
			foreach (Transform child in o.transform.children.ToList()) AwakeTree(child.gameObject);
		}

		static void Awake(MonoBehaviour m)
		{
			if (m.awoken) return;
			m.awoken = true;
			Call(m, "Awake");
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static void Call(MonoBehaviour m, string message)
		{
			string key = m.GetType().FullName + "." + message;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return;
			try
			{
				object result = method.Invoke(m, null);
				if (result is IEnumerator) m.StartCoroutine((IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException;
				string line = "Exception in " + m.GetType().Name + "." + message + ": " + inner.GetType().Name + ": " + inner.Message
					+ " " + (inner.StackTrace ?? "").Split('\n').FirstOrDefault(l => l.Contains(":line"))?.Trim();
				Errors.Add(line);
				Out.WriteLine(line);
			}
		}

		static bool Live(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

		// Runs a coroutine on to its next yield; a WWW holds it until the request is done.
		internal static void Step(Coroutine c)
		{
			WWW www = c.waitingFor as WWW;
			if (www != null && !www.isDone) return;
			if (c.routine.MoveNext()) c.waitingFor = c.routine.Current;
			else c.routine = null;
		}

		public static void Frame()
		{
			Time.time += Time.step;
			Input.down = keysNext;
			Input.held = new HashSet<KeyCode>(keysNext.Union(holdNext));
			Input.up = new HashSet<KeyCode>(upNext.Except(Input.held));
			upNext = Input.held;
			keysNext = new HashSet<KeyCode>();
			holdNext = new HashSet<KeyCode>();
			target = nextTarget;
			typed = nextTyped;
			nextTarget = null;
			nextTyped = null;
			seen.Clear();

			List<MonoBehaviour> live = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour m in live)
				if (Live(m) && !m.started)
				{
					m.started = true;
					Call(m, "Start");
				}
			foreach (MonoBehaviour m in live)
				if (Live(m)) Call(m, "Update");
			foreach (Coroutine c in coroutines.ToList())
				if (!c.owner.destroyed) Step(c);
			coroutines.RemoveAll(c => c.routine == null || c.owner.destroyed);
			controls = new List<Control>();
			GUI.matrix = Matrix4x4.identity;
			foreach (MonoBehaviour m in live)
				if (Live(m)) Call(m, "OnGUI");
			Controls = controls;
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level);
			}
		}

		public static void Frames(int n)
		{
			for (int i = 0; i < n; i++) Frame();
		}

		// One command of the player; false once the player quits.
		public static bool Do(string command)
		{
			string[] p = command.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0) return true;
			switch (p[0])
			{
				case "show":
					foreach (Control c in Controls) Out.WriteLine(c);
					// The uGUI overlay: its buttons (for press) and texts on active objects.
					foreach (GameObject g in objects.Where(g => !g.destroyed && g.activeInHierarchy))
						foreach (Component c in g.components)
							if (c is UI.Button) Out.WriteLine("press " + g.name);
							else if (c is UI.Text && ((UI.Text)c).text != "") Out.WriteLine("Text " + g.name + " \"" + ((UI.Text)c).text + "\"");
					break;
				case "click":
				case "type":
					nextTarget = Controls.ElementAtOrDefault(int.Parse(p[1]) - 1);
					if (p[0] == "type") nextTyped = p.Length > 2 ? p[2] : "";
					Frame();
					break;
				case "key":
					keysNext.Add((KeyCode)Enum.Parse(typeof(KeyCode), p[1], true));
					Frames(2);
					break;
				case "drag":
					// A finger put down at (X1,Y1), slid to (X2,Y2) over a third of a second and lifted (screen points
					// from the top left, as GUI rects; Input.mousePosition counts y from the bottom, as Unity's).
					float[] d = p.Skip(1).SelectMany(a => a.Split(' ')).Select(a => float.Parse(a, CultureInfo.InvariantCulture)).ToArray();
					for (int i = 0; i <= 10; i++)
					{
						Input.mousePosition = new Vector3(d[0] + (d[2] - d[0]) * i / 10f, Screen.height - (d[1] + (d[3] - d[1]) * i / 10f), 0);
						(i == 0 ? keysNext : holdNext).Add(KeyCode.Mouse0);
						Frame();
					}
					Frame();
					break;
				case "press":
					GameObject o = GameObject.Find(command.Trim().Substring(6));
					UI.Button button = o == null ? null : o.GetComponent<UI.Button>();
					if (button == null) Out.WriteLine("No button " + command.Trim().Substring(6));
					else button.onClick.Invoke();
					Frame();
					break;
				case "wait":
					// Frames take no real time here, but a request in flight does: each frame gives it up to 10 ms to finish.
					for (int n = (int)Math.Round(float.Parse(p[1], CultureInfo.InvariantCulture) / Time.step); n > 0; n--)
					{
						foreach (WWW www in coroutines.Select(c => c.waitingFor).OfType<WWW>()) www.task.Wait(10);
						Frame();
					}
					break;
				case "prefs":
					foreach (string line in PlayerPrefs.Lines()) Out.WriteLine(line);
					break;
				case "quit":
					PlayerPrefs.Save();
					return false;
				default:
					Out.WriteLine("Commands: show, click N, type N TEXT, key NAME, drag X1 Y1 X2 Y2, press OBJECT, wait SECONDS, prefs, quit");
					break;
			}
			return true;
		}

		public static void Run(TextReader input)
		{
			// The device starts: frames run until the first screen is drawn (a scene loaded on the way clears the
			// screen), and one more, as a first OnGUI may draw a one-off screen (Menu's StartGUI).
			for (int n = 0; n < 30 && Controls.Count == 0; n++) Frame();
			Frame();
			string line;
			while ((line = input.ReadLine()) != null)
				if (!Do(line)) return;
			Do("quit");
		}

		// For tests: a fresh device with the PlayerPrefs found in Application.persistentDataPath.
		public static void Reset()
		{
			Unload();
			scenes.Clear();
			Errors.Clear();
			pendingLevel = -1;
			nextTarget = null;
			nextTyped = null;
			keysNext.Clear();
			upNext.Clear();
			holdNext.Clear();
			Input.down.Clear(); Input.held.Clear(); Input.up.Clear();
			Input.mousePosition = new Vector3();
			Time.time = 0;
			GUI.backgroundColor = new Color(1, 1, 1, 1);
			PlayerPrefs.Load();
		}
	}
}

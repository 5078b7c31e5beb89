// Stand-in for the Unity engine's frame loop. The host sets build, its scene builder, and runs
// the frames; one frame is 0.02 s.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Loop {
		public const float step = 0.02f;
		public static int frames;
		public static double time;
		public static Action<string> build;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pending;
		internal static readonly List<GameObject> destroying = new List<GameObject>();
		internal static readonly List<(MonoBehaviour mb, string method, double at, float rate)> invokes = new List<(MonoBehaviour, string, double, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static bool Live(Component c) => c.gameObject.active && !c.gameObject.dying;

		// Start, FixedUpdate (not while paused), Update, due invokes, destroys, then a scene change.
		public static void Frame() {
			var scripts = objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var m in scripts.Where(m => !m.started).ToList()) {
				if (!Live(m)) continue;
				m.started = true;
				Send(m, "Start");
			}
			if (Time.timeScale > 0) foreach (var m in scripts) if (Live(m)) Send(m, "FixedUpdate");
			foreach (var m in scripts) if (Live(m)) Send(m, "Update");
			frames++;
			time += step * Time.timeScale;
			foreach (var i in invokes.Where(i => i.at <= time + 1e-6).ToList()) {
				invokes.Remove(i);
				if (i.rate > 0) invokes.Add((i.mb, i.method, i.at + i.rate, i.rate));
				if (!i.mb.gameObject.dying) Send(i.mb, i.method);
			}
			while (destroying.Count > 0) {
				var dead = destroying.ToArray();
				destroying.Clear();
				foreach (var o in dead) Kill(o);
			}
			Input.down.Clear();
			if (pending != null) Load(pending);
		}

		// Destroys every object and has the host lay out the scene.
		public static void Load(string name) {
			pending = null;
			foreach (var o in objects.ToArray()) Kill(o);
			invokes.Clear();
			Application.loadedLevelName = name;
			build(name);
		}

		static void Kill(GameObject o) {
			if (o.destroyed) return;
			if (o.active) o.SendMessage("OnDisable");
			o.SendMessage("OnDestroy");
			o.destroyed = true;
			objects.Remove(o);
			invokes.RemoveAll(i => ReferenceEquals(i.mb.gameObject, o));
		}

		// Calls a script's method by name; an exception is printed and the frame goes on.
		internal static void Send(Component c, string method, object arg = null) {
			if (!(c is MonoBehaviour)) return;
			var t = c.GetType();
			if (!methods.TryGetValue((t, method), out var f))
				methods[(t, method)] = f = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f == null) return;
			try {
				f.Invoke(c, f.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static Type Type(string name) =>
			AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).First(t => t != null);
	}
}

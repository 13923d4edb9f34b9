// Stand-in for the Unity engine's player loop (not Unity): the scenes that the host registers, the
// loaded scene's objects, and one frame at a time: Start, Update, coroutines, then Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Scene builders by name, for Application.LoadLevel.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// <summary>The loaded scene's root objects; an object taken out of it (a prefab) is not run.</summary>
		public static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Object> doomed = new List<Object>();
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator it;
			public int frame;
			public float until;
		}

		/// <summary>Every object of the loaded scene, parents before their children.</summary>
		public static IEnumerable<GameObject> All()
		{
			return roots.ToList().SelectMany(Tree);
		}

		public static IEnumerable<GameObject> Tree(GameObject go)
		{
			return new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));
		}

		public static void Frame(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> live = All().SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in live)
				if (!b.started && Runs(b)) {
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (b.started && Runs(b))
					Call(b, "Update");
			foreach (Routine r in routines.ToList())
				if (r.frame < frame && routines.Contains(r) && Ready(r))
					Step(r);
			foreach (Object o in doomed.ToList())
				Remove(o);
			doomed.Clear();
		}

		static bool Runs(MonoBehaviour b)
		{
			return b.enabled && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;
		}

		/// <summary>A script's own method of that name, public or not.</summary>
		internal static MethodInfo Method(MonoBehaviour b, string method)
		{
			return b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		internal static void Call(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = Method(b, method);
			try {
				if (m != null && m.GetParameters().Length == args.Length)
					m.Invoke(b, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator it)
		{
			Routine r = new Routine { owner = owner, it = it };
			routines.Add(r);
			Step(r);
		}

		static bool Ready(Routine r)
		{
			WWW www = r.it.Current as WWW;
			if (www == null)
				return Time.time >= r.until;
			www.Wait();
			return true;
		}

		static void Step(Routine r)
		{
			bool more = false;
			try {
				more = r.it.MoveNext();
			} catch (Exception e) {
				Console.WriteLine(e);
			}
			if (!more) {
				routines.Remove(r);
				return;
			}
			r.frame = frame;
			WaitForSeconds wait = r.it.Current as WaitForSeconds;
			r.until = wait != null ? Time.time + wait.seconds : 0;
		}

		static void Remove(Object o)
		{
			Component c = o as Component;
			GameObject go = o as GameObject;
			if (c != null)
				c.gameObject.components.Remove(c);
			else if (go != null && !go.destroyed) {
				foreach (GameObject d in Tree(go))
					d.destroyed = true;
				go.transform.parent = null;
				roots.Remove(go);
			}
			routines.RemoveAll(r => r.owner.gameObject.destroyed || !r.owner.gameObject.components.Contains(r.owner));
		}

		internal static void Load(Action build)
		{
			foreach (GameObject go in All())
				go.destroyed = true;
			roots.Clear();
			routines.Clear();
			doomed.Clear();
			build();
		}
	}
}

// The engine's own loop (not a Unity type): runs frames on a virtual clock, finds objects by name path, dumps
// trees, and resets everything; used by the host and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		const double Epsilon = 1e-5;

		// Root GameObjects of the scene (no parent), in creation order.
		public static List<GameObject> Roots
		{
			get
			{
				List<GameObject> roots = new List<GameObject>();
				foreach (GameObject go in all)
				{
					if (go.transform.parent == null && go.inScene)
					{
						roots.Add(go);
					}
				}
				return roots;
			}
		}

		// Advances the clock by seconds; Start()s due, Update(), coroutines, LateUpdate(), then pending Destroy()s.
		public static void RunFrame(float seconds)
		{
			Time.now += seconds;
			Time.delta = seconds;
			Time.frames++;
			List<MonoBehaviour> scripts = LiveScripts();
			foreach (MonoBehaviour mb in scripts)
			{
				if (mb.live && !mb.started && !mb.m_Destroyed)
				{
					mb.started = true;
					IEnumerator routine = CallMessage(mb, "Start") as IEnumerator;
					if (routine != null)
					{
						StartCoroutine(mb, routine, null);
					}
				}
			}
			foreach (MonoBehaviour mb in scripts)
			{
				if (mb.live && mb.started && !mb.m_Destroyed)
				{
					CallMessage(mb, "Update");
				}
			}
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || co.owner.m_Destroyed)
				{
					co.done = true;
					coroutines.Remove(co);
				}
				else if (Ready(co))
				{
					Step(co);
				}
			}
			foreach (MonoBehaviour mb in scripts)
			{
				if (mb.live && mb.started && !mb.m_Destroyed)
				{
					CallMessage(mb, "LateUpdate");
				}
			}
			ApplyDestroys();
		}

		public static void RunFrames(int n, float seconds = 1f / 30)
		{
			for (int i = 0; i < n; i++)
			{
				RunFrame(seconds);
			}
		}

		// Destroys every object (without calling their scripts), clears the clock, coroutines, PlayerPrefs and
		// the loaded prefab placeholders, and reseeds Random with 0.
		public static void Reset()
		{
			foreach (GameObject go in all)
			{
				go.m_Destroyed = true;
				foreach (Component c in go.components)
				{
					c.m_Destroyed = true;
				}
			}
			all.Clear();
			pendingDestroy.Clear();
			coroutines.Clear();
			Resources.prefabs.Clear();
			Time.now = 0;
			Time.delta = 0;
			Time.frames = 0;
			PlayerPrefs.DeleteAll();
			Random.seed = 0;
		}

		// A GameObject by name path "Root/Child/Grandchild": the longest root name that starts the path (a
		// root's name may itself hold '/', e.g. "Market/MarketWin"), then children by name.
		public static GameObject FindPath(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return null;
			}
			path = path.TrimStart('/');
			GameObject best = null;
			foreach (GameObject root in Roots)
			{
				string n = root.name;
				if ((path == n || path.StartsWith(n + "/", StringComparison.Ordinal)) && (best == null || n.Length > best.name.Length))
				{
					best = root;
				}
			}
			if (best == null || best.name.Length == path.Length)
			{
				return best;
			}
			Transform t = best.transform.Find(path.Substring(best.name.Length + 1));
			return t == null ? null : t.gameObject;
		}

		// The object's tree, one line an object: name, "(inactive)" when not activeSelf, and the widget state.
		public static string Dump(GameObject go)
		{
			StringBuilder sb = new StringBuilder();
			Dump(go, 0, sb);
			return sb.ToString();
		}

		static void Dump(GameObject go, int depth, StringBuilder sb)
		{
			sb.Append(' ', depth * 2).Append(go.name);
			if (!go.activeSelf)
			{
				sb.Append(" (inactive)");
			}
			foreach (Component c in go.components)
			{
				if (c is UILabel)
				{
					sb.Append(" label=\"").Append(((UILabel)c).text).Append('"');
				}
				else if (c is UISprite)
				{
					sb.Append(" sprite=").Append(((UISprite)c).spriteName);
				}
				else if (c is UICheckbox)
				{
					sb.Append(" checked=").Append(((UICheckbox)c).isChecked);
				}
				else if (c is UISlider)
				{
					sb.Append(" slider=").Append(((UISlider)c).sliderValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}
				else if (c is UIInput)
				{
					sb.Append(" input=\"").Append(((UIInput)c).text).Append('"');
				}
			}
			sb.Append('\n');
			foreach (Transform child in go.transform)
			{
				Dump(child.gameObject, depth + 1, sb);
			}
		}

		static List<MonoBehaviour> LiveScripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in all.ToArray())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in go.components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if ((object)mb != null && mb.live)
					{
						list.Add(mb);
					}
				}
			}
			return list;
		}

		// ---- scripts' messages, found by name (public or not, in base classes too) as Unity does ----

		static readonly Dictionary<string, MethodInfo> messageCache = new Dictionary<string, MethodInfo>();

		internal static object CallMessage(MonoBehaviour mb, string methodName)
		{
			string key = mb.GetType().AssemblyQualifiedName + ":" + methodName;
			MethodInfo method;
			if (!messageCache.TryGetValue(key, out method))
			{
				method = FindMethod(mb.GetType(), methodName, null, false);
				messageCache[key] = method;
			}
			return method == null ? null : Call(mb, method, null);
		}

		// With a value: a one-parameter method that can take it, else a parameterless one. Without: parameterless.
		internal static MethodInfo FindMethod(Type type, string methodName, object value, bool hasValue)
		{
			MethodInfo none = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != methodName || m.ContainsGenericParameters)
					{
						continue;
					}
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0 && none == null)
					{
						none = m;
					}
					else if (hasValue && ps.Length == 1 && (value == null || ps[0].ParameterType.IsInstanceOfType(value)))
					{
						return m;
					}
				}
			}
			return none;
		}

		// Calls a script method; an exception is logged and the frame goes on, as in Unity.
		internal static object Call(MonoBehaviour target, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.routine = routine;
			co.methodName = methodName;
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (ReferenceEquals(co.owner, owner) && (methodName == null || co.methodName == methodName))
				{
					co.done = true;
					coroutines.Remove(co);
				}
			}
		}

		// Runs the routine to its next yield: null (or anything else) waits a frame, WaitForSeconds waits on
		// the clock, a Coroutine waits for that one to end.
		static void Step(Coroutine co)
		{
			bool more;
			try
			{
				more = co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				more = false;
			}
			if (!more)
			{
				co.done = true;
				coroutines.Remove(co);
				return;
			}
			co.waitFor = co.routine.Current;
			co.yieldFrame = Time.frames;
			WaitForSeconds wait = co.waitFor as WaitForSeconds;
			co.resumeAt = wait == null ? 0 : Time.now + wait.seconds;
		}

		static bool Ready(Coroutine co)
		{
			if (Time.frames <= co.yieldFrame || co.done)
			{
				return false;
			}
			if (co.waitFor is WaitForSeconds)
			{
				return Time.now + Epsilon >= co.resumeAt;
			}
			Coroutine inner = co.waitFor as Coroutine;
			return inner == null || inner.done;
		}

		// ---- destruction at the end of the frame ----

		internal static void QueueDestroy(Object obj)
		{
			if (!pendingDestroy.Contains(obj))
			{
				pendingDestroy.Add(obj);
			}
		}

		static void ApplyDestroys()
		{
			while (pendingDestroy.Count > 0)
			{
				Object obj = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				DestroyNow(obj);
			}
		}

		static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			if ((object)go != null)
			{
				go.dying = true;
				go.RefreshActive();
				List<GameObject> tree = new List<GameObject>();
				Collect(go, tree);
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.components.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if ((object)mb != null && mb.awoken)
						{
							CallMessage(mb, "OnDestroy");
						}
					}
				}
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.components)
					{
						c.m_Destroyed = true;
						MonoBehaviour mb = c as MonoBehaviour;
						if ((object)mb != null)
						{
							StopCoroutines(mb, null);
						}
					}
					g.m_Destroyed = true;
					all.Remove(g);
				}
				Transform parent = go.transform.m_Parent;
				if (parent != null)
				{
					parent.children.Remove(go.transform);
					go.transform.m_Parent = null;
				}
				return;
			}
			Component comp = obj as Component;
			if ((object)comp != null)
			{
				if (comp is Transform)
				{
					Debug.LogError("Can't destroy Transform component of '" + comp.name + "'.");
					return;
				}
				MonoBehaviour mb = comp as MonoBehaviour;
				if ((object)mb != null)
				{
					if (mb.live)
					{
						mb.live = false;
						CallMessage(mb, "OnDisable");
					}
					if (mb.awoken)
					{
						CallMessage(mb, "OnDestroy");
					}
					StopCoroutines(mb, null);
				}
				comp.gameObject.components.Remove(comp);
			}
			obj.m_Destroyed = true;
		}

		static void Collect(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform child in go.transform.children)
			{
				Collect(child.gameObject, into);
			}
		}
	}
}

// Stand-in of UnityEngine.GameObject: a named object with a Transform, components and an active flag.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform m_Transform;
		bool m_ActiveSelf = true;
		bool m_ActiveInHierarchy;
		internal bool asset;        // a Resources template (or a copy being built): a root outside the scene
		internal bool placeholder;  // stands for a prefab that is not written: missing parts are made on demand
		internal bool dying;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			m_Transform = new Transform();
			Attach(m_Transform);
			Engine.all.Add(this);
			RefreshActive();
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Transform transform
		{
			get { return m_Transform; }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public bool activeSelf
		{
			get { return m_ActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get { return m_ActiveInHierarchy; }
		}

		internal bool inScene
		{
			get
			{
				Transform t = m_Transform;
				while (t.m_Parent != null)
				{
					t = t.m_Parent;
				}
				return !t.gameObject.asset && !m_Destroyed;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf != value)
			{
				m_ActiveSelf = value;
				RefreshActive();
			}
		}

		// Recomputes activeInHierarchy and runs Awake/OnEnable or OnDisable where it changed.
		internal void RefreshActive()
		{
			Transform parent = m_Transform.m_Parent;
			bool active = !dying && !m_Destroyed && m_ActiveSelf
				&& (parent == null ? !asset : parent.gameObject.m_ActiveInHierarchy);
			if (active == m_ActiveInHierarchy)
			{
				return;
			}
			m_ActiveInHierarchy = active;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb != null)
				{
					if (active)
					{
						mb.Activate();
					}
					else
					{
						mb.Deactivate();
					}
				}
			}
			foreach (Transform child in m_Transform.children.ToArray())
			{
				child.gameObject.RefreshActive();
			}
		}

		internal void Attach(Component c)
		{
			c.m_GameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			if (placeholder)
			{
				Resources.FillFields(c);
			}
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null && m_ActiveInHierarchy)
			{
				mb.Activate();
			}
			return c;
		}

		internal Component FindComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (!c.m_Destroyed && type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		// null when absent; a placeholder adds the missing component instead.
		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			Component c = FindComponent(type);
			if ((object)c == null && placeholder && !type.IsAbstract)
			{
				c = AddComponent(type);
			}
			return c;
		}

		// Depth first over this object and its children, active objects only (as Unity).
		public T GetComponentInChildren<T>() where T : Component
		{
			T found = FindInChildren<T>(this);
			if ((object)found == null && placeholder && !typeof(T).IsAbstract)
			{
				found = AddComponent<T>();
			}
			return found;
		}

		static T FindInChildren<T>(GameObject go) where T : Component
		{
			if (!go.m_ActiveInHierarchy)
			{
				return null;
			}
			T c = (T)go.FindComponent(typeof(T));
			if ((object)c != null)
			{
				return c;
			}
			foreach (Transform child in go.m_Transform.children)
			{
				c = FindInChildren<T>(child.gameObject);
				if ((object)c != null)
				{
					return c;
				}
			}
			return null;
		}

		// Every component of type T in this object and all its children, inactive ones included.
		internal void CollectInChildren<T>(List<T> into) where T : Component
		{
			foreach (Component c in components)
			{
				if (!c.m_Destroyed && c is T)
				{
					into.Add((T)c);
				}
			}
			foreach (Transform child in m_Transform.children)
			{
				child.gameObject.CollectInChildren(into);
			}
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, false, true);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, true, true);
		}

		// Calls the method (public or not) on every MonoBehaviour of this object; with a value, a one-parameter
		// method takes it, else a parameterless one is called.
		internal void SendMessage(string methodName, object value, bool hasValue, bool requireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb == null || mb.m_Destroyed)
				{
					continue;
				}
				MethodInfo method = Engine.FindMethod(mb.GetType(), methodName, value, hasValue);
				if (method != null)
				{
					received = true;
					Engine.Call(mb, method, method.GetParameters().Length == 1 ? new object[] { value } : null);
				}
			}
			if (!received && requireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
			}
		}

		// The object at that name path (see Engine.FindPath) if it is active, else any active object of that name.
		public static GameObject Find(string name)
		{
			GameObject go = Engine.FindPath(name);
			if (go != null && go.m_ActiveInHierarchy)
			{
				return go;
			}
			foreach (GameObject other in Engine.all.ToArray())
			{
				if (other.name == name && other.m_ActiveInHierarchy)
				{
					return other;
				}
			}
			return null;
		}

		// Instantiate: copies the tree, the components and their serialized fields (public ones of game
		// scripts, all plain ones of engine/NGUI/tk2d types); object references inside the tree go to the copy.
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(original, null, map);
			root.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				Component from = pair.Key as Component;
				if ((object)from != null && !(from is Transform))
				{
					CopyFields(from, (Component)pair.Value, map);
				}
			}
			root.asset = false;
			root.RefreshActive();
			return root;
		}

		static GameObject CopyTree(GameObject from, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject to = new GameObject(from.name, true);
			to.placeholder = from.placeholder;
			to.m_ActiveSelf = from.m_ActiveSelf;
			map[from] = to;
			map[from.m_Transform] = to.m_Transform;
			if (parent != null)
			{
				to.m_Transform.SetParent(parent, false);
				to.asset = false;
			}
			to.m_Transform.localPosition = from.m_Transform.localPosition;
			to.m_Transform.localScale = from.m_Transform.localScale;
			foreach (Component c in from.components)
			{
				if (!(c is Transform) && !c.m_Destroyed)
				{
					Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
					to.Attach(copy);
					map[c] = copy;
				}
			}
			foreach (Transform child in from.m_Transform.children)
			{
				CopyTree(child.gameObject, to.m_Transform, map);
			}
			return to;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			Behaviour behaviour = from as Behaviour;
			if ((object)behaviour != null)
			{
				((Behaviour)to).m_Enabled = behaviour.m_Enabled;
			}
			Assembly engine = typeof(Object).Assembly;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || (!f.IsPublic && t.Assembly != engine))
					{
						continue;
					}
					Type ft = f.FieldType;
					object value = f.GetValue(from);
					if (typeof(Object).IsAssignableFrom(ft))
					{
						Object mapped;
						if (value != null && map.TryGetValue((Object)value, out mapped))
						{
							value = mapped;
						}
					}
					else if (!ft.IsPrimitive && !ft.IsEnum && ft != typeof(string) && ft != typeof(Vector3))
					{
						continue;
					}
					f.SetValue(to, value);
				}
			}
		}
	}
}

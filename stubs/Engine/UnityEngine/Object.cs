// Stand-in of UnityEngine.Object: base of all engine objects; a destroyed one compares equal to null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string m_Name;
		internal bool m_Destroyed;

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		// Takes effect at the end of the current frame (Engine.RunFrame).
		public static void Destroy(Object obj)
		{
			if ((object)obj != null && !obj.m_Destroyed)
			{
				Engine.QueueDestroy(obj);
			}
		}

		// There is only one scene and it is never unloaded, so there is nothing to keep.
		public static void DontDestroyOnLoad(Object target)
		{
		}

		// The first component (or GameObject) of that type on an active scene object.
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.all.ToArray())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				if (type.IsInstanceOfType(go))
				{
					return go;
				}
				Component c = go.FindComponent(type);
				if ((object)c != null)
				{
					return c;
				}
			}
			return null;
		}

		// A copy as a new scene root named "<name>(Clone)"; references inside the copied tree point at the copy.
		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			if ((object)go != null)
			{
				return GameObject.Clone(go);
			}
			Component comp = original as Component;
			if ((object)comp != null)
			{
				int index = comp.gameObject.components.IndexOf(comp);
				return GameObject.Clone(comp.gameObject).components[index];
			}
			return (object)original == null ? null : (Object)original.MemberwiseClone();
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.m_Destroyed;
			bool bNull = (object)b == null || b.m_Destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name;
		}
	}
}

// Stand-in of UnityEngine.Transform: position and scale (no rotation) in a parent/children tree.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 m_LocalPosition;
		Vector3 m_LocalScale = Vector3.one;

		internal Transform()
		{
		}

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Vector3 position
		{
			get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
			set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		/// <summary>
		/// Internal here, where Unity's lossyScale is public.
		/// </summary>
		internal Vector3 lossyScale
		{
			get { return m_Parent == null ? m_LocalScale : Mul(m_Parent.lossyScale, m_LocalScale); }
		}

		Vector3 TransformPoint(Vector3 local)
		{
			return position + Mul(lossyScale, local);
		}

		Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 s = lossyScale;
			Vector3 d = world - position;
			return new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
		}

		static Vector3 Mul(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		static float Div(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		// Setting the parent keeps the world position and scale, as Unity does.
		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		/// <summary>
		/// Internal in this stub, while Unity's SetParent(Transform, bool) is public.
		/// </summary>
		internal void SetParent(Transform newParent, bool keepWorld)
		{
			for (Transform t = newParent; t != null; t = t.m_Parent)
			{
				if (ReferenceEquals(t, this))
				{
					return;
				}
			}
			Vector3 worldPosition = position;
			Vector3 worldScale = lossyScale;
			if (m_Parent != null)
			{
				m_Parent.children.Remove(this);
			}
			m_Parent = newParent;
			if (newParent != null)
			{
				newParent.children.Add(this);
			}
			if (keepWorld)
			{
				position = worldPosition;
				Vector3 ps = newParent == null ? Vector3.one : newParent.lossyScale;
				m_LocalScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
			}
			gameObject.RefreshActive();
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}

		// A child by name, or a path "a/b/c"; inactive children count. A placeholder makes the child it lacks.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = t.FindDirect(part);
				if (next == null && t.gameObject.placeholder)
				{
					next = t.AddPlaceholderChild(part);
				}
				if (next == null)
				{
					return null;
				}
				t = next;
			}
			return t;
		}

		internal Transform FindDirect(string name)
		{
			foreach (Transform child in children)
			{
				if (child.gameObject.name == name && !child.gameObject.m_Destroyed)
				{
					return child;
				}
			}
			return null;
		}

		internal Transform AddPlaceholderChild(string name)
		{
			GameObject child = new GameObject(name);
			child.placeholder = true;
			child.transform.SetParent(this, false);
			return child.transform;
		}
	}
}

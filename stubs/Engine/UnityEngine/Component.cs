// Stand-in of UnityEngine.Component: a part attached to a GameObject.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Forwards members to the owning GameObject; once destroyed, gameObject still returns it,
	/// where Unity throws.
	/// </summary>
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject
		{
			get { return m_GameObject; }
		}

		public Transform transform
		{
			get { return m_GameObject.transform; }
		}

		public Collider collider
		{
			get { return m_GameObject.collider; }
		}

		public override string name
		{
			get { return m_GameObject.name; }
			set { m_GameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return m_GameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return m_GameObject.GetComponentInChildren<T>();
		}

		public void SendMessage(string methodName)
		{
			m_GameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			m_GameObject.SendMessage(methodName, value);
		}
	}
}

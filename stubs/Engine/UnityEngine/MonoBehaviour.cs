// Stand-in of UnityEngine.MonoBehaviour: script lifecycle (Awake, OnEnable, Start, Update, OnDisable, OnDestroy,
// called by reflection as Unity does) and coroutines on the virtual clock.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool live;      // OnEnable called and OnDisable not yet
		internal bool started;

		// The object became active in the hierarchy (or the component was added to an active object).
		internal void Activate()
		{
			if (m_Destroyed || !gameObject.activeInHierarchy)
			{
				return;
			}
			if (!awoken)
			{
				awoken = true;
				Engine.CallMessage(this, "Awake");
			}
			if (m_Enabled && !live && gameObject.activeInHierarchy)
			{
				live = true;
				Engine.CallMessage(this, "OnEnable");
			}
		}

		// The object became inactive: OnDisable, and its coroutines stop.
		internal void Deactivate()
		{
			if (live)
			{
				live = false;
				Engine.CallMessage(this, "OnDisable");
			}
			Engine.StopCoroutines(this, null);
		}

		internal override void EnabledChanged()
		{
			if (m_Enabled && awoken && !live && gameObject.activeInHierarchy)
			{
				live = true;
				Engine.CallMessage(this, "OnEnable");
			}
			else if (!m_Enabled && live)
			{
				live = false;
				Engine.CallMessage(this, "OnDisable");
			}
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null, false);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			return StartCoroutine(methodName, value, true);
		}

		Coroutine StartCoroutine(string methodName, object value, bool hasValue)
		{
			MethodInfo method = Engine.FindMethod(GetType(), methodName, value, hasValue);
			if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			IEnumerator routine = (IEnumerator)Engine.Call(this, method, method.GetParameters().Length == 1 ? new object[] { value } : null);
			return routine == null ? null : Engine.StartCoroutine(this, routine, methodName);
		}

		// Stops every coroutine of this behaviour started by that method name.
		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutines(this, methodName);
		}
	}
}

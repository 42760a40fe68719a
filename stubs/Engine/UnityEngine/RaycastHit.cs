// Stand-in of UnityEngine.RaycastHit (never filled: Physics.Raycast hits nothing).
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider
		{
			get { return null; }
		}
	}
}

// Stand-in of UnityEngine.Camera: no screen; points map to themselves.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(position, new Vector3(0f, 0f, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}
}

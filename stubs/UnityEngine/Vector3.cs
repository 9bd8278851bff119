// Stands in for the Unity engine's Vector3.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;


		public Vector3( float x, float y )
		{
			this.x = x;
			this.y = y;
			z = 0f;
		}
	}
}

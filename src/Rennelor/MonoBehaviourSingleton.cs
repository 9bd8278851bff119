/*
 * Gives each subclass T one shared instance, made with new T() on the first read of Instance.
 */
using UnityEngine;

namespace Rennelor
{
	public class MonoBehaviourSingleton< T > : MonoBehaviour where T : MonoBehaviourSingleton< T >, new()
	{
		static T instance;


		public static T Instance
		{
			get
			{
				if ( instance == null )
				{
					instance = new T();
				}

				return instance;
			}
		}
	}
}

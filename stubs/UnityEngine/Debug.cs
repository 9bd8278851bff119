// Stands in for the Unity engine's Debug: the log goes to the console.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log( object message )
		{
			System.Console.WriteLine( message );
		}


		public static void LogFormat( string format, params object[] args )
		{
			System.Console.WriteLine( format, args );
		}


		public static void LogErrorFormat( string format, params object[] args )
		{
			System.Console.Error.WriteLine( format, args );
		}
	}
}

namespace Rennelor
{
	public static class Config
	{
		/// <summary>
		/// Set in builds for internal testers, whose store purchases use the sandbox products.
		/// </summary>
		public static bool InternalIAP = false;
	}
}

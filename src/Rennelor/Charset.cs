/*
 * An enumeration with a single value, Default.
 */
namespace Rennelor
{
	public enum Charset
	{
		Default
	}
}

/*
 * A nested content record that declares no fields, so Fill leaves it empty.
 */
using Rennelor.Tools;

namespace CMS
{
	public class UpgradeTypeSettings : CMSDataCollection
	{
	}
}

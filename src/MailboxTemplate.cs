/*
 * Entries of mailbox_templates; no member is filled beyond the id.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "mailbox_templates" )]
	public class MailboxTemplate : CMSDataGroup
	{
	}
}

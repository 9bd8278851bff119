/*
 * Mailbox settings: referenced templates for energy-request and energy-given messages, both
 * defaulting to null, plus message expiry in days and a cap on displayed messages.
 * MailboxTemplateData maps string keys to templates.
 */
using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;

namespace CMS {
	[CMSKey("mailbox_settings")]
	public class MailboxSettings : CMSDataGroup {
		[CMSReference, CMSField("energy_request_template"), CMSDefault(null)]
		public MailboxTemplate EnergyRequestTemplate { get; private set; }

		[CMSReference, CMSField("energy_given_template"), CMSDefault(null)]
		public MailboxTemplate EnergyGivenTemplate { get; private set; }

		[CMSField("message_expiry_days")]
		public int MessageExpiryDays { get; private set; }
		
		[CMSField("max_messages_to_display")]
		public int MaxMessageToDisplay { get; private set; }
	}

	public class MailboxTemplateData : Dictionary<string, MailboxTemplate> {}
}

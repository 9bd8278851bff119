/*
 * Describes each selectable language with identifiers for language, locale and culture, and a
 * character set that falls back to Charset.Default. The locale settings group holds the language
 * list beside a character set and a language stored as plain strings.
 */
using Rennelor;
using Rennelor.Tools;

namespace CMS {
	public class Language : CMSDataCollection {
		[CMSField("id")]
		public string Id { get; private set; }

		[CMSField("name")]
		public string Name { get; private set; }

		[CMSField("language_id")]
		public string LanguageId { get; private set; }

		[CMSField("locale_id")]
		public string LocaleId { get; private set; }
		
		[CMSField("culture_id")]
		public string CultureId { get; private set; }

		[CMSField("character_set"), CMSDefault(Charset.Default)]
		public Charset CharacterSet { get; private set; }
	}

	[CMSKey("locale_settings")]
	public class LocaleSettings : CMSDataGroup {
		/// <summary>
		/// Unlike Language.CharacterSet, this is a raw string rather than a Charset value.
		/// </summary>
		[CMSField("character_set")]
		public string CharacterSet { get; private set; }

		[CMSField("language")]
		public string Language { get; private set; }

		[CMSField("languages")]
		public Language[] Languages { get; private set; }
	}

}

/*
 * Serves as the T of CMSLoader.Load, which sets each public property here by reflection despite
 * the private setters. A property whose type derives from Dictionary<,> gets a new instance of
 * that type holding every entry of the section keyed on its value type. Any other property needs a
 * type that carries CMSKey itself, and it gets one entry of that section. Adding a property
 * exposes a new section only if its type meets one of these rules; otherwise Load throws
 * KeyNotFoundException.
 */
namespace CMS
{
	/// <summary>
	/// All loaded content: each section's entries by id, and each settings section's one entry.
	/// </summary>
	public class CMSData
	{
		public CasesData CasesData { get; private set; }
		public ClueData ClueData { get; private set; }
		public CodexDefinitionData CodexDefinitionData { get; private set; }
		public DialogueData DialogueData { get; private set; }
		public DialogueEntryData DialogueEntryData { get; private set; }
		public DialogueCharactersData DialogueCharactersData { get; private set; }
		public DroprateDefinitionData DroprateDefinitionData { get; private set; }
		public JigsawMaskPieceData JigsawMaskPieceData { get; private set; }
		public JigsawPieceDefinitionData JigsawPieceDefinitionData { get; private set; }
		public JigsawSceneDefinitionData JigsawSceneDefinitionData { get; private set; }
		public LocationData LocationData { get; private set; }
		public MailboxTemplateData MailboxTemplateData { get; private set; }
		/// <summary>
		/// Looked up by keys such as placeholder_beast whenever an entry has no path of its own, so
		/// a missing key throws KeyNotFoundException at that lookup rather than at load.
		/// </summary>
		public PlaceholderBundlesData PlaceholderBundlesData { get; private set; }
		public RubSceneDefinitionData RubSceneDefinitionData { get; private set; }
		public ShopExternalOfferData ShopExternalOfferData { get; private set; }
		public ShopInGameOfferData ShopInGameOfferData { get; private set; }
		public ShopItemData ShopItemData { get; private set; }
		public ShopSectionData ShopSectionData { get; private set; }
		public SkillTreeData SkillTreeData { get; private set; }
		public SkillData SkillData { get; private set; }
		public SpellsData SpellsData { get; private set; }
		public SpotTheDifferenceDefinitionData SpotTheDifferenceDefinitionData { get; private set; }
		public TipData TipData { get; private set; }
		public TutorialData TutorialData { get; private set; }
		public TutorialStringData TutorialStringData { get; private set; }
		public UpgradeDefinitionsData UpgradeDefinitionsData { get; private set; }

		/// <summary>
		/// Settings like this one get a single entry of their section, or null when the section has
		/// no entries, so a missing section shows up later as null.
		/// </summary>
		public CaseSettings CaseSettings { get; private set; }
		public DailyBonusSettings DailyBonusSettings { get; private set; }
		public DialogueSettings DialogueSettings { get; private set; }
		public JigsawSceneSettings JigsawSceneSettings { get; private set; }
		public LeaderboardsSettings LeaderboardsSettings { get; private set; }
		public LocaleSettings LocaleSettings { get; private set; }
		public MailboxSettings MailboxSettings { get; private set; }
		public RateAppSettings RateAppSettings { get; private set; }
		public RubSceneSettings RubSceneSettings { get; private set; }
		public SpotTheDifferenceSettings SpotTheDifferenceSettings { get; private set; }
	}
}

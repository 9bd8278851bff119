/*
 * Leaderboard settings: a flag that includes fake leaders, and the list of fake leaders. Each fake
 * leader references a partner and carries a float multiplier.
 */
using Rennelor;
using Rennelor.Tools;

namespace CMS {
	[CMSKey("leaderboards_settings")]
	public class LeaderboardsSettings : CMSDataGroup {
		[CMSField("include_fake_leaders")]
		public bool IncludeFakeLeaders { get; private set; }

		[CMSField("fake_leaders")]
		public FakeLeader[] FakeLeaders { get; private set; }
	}

	public class FakeLeader : CMSDataCollection {
		[CMSField("partner"), CMSReference]
		public Partner Partner { get; private set; }

		[CMSField("multiplier")]
		public float Multiplier { get; private set; }
	}
}

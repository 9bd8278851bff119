/*
 * Tutorial data from "tutorial" and shared strings from "tutorial_strings". A Tutorial names its
 * scene, an optional parent tutorial, and case elements that gate and end it. It also says whether
 * it may repeat and which controller prefab to use. It holds an ordered array of TutorialElement
 * steps. Each step is a message or popup with inline text or a referenced TutorialString, plus a
 * position and radius. The position and radius default to 0. TutorialUtils reads Parent,
 * CaseElementParent and CaseElementThatEndsTutorial to decide which tutorial runs and which to
 * mark viewed.
 */
using System.Collections.Generic;
using Rennelor.Tools;
using Unicorn.SceneManager;

namespace CMS
{
    public class TutorialData : Dictionary<string, Tutorial> 
	{
	}

    public class TutorialStringData : Dictionary<string, TutorialString>
    {
    }

    [CMSKey(TutorialString.CMS_KEY)]
    public class TutorialString : CMSDataGroup
    {
        public const string CMS_KEY = "tutorial_strings";

        [CMSField("text")]
        public string Text { get; private set; }
    }

	[CMSKey(Tutorial.CMS_KEY)]
    public class Tutorial : CMSDataGroup
	{
		public const string CMS_KEY = "tutorial";

		[CMSField("scene")]
		public SceneName SceneName { get; private set; }

		/// <summary>
		/// A reference with no CMSDefault; TutorialUtils treats a null Parent as having no
		/// prerequisite.
		/// </summary>
		[CMSReference, CMSField("parent")]
		public Tutorial Parent { get; private set; }

		[CMSReference, CMSField("case_element_dependency")]
		public CaseElement CaseElementParent { get; private set; }

		[CMSField("can_be_shown_multiple_times")]
		public bool CanBeShownMoreThanOnce { get; private set; }

		[CMSReference, CMSField("case_element_that_ends_tutorial")]
		public CaseElement CaseElementThatEndsTutorial { get; private set; }

		[CMSField("controller_prefab")]
		public string ControllerPrefab { get; private set; }

		[CMSField("tutorial_data")]
		public TutorialElement[] TutorialElements { get; private set; }
	}

	public class TutorialElement : CMSDataCollection
	{
		public enum MessageType
		{
			Message,
			Popup
		}

		[CMSField("message_type")]
        public MessageType messageType { get; private set; }

		[CMSField("text")]
        public string Text { get; private set; }

        /// <summary>
        /// Sits alongside the inline Text, so a step can carry either form.
        /// </summary>
        [CMSReference, CMSField("text_ref")]
        public TutorialString TextRef { get; private set; }

		[CMSDefault(0.0f), CMSField("position_x")]
		public float PositionX { get; private set; }

		[CMSDefault(0.0f), CMSField("position_y")]
		public float PositionY { get; private set; }

		[CMSDefault(0.0f), CMSField("radius")]
		public float Radius { get; private set; }
	}
}

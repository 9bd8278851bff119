/*
 * Spot-the-difference definitions reference two hidden-object item sets: the items shown and a
 * pool to hide. The key is written as a literal because there is no CMS_KEY constant.
 */
using Rennelor.Tools;
using System.Collections.Generic;

namespace CMS
{
    public class SpotTheDifferenceDefinitionData : Dictionary<string, SpotTheDifferenceDefinition>
    {
    }

    [CMSKey("spot_the_difference_definition")]
    public class SpotTheDifferenceDefinition : CMSDataGroup
    {
        [CMSReference, CMSField("items_to_display")]
        public HiddenObjectSceneItems ItemsToDisplay { get; private set; }

        [CMSReference, CMSField("item_pool_to_be_hidden")]
        public HiddenObjectSceneItems HiddenItemsPool { get; private set; }
    }
}

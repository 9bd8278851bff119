/*
 * Spells read from "spells", each holding a resource id and a display name. SpellsData maps string
 * ids to spells.
 */
using Rennelor.Tools;

using System.Collections.Generic;
using Unicorn;

namespace CMS
{
    public class SpellsData : Dictionary<string, Spell>
    {
    }

    [CMSKey(Spell.CMS_KEY)]
    public class Spell : CMSDataGroup
    {
        public const string CMS_KEY = "spells";

        [CMSField("resource_id")]
        public string ResourceId { get; private set;  } 

        [CMSField("display_name")]
        public string DisplayName { get; private set; }

    }
}

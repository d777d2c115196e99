/*
 * A plain data holder with no methods and 400 public string fields. They form two groups, lvlN_M
 * and lvlNsureM, each holding ten entries for every level from 1 to 20. [Serializable] lets
 * Unity's and .NET's serializers handle it. The class is public and has an implicit parameterless
 * constructor, which XML serialization needs. LitJson's mapper can fill it because it matches
 * public fields to JSON keys by exact name. Any pairing between an lvlN_M entry and the lvlNsureM
 * entry with the same numbers exists only in the code that reads and writes them.
 */
using System;
using LitJson;
using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// The attribute covers every field below; none is marked NonSerialized, so all 400 take part.
/// </summary>
[Serializable]
public class liderboardText
{
    /// <summary>
    /// Level 1 of the first group. Entries are numbered 1 to 10, not from 0. Like every field here,
    /// each starts as null and stays null if the input has no matching key.
    /// </summary>
    public string lvl1_1;
    public string lvl1_2;
    public string lvl1_3;
    public string lvl1_4;
    public string lvl1_5;
    public string lvl1_6;
    public string lvl1_7;
    public string lvl1_8;
    public string lvl1_9;
    public string lvl1_10;



    /// <summary>
    /// Level 2 follows the same pattern. Field names are the serialized keys, so renaming one, such
    /// as lvl2_3, stops stored data under the old name from loading into it.
    /// </summary>
    public string lvl2_1;
    public string lvl2_2;
    public string lvl2_3;
    public string lvl2_4;
    public string lvl2_5;
    public string lvl2_6;
    public string lvl2_7;
    public string lvl2_8;
    public string lvl2_9;
    public string lvl2_10;



    /// <summary>
    /// The values are strings, so compared as text, "10" sorts before "9". Any ranking by number
    /// must parse the values first.
    /// </summary>
    public string lvl3_1;
    public string lvl3_2;
    public string lvl3_3;
    public string lvl3_4;
    public string lvl3_5;
    public string lvl3_6;
    public string lvl3_7;
    public string lvl3_8;
    public string lvl3_9;
    public string lvl3_10;



    public string lvl4_1;
    public string lvl4_2;
    public string lvl4_3;
    public string lvl4_4;
    public string lvl4_5;
    public string lvl4_6;
    public string lvl4_7;
    public string lvl4_8;
    public string lvl4_9;
    public string lvl4_10;



    public string lvl5_1;
    public string lvl5_2;
    public string lvl5_3;
    public string lvl5_4;
    public string lvl5_5;
    public string lvl5_6;
    public string lvl5_7;
    public string lvl5_8;
    public string lvl5_9;
    public string lvl5_10;



    public string lvl6_1;
    public string lvl6_2;
    public string lvl6_3;
    public string lvl6_4;
    public string lvl6_5;
    public string lvl6_6;
    public string lvl6_7;
    public string lvl6_8;
    public string lvl6_9;
    public string lvl6_10;



    public string lvl7_1;
    public string lvl7_2;
    public string lvl7_3;
    public string lvl7_4;
    public string lvl7_5;
    public string lvl7_6;
    public string lvl7_7;
    public string lvl7_8;
    public string lvl7_9;
    public string lvl7_10;



    public string lvl8_1;
    public string lvl8_2;
    public string lvl8_3;
    public string lvl8_4;
    public string lvl8_5;
    public string lvl8_6;
    public string lvl8_7;
    public string lvl8_8;
    public string lvl8_9;
    public string lvl8_10;



    public string lvl9_1;
    public string lvl9_2;
    public string lvl9_3;
    public string lvl9_4;
    public string lvl9_5;
    public string lvl9_6;
    public string lvl9_7;
    public string lvl9_8;
    public string lvl9_9;
    public string lvl9_10;



    /// <summary>
    /// Level 10 has its own group of ten. There is no array, so code that loops over levels must
    /// name each field or look it up by building the name.
    /// </summary>
    public string lvl10_1;
    public string lvl10_2;
    public string lvl10_3;
    public string lvl10_4;
    public string lvl10_5;
    public string lvl10_6;
    public string lvl10_7;
    public string lvl10_8;
    public string lvl10_9;
    public string lvl10_10;


    /// <summary>
    /// Levels 11 to 20 follow the same naming. Adding a level 21 means declaring ten new fields in
    /// each group.
    /// </summary>
    public string lvl11_1;
    public string lvl11_2;
    public string lvl11_3;
    public string lvl11_4;
    public string lvl11_5;
    public string lvl11_6;
    public string lvl11_7;
    public string lvl11_8;
    public string lvl11_9;
    public string lvl11_10;



    public string lvl12_1;
    public string lvl12_2;
    public string lvl12_3;
    public string lvl12_4;
    public string lvl12_5;
    public string lvl12_6;
    public string lvl12_7;
    public string lvl12_8;
    public string lvl12_9;
    public string lvl12_10;



    public string lvl13_1;
    public string lvl13_2;
    public string lvl13_3;
    public string lvl13_4;
    public string lvl13_5;
    public string lvl13_6;
    public string lvl13_7;
    public string lvl13_8;
    public string lvl13_9;
    public string lvl13_10;



    public string lvl14_1;
    public string lvl14_2;
    public string lvl14_3;
    public string lvl14_4;
    public string lvl14_5;
    public string lvl14_6;
    public string lvl14_7;
    public string lvl14_8;
    public string lvl14_9;
    public string lvl14_10;



    public string lvl15_1;
    public string lvl15_2;
    public string lvl15_3;
    public string lvl15_4;
    public string lvl15_5;
    public string lvl15_6;
    public string lvl15_7;
    public string lvl15_8;
    public string lvl15_9;
    public string lvl15_10;



    public string lvl16_1;
    public string lvl16_2;
    public string lvl16_3;
    public string lvl16_4;
    public string lvl16_5;
    public string lvl16_6;
    public string lvl16_7;
    public string lvl16_8;
    public string lvl16_9;
    public string lvl16_10;



    public string lvl17_1;
    public string lvl17_2;
    public string lvl17_3;
    public string lvl17_4;
    public string lvl17_5;
    public string lvl17_6;
    public string lvl17_7;
    public string lvl17_8;
    public string lvl17_9;
    public string lvl17_10;



    public string lvl18_1;
    public string lvl18_2;
    public string lvl18_3;
    public string lvl18_4;
    public string lvl18_5;
    public string lvl18_6;
    public string lvl18_7;
    public string lvl18_8;
    public string lvl18_9;
    public string lvl18_10;



    public string lvl19_1;
    public string lvl19_2;
    public string lvl19_3;
    public string lvl19_4;
    public string lvl19_5;
    public string lvl19_6;
    public string lvl19_7;
    public string lvl19_8;
    public string lvl19_9;
    public string lvl19_10;



    public string lvl20_1;
    public string lvl20_2;
    public string lvl20_3;
    public string lvl20_4;
    public string lvl20_5;
    public string lvl20_6;
    public string lvl20_7;
    public string lvl20_8;
    public string lvl20_9;
    public string lvl20_10;




    /// <summary>
    /// Second group, level 1. The number goes straight after "sure" with no underscore, unlike
    /// lvl1_1 above, so code that builds names from level and entry numbers needs a different
    /// pattern for each group.
    /// </summary>
    public string lvl1sure1;
    public string lvl1sure2;
    public string lvl1sure3;
    public string lvl1sure4;
    public string lvl1sure5;
    public string lvl1sure6;
    public string lvl1sure7;
    public string lvl1sure8;
    public string lvl1sure9;
    public string lvl1sure10;



    /// <summary>
    /// Level 2 of the second group. An entry here is independent of lvl2_M: setting one leaves the
    /// other unchanged.
    /// </summary>
    public string lvl2sure1;
    public string lvl2sure2;
    public string lvl2sure3;
    public string lvl2sure4;
    public string lvl2sure5;
    public string lvl2sure6;
    public string lvl2sure7;
    public string lvl2sure8;
    public string lvl2sure9;
    public string lvl2sure10;



    public string lvl3sure1;
    public string lvl3sure2;
    public string lvl3sure3;
    public string lvl3sure4;
    public string lvl3sure5;
    public string lvl3sure6;
    public string lvl3sure7;
    public string lvl3sure8;
    public string lvl3sure9;
    public string lvl3sure10;



    public string lvl4sure1;
    public string lvl4sure2;
    public string lvl4sure3;
    public string lvl4sure4;
    public string lvl4sure5;
    public string lvl4sure6;
    public string lvl4sure7;
    public string lvl4sure8;
    public string lvl4sure9;
    public string lvl4sure10;



    public string lvl5sure1;
    public string lvl5sure2;
    public string lvl5sure3;
    public string lvl5sure4;
    public string lvl5sure5;
    public string lvl5sure6;
    public string lvl5sure7;
    public string lvl5sure8;
    public string lvl5sure9;
    public string lvl5sure10;



    public string lvl6sure1;
    public string lvl6sure2;
    public string lvl6sure3;
    public string lvl6sure4;
    public string lvl6sure5;
    public string lvl6sure6;
    public string lvl6sure7;
    public string lvl6sure8;
    public string lvl6sure9;
    public string lvl6sure10;



    public string lvl7sure1;
    public string lvl7sure2;
    public string lvl7sure3;
    public string lvl7sure4;
    public string lvl7sure5;
    public string lvl7sure6;
    public string lvl7sure7;
    public string lvl7sure8;
    public string lvl7sure9;
    public string lvl7sure10;



    public string lvl8sure1;
    public string lvl8sure2;
    public string lvl8sure3;
    public string lvl8sure4;
    public string lvl8sure5;
    public string lvl8sure6;
    public string lvl8sure7;
    public string lvl8sure8;
    public string lvl8sure9;
    public string lvl8sure10;




    public string lvl9sure1;
    public string lvl9sure2;
    public string lvl9sure3;
    public string lvl9sure4;
    public string lvl9sure5;
    public string lvl9sure6;
    public string lvl9sure7;
    public string lvl9sure8;
    public string lvl9sure9;
    public string lvl9sure10;



    /// <summary>
    /// Level 10 in the second group. Its last field is lvl10sure10, which a prefix test for
    /// "lvl1sure1" would also match.
    /// </summary>
    public string lvl10sure1;
    public string lvl10sure2;
    public string lvl10sure3;
    public string lvl10sure4;
    public string lvl10sure5;
    public string lvl10sure6;
    public string lvl10sure7;
    public string lvl10sure8;
    public string lvl10sure9;
    public string lvl10sure10;




    public string lvl11sure1;
    public string lvl11sure2;
    public string lvl11sure3;
    public string lvl11sure4;
    public string lvl11sure5;
    public string lvl11sure6;
    public string lvl11sure7;
    public string lvl11sure8;
    public string lvl11sure9;
    public string lvl11sure10;



    public string lvl12sure1;
    public string lvl12sure2;
    public string lvl12sure3;
    public string lvl12sure4;
    public string lvl12sure5;
    public string lvl12sure6;
    public string lvl12sure7;
    public string lvl12sure8;
    public string lvl12sure9;
    public string lvl12sure10;



    public string lvl13sure1;
    public string lvl13sure2;
    public string lvl13sure3;
    public string lvl13sure4;
    public string lvl13sure5;
    public string lvl13sure6;
    public string lvl13sure7;
    public string lvl13sure8;
    public string lvl13sure9;
    public string lvl13sure10;




    public string lvl14sure1;
    public string lvl14sure2;
    public string lvl14sure3;
    public string lvl14sure4;
    public string lvl14sure5;
    public string lvl14sure6;
    public string lvl14sure7;
    public string lvl14sure8;
    public string lvl14sure9;
    public string lvl14sure10;



    public string lvl15sure1;
    public string lvl15sure2;
    public string lvl15sure3;
    public string lvl15sure4;
    public string lvl15sure5;
    public string lvl15sure6;
    public string lvl15sure7;
    public string lvl15sure8;
    public string lvl15sure9;
    public string lvl15sure10;



    public string lvl16sure1;
    public string lvl16sure2;
    public string lvl16sure3;
    public string lvl16sure4;
    public string lvl16sure5;
    public string lvl16sure6;
    public string lvl16sure7;
    public string lvl16sure8;
    public string lvl16sure9;
    public string lvl16sure10;



    public string lvl17sure1;
    public string lvl17sure2;
    public string lvl17sure3;
    public string lvl17sure4;
    public string lvl17sure5;
    public string lvl17sure6;
    public string lvl17sure7;
    public string lvl17sure8;
    public string lvl17sure9;
    public string lvl17sure10;





    public string lvl18sure1;
    public string lvl18sure2;
    public string lvl18sure3;
    public string lvl18sure4;
    public string lvl18sure5;
    public string lvl18sure6;
    public string lvl18sure7;
    public string lvl18sure8;
    public string lvl18sure9;
    public string lvl18sure10;



    public string lvl19sure1;
    public string lvl19sure2;
    public string lvl19sure3;
    public string lvl19sure4;
    public string lvl19sure5;
    public string lvl19sure6;
    public string lvl19sure7;
    public string lvl19sure8;
    public string lvl19sure9;
    public string lvl19sure10;



    /// <summary>
    /// Last block of the second group; lvl20sure10 is the final field.
    /// </summary>
    public string lvl20sure1;
    public string lvl20sure2;
    public string lvl20sure3;
    public string lvl20sure4;
    public string lvl20sure5;
    public string lvl20sure6;
    public string lvl20sure7;
    public string lvl20sure8;
    public string lvl20sure9;
    public string lvl20sure10;

}

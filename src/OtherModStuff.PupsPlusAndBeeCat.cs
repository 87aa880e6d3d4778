/*
 * Builds pieces of a pup's save string for mod-specific variants and for one mod's pups.
 * get_pup_match first lets override_dict rewrite entry 0 for the player's class in the variant
 * table built by PupOnHibernationMain, then picks an entry, and set_food adds a food field when
 * that entry lacks one. is_pups_plus_string lets format_pup_string recognise a bare variant name.
 * handle_bee_cat gives the string's opening for one mod's class. The only shared data these
 * methods change is the dictionary passed in.
 */
using System.Collections.Generic;
using UnityEngine;
using MoreSlugcats;
using BeeWorld;

namespace PupOnHibernation;

public static partial class OtherModStuff
{
    /*
     *  Pups plus
     */
    public static string cash_option_varient(string pupString, Player self) 
    {
        float rand = Random.value;
        if (rand <= 1f/35f)
        {
            pupString += "<cB>Gravity<cC>1.5<cB>";
        }

        return pupString;
    }

    /// <summary>
    /// Returns true for the one exact generic string or for any text containing one of nine names.
    /// It is a substring test, so a longer string that embeds a name also counts. A null str throws
    /// at Equals.
    /// </summary>
    public static bool is_pups_plus_string(string str)
    {
        const string generic_pup = "Variant<cC>NULL<cB>SpawnData<cC>{Slug}<cB>Type<cC>Slugpup<cB>";

        if (str.Equals(generic_pup))
        {
            return true;
        }
        if (str.Contains("Aquaticpup")) // admittedly there are more variations with boss pups and the non-hostile bats, but theyre not worth checking
        {
            return true;
        }
        if (str.Contains("Defaultpup"))
        {
            return true;
        }
        if (str.Contains("Hunterpup"))
        {
            return true;
        }
        if (str.Contains("Monsterpup"))
        {
            return true;
        }
        if (str.Contains("Pebblespup"))
        {
            return true;
        }
        if (str.Contains("Rotundpup"))
        {
            return true;
        }
        if (str.Contains("Stalkerpup")) // this is a type and not a variant, so if we ever allow reaper to be a pup then this check needs to be moved elsewhere
        {
            return true;
        }
        if (str.Contains("Tumblepup"))
        {
            return true;
        }
        if (str.Contains("Tundrapup"))
        {
            return true;
        }

        // not a pups plus str
        return false;
    }

    /// <summary>
    /// Returns a whole Food field, not a number. With pups_plus on, the first match wins: generic
    /// slugpup 1, Hunterpup 2, Rotundpup 3, Stalkerpup 4, Monsterpup 5; anything else, or pups_plus
    /// off, gets 2. For example, Gourmand's entry from override_dict,
    /// Variant&lt;cC&gt;Rotundpup&lt;cB&gt;, gives Food&lt;cC&gt;3&lt;cB&gt;.
    /// </summary>
    public static string set_food(string pupString, bool pups_plus)
    {
        if (pups_plus)
        {
            const string pup_food = "Food<cC>1<cB>";

            // This needs the {Slug} spawn data, so entries built from the {Regular} string in
            // PupOnHibernationMain fall through to the later checks and end with the default 2.
            if (pupString.Contains("Variant<cC>NULL") && pupString.Contains("SpawnData<cC>{Slug}"))
            {
                // generic slugpup
                return pup_food;
            }

            const string hunter_food = "Food<cC>2<cB>";

            if (pupString.Contains("Hunterpup"))
            {
                return hunter_food;
            }

            const string rotund_food = "Food<cC>3<cB>";

            if (pupString.Contains("Rotundpup"))
            {
                return rotund_food;
            }

            const string stalker_food = "Food<cC>4<cB>";

            if (pupString.Contains("Stalkerpup"))
            {
                return stalker_food;
            }

            const string monster_food = "Food<cC>5<cB>";

            if (pupString.Contains("Monsterpup"))
            {
                return monster_food;
            }
        }
        // default food is 2 if theres a conflict
        return "Food<cC>2<cB>";
    }

    // get prop pup name
    public static string get_pup_match(Player self, Dictionary<string, string[]> slugs_to_pups)
    {
        // override_dict runs on every call, so for the classes it lists, entry 0 is its hard-coded
        // string rather than the one registered at startup.
        override_dict(self.SlugCatClass, slugs_to_pups);

        // For any class but Gourmand, a glowing Saint, Artificer, Inv or Rivulet first has a 25 in
        // 100 chance of Gourmand's entry 0. Otherwise, a class with several entries picks one
        // uniformly 33 times in 100 and takes entry 0 the rest of the time.
        if (self.SlugCatClass != MoreSlugcatsEnums.SlugcatStatsName.Gourmand)
        {
            string className = self.SlugCatClass.ToString();

            if (self.glowing && (className == "Saint" || className == "Artificer" || className == "Inv" || className == "Rivulet"))
            {
                int roll = Random.Range(0, 100);

                if (roll < 25)
                {
                    return slugs_to_pups["Gourmand"][0];
                }
            }

            // A class that the table does not hold gets no variant.
            if (!slugs_to_pups.ContainsKey(className))
            {
                return "";
            }

            // For example, Artificer has two entries, so entry 1 comes up 0.33 × 0.5 = 16.5% of
            // the time and entry 0 otherwise; the random pick can itself land on entry 0.
            if ((slugs_to_pups[className].Length != 1) && (Random.Range(0, 100) < 33))
            {
                int num = Random.Range(0, slugs_to_pups[className].Length);

                return slugs_to_pups[className][num];
            }

            return slugs_to_pups[className][0];
        }

        // Gourmand's entry depends on stomach contents. Entry 2 is read only when exactly three
        // entries exist, so with one or two entries any amount other than 9 gives entry 0. If the
        // Gourmand key is absent, these lookups throw.
        if (self.playerState.foodInStomach == 9) // subtlety would be lost here
        {
            return slugs_to_pups["Gourmand"][slugs_to_pups["Gourmand"].Length > 1 ? 1 : 0];
        }
        else
        {
            if (slugs_to_pups["Gourmand"].Length != 3)
            {
                // no specific stomach pup found
                return slugs_to_pups["Gourmand"][0];
            }

            return slugs_to_pups["Gourmand"][2];
        }
    }

    /// <summary>
    /// Overwrites entry 0 in place, so the change stays in the shared table for every later caller.
    /// Each listed key must already exist or the indexer throws; other classes leave the table
    /// unchanged. These strings lack the Prioritize field that format_pup_string adds to registered
    /// entries.
    /// </summary>
    public static void override_dict(SlugcatStats.Name slugClass, Dictionary<string, string[]> slugs_to_pups)
    {
        if (slugClass == SlugcatStats.Name.White)
        {
            slugs_to_pups["White"][0] = "Variant<cC>NULL<cB>SpawnData<cC>{Slug}<cB>Type<cC>Slugpup<cB>";
        }
        else if (slugClass == SlugcatStats.Name.Yellow)
        {
            slugs_to_pups["Yellow"][0] = "Variant<cC>Defaultpup<cB>";
        }
        else if (slugClass == SlugcatStats.Name.Red)
        {
            slugs_to_pups["Red"][0] = "Variant<cC>Hunterpup<cB>";
        }
        else if (slugClass == SlugcatStats.Name.Night)
        {
            slugs_to_pups["Night"][0] = "Variant<cC>NULL<cB>SpawnData<cC>{Slug}<cB>Type<cC>Slugpup<cB>";
        }
        else if (slugClass == MoreSlugcatsEnums.SlugcatStatsName.Saint)
        {
            slugs_to_pups["Saint"][0] = "Variant<cC>Tundrapup<cB>";
        }
        else if (slugClass == MoreSlugcatsEnums.SlugcatStatsName.Rivulet)
        {
            slugs_to_pups["Rivulet"][0] = "Variant<cC>Aquaticpup<cB>";
        }
        else if (slugClass == MoreSlugcatsEnums.SlugcatStatsName.Gourmand)
        {
            slugs_to_pups["Gourmand"][0] = "Variant<cC>Rotundpup<cB>";
        }
        else if (slugClass == MoreSlugcatsEnums.SlugcatStatsName.Spear)
        {
            slugs_to_pups["Spear"][0] = "Variant<cC>NULL<cB>SpawnData<cC>{Slug}<cB>Type<cC>Slugpup<cB>";
        }
        else if (slugClass == MoreSlugcatsEnums.SlugcatStatsName.Artificer)
        {
            slugs_to_pups["Artificer"][0] = "Variant<cC>NULL<cB>SpawnData<cC>{Slug}<cB>Type<cC>Slugpup<cB>";
        }
        else if (slugClass == new SlugcatStats.Name("Cloudtail"))
        {
            slugs_to_pups["Cloudtail"][0] = "Variant<cC>Rotundpup<cB>";
        }
    }

    public static string name_pup_from_list(string pupString)
    {
        if (pupString.Contains("Tundrapup"))
        {
            pupString = pupString.Replace("SlugNPC<cA>", "SaintPupData");
        }
        else if (pupString.Contains("Aquaticpup"))
        {
            pupString = pupString.Replace("SlugNPC<cA>", "RivuletPupData");
        }
        else if (pupString.Contains("Rotundpup"))
        {
            pupString = pupString.Replace("SlugNPC<cA>", "GourmandPupData");
        }
        else if (pupString.Contains("Inv"))
        {
            pupString = pupString.Replace("SlugNPC<cA>", "SofanthielPupData");
        }
        else if (pupString.Contains("Night"))
        {
            pupString = pupString.Replace("SlugNPC<cA>", "NightPupData");
        }
        else if (pupString.Contains("Reaper"))
        {
            pupString = pupString.Replace("SlugNPC<cA>", "ReaperPupData");
        }
        else { return pupString; } // no change

        return pupString;
    }

    /*
     *  Bee Cat
     */
    public static string handle_bee_cat(Player chosenParent)
    {
        // Gives the text that createPupString puts before the ID. For this class, each of three
        // recognised names from BeeWorldModule.BeePupToSave gets an ExternalID header with the
        // number 1, 2 or 3, followed by that name and <cG>. Any other result, or any other class,
        // gets the default SlugNPC<cA>.
        if (chosenParent.SlugCatClass.ToString() == "beeworld")
        {
            string str = BeeWorldModule.BeePupToSave(chosenParent); // JekniubBeePupData for varients or BeeCatData for regular pups

            if (str.Equals("JekniubBeepupData"))
            {
                str += "<cG>"; // the data for some goofy ahh reason uses different character for dividers, so we have to make it equal to ensure save pickup doesnt mess up all together
                return "ExternalID<vA><" + "SlugNPC<cG>" + "1<vA><vA>" + str;
            }
            else if (str.Equals("JekniubBeeData"))
            {
                str += "<cG>";
                return "ExternalID<vA><" + "SlugNPC<cG>" + "2<vA><vA>" + str;
            }
            else if (str.Equals("BeeCatData"))
            {
                str += "<cG>";
                return "ExternalID<vA><" + "SlugNPC<cG>" + "3<vA><vA>" + str;
            }
            else
            {
                return "SlugNPC<cA>";
            }
        }
        return "SlugNPC<cA>";
    }

    public static bool is_bee_cat(Player chosenParent)
    {
        if (chosenParent.SlugCatClass.ToString() == "beeworld" && BeeWorldModule.BeePupToSave(chosenParent) != null)
        {
            return true;
        }
        return false;
    }
}

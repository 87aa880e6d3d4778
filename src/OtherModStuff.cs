/*
 * Builds the strings used for a new pup when other pup mods are involved: handle_pups_plus picks a
 * variant from the parent's slugcat, and handle_pup_base picks a type, age and priority flag from
 * the parent and the options. Both return text built from segments joined by <cC> and <cB>
 * markers, and both can return an empty string. Some choices are random, so repeated calls for the
 * same player can differ.
 */
using System;
using System.Collections.Generic;

namespace PupOnHibernation
{
	partial class OtherModStuff
	{
		/// <summary>
		/// Stats names White, Yellow and Red are checked first and return before any class check; a
		/// class that matches nothing returns an empty string.
		/// </summary>
		public static string handle_pups_plus(Player self)
		{
			// Do base game slugcats
			if (self.slugcatStats != null && self.slugcatStats.name != null)
			{
				if (self.slugcatStats.name == SlugcatStats.Name.White || self.slugcatStats.name == SlugcatStats.Name.Yellow)
				{
					return "Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>";
				}
				else if (self.slugcatStats.name == SlugcatStats.Name.Red)
				{
					return "Variant<cC>Hunterpup<cB>";
				}
			}

			// Do modded slugcats
			if (self.SlugCatClass != null)
			{
				if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Gourmand)
				{
					return "Variant<cC>Rotundpup<cB>";
				}
				else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Artificer)
				{
					// 33 percent yuh
					int x = UnityEngine.Random.Range(0, 3);
					// Range excludes its upper bound, so x is 0, 1 or 2, and 0 or 1 gives the
					// regular variant: two chances in three.
					if (x < 2)
					{
						return "Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>";
					}
					else
					{
						return "Variant<cC>Hunterpup<cB>";
					}
				}
				else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Spear)
				{
					// 33 percent yuh
					int x = UnityEngine.Random.Range(0, 3);
					if (x < 2)
					{
						return "Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>";
					}
					else
					{
						return "Variant<cC>Hunterpup<cB>";
					}
				}
				else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Rivulet)
				{
					return "Variant<cC>Aquaticpup<cB>";
				}
				else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Saint)
				{
					return "Variant<cC>Tundrapup<cB>";
				}
				else if (self.SlugCatClass.ToString() == "Siren")
				{
					return "Variant<cC>Aquaticpup<cB>";
				}
				else if (self.SlugCatClass.ToString() == "Varmint")
				{
					return "Variant<cC>Aquaticpup<cB>";
				}
				else if (self.SlugCatClass.ToString() == "thechampion")
				{
					return "Variant<cC>Rotundpup<cB>";
				}
				else if (self.SlugCatClass.ToString() == "Cloudtail")
				{
					// 50 percent
					int x = UnityEngine.Random.Range(0, 2);
					// Range(0, 2) yields 0 or 1, an even split.
					if (x == 0)
					{
						return "Variant<cC>Rotundpup<cB>";
					}
					else
					{
						return "Variant<cC>Tundrapup<cB>";
					}
				}
			}
			return "";
		}

		/// <summary>
		/// SlugCatClass must be set, since ToString is called on it. With adult pups off, a
		/// Survivor-class parent and no variant, the result is
		/// Type&lt;cC&gt;Slugpup&lt;cB&gt;Age&lt;cC&gt;0&lt;cB&gt;Prioritize&lt;cC&gt;true&lt;cB&gt;.
		/// </summary>
		public static string handle_pup_base(Player self, bool is_pups_plus_varient, OptionsMenu options)
		{
			string data = "";

			if (!options.adult_spawn_pups.Value)
			{
				data = "Type<cC>Slugpup<cB>Age<cC>0<cB>";
			}
	
			// Replaces data outright, so these classes get Stalkerpup even when adult pups are
			// allowed.
			if (self.SlugCatClass.ToString() == "Stalker" || self.SlugCatClass.ToString() == "Reaper" || self.SlugCatClass.ToString() == "Watcher")
			{
				data = "Type<cC>Stalkerpup<cB>Age<cC>0<cB>";
			}

			if (!is_pups_plus_varient)
			{
				data += "Prioritize<cC>true<cB>";
			}

			return data;
		}
	}
}

/*
 * Hooks the game's save cycle so a survived cycle can queue a slugpup for the player. During mod
 * initialisation it registers OptionsMenu and records whether two other mods are active. LoadGame
 * restores a cycles-since-last-pup counter into a per-SaveState table, SessionEnded advances it
 * and calls spawn_pup, and SaveToString writes it back. spawn_pup checks class, food, pup count,
 * chance and the guarantee threshold. It then adds one or two strings from createPupString to the
 * save's pending friends and may take food. Colour IDs come from class tables, parent pairs or a
 * custom colour's hue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security;
using BepInEx;
using UnityEngine;
using PupOnHibernation;
using BepInEx.Logging;

namespace PupOnHibernation;

/// <summary>
/// Both dependencies are hard, so the loader does not load this plugin without them; PostModsInit
/// still looks up the same ids among the active mods.
/// </summary>
[BepInDependency("iwantbread.slugpupstuff", BepInDependency.DependencyFlags.HardDependency)]
[BepInDependency("beeworld", BepInDependency.DependencyFlags.HardDependency)]
[BepInPlugin(PLUGIN_GUID, PLUGIN_NAME, PLUGIN_VERSION)]
public class PupOnHibernationMain : BaseUnityPlugin
{
    public const string PLUGIN_GUID = "WELDAZO.PupOnHibernation";
    public const string PLUGIN_NAME = "Genetic Slugpups";
    public const string PLUGIN_VERSION = "1.20.1";

    /// <summary>
    /// Created in the constructor, so its Configurables exist before OnModsInit registers it; every
    /// setting the spawn logic uses is read from here.
    /// </summary>
    private OptionsMenu options;
    private bool spawn_pup_this_cycle = false;
    /// <summary>
    /// Set in PostModsInit. bee_cat gates handle_bee_cat in createPupString, and pups_plus is only
    /// passed on to set_food.
    /// </summary>
    private bool pups_plus, bee_cat;
    /// <summary>
    /// Static and rebuilt each time the constructor runs. Keys are class names as strings and
    /// values are arrays of formatted variant strings; override_dict changes entries in place while
    /// the game runs.
    /// </summary>
    private static Dictionary<string, string[]> slugs_to_pups;
    /// <summary>
    /// Holds one counter per SaveState, weakly, so an entry goes away with its SaveState. LoadGame
    /// creates it, SessionEnded creates or increments it, spawn_pup resets it on a passing roll,
    /// and SaveToString writes it out.
    /// </summary>
    private ConditionalWeakTable<SaveState, CycleCount> cyclesSinceLastSlugpup = new ConditionalWeakTable<SaveState, CycleCount>();

    /// <summary>
    /// set_up_dict must run before any pup string is built, since get_pup_match and override_dict
    /// index the table directly.
    /// </summary>
    public PupOnHibernationMain()
    {
        options = new OptionsMenu(this);
        set_up_dict();
    }

    /// <summary>
    /// Each hook calls orig exactly once unless an exception escapes it, so the game's own
    /// behaviour runs alongside the mod's.
    /// </summary>
    public void OnEnable()
    {
        Logger.LogDebug("Version " + PLUGIN_VERSION + " enabled");

        On.RainWorld.OnModsInit += Hook_OnModsInit;
        On.RainWorld.PostModsInit += Hook_PostModsInit;

        On.SaveState.SessionEnded += session_ended_hook;

        On.SaveState.SaveToString += SaveToString_hook;
        On.SaveState.LoadGame += LoadGame;
    }

    /// <summary>
    /// orig runs first, and the options are then registered under PLUGIN_GUID. A failure is only
    /// logged, and the Configurables still exist for spawn_pup to read.
    /// </summary>
    public void Hook_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        orig(self);

        try
        {
            MachineConnector.SetRegisteredOI(PLUGIN_GUID, options);
        }
        catch (Exception err)
        {
            Logger.LogDebug("PupOnHibernation Options Error: " + err);
        }
    }

    /// <summary>
    /// Runs after all mods have initialised. If the check throws, both flags keep their earlier
    /// values, which are false for a fresh instance.
    /// </summary>
    public void Hook_PostModsInit(On.RainWorld.orig_PostModsInit orig, RainWorld self)
    {
        orig(self);

        try
        {
            if (ModManager.ActiveMods.Any(mod => mod.id == "iwantbread.slugpupstuff"))
            {
                Logger.LogDebug("PupOnHibernation: Pups+ is enabled");
                pups_plus = true;
            }
            else
            {
                pups_plus = false;
            }

            if (ModManager.ActiveMods.Any(mod => mod.id == "beeworld"))
            {
                Logger.LogDebug("PupOnHibernation: BeeCat is enabled");
                bee_cat = true;
            }
            else
            {
                bee_cat = false;
            }
        }
        catch (Exception err)
        {
            Logger.LogDebug("PupOnHibernation Load Error: " + err);
        }
        return;

    }

    // Puppify!
    private void set_up_dict()
    {
        // Each register call passes its fragment through format_pup_string. regPup and the other
        // Variant strings gain Prioritize false, and stalkerPup, which has a Type but no Variant,
        // gains Prioritize true.
        slugs_to_pups = new Dictionary<string, string[]>();

        const string regPup = "Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>Type<cC>Slugpup<cB>";
        const string hunterPup = "Variant<cC>Hunterpup<cB>";
        const string rotundPup = "Variant<cC>Rotundpup<cB>";
        const string aquaPup = "Variant<cC>Aquaticpup<cB>";
        const string tundraPup = "Variant<cC>Tundrapup<cB>";
        const string stalkerPup = "Type<cC>Stalkerpup<cB>";

        // Keys must match SlugCatClass.ToString(), because get_pup_match looks the class up by
        // that string and gives a missing class no variant.
        register_pup("White", regPup);          //"Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>Type<cC>Slugpup<cB>";
        register_pup("Yellow", regPup);         //"Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>Type<cC>Slugpup<cB>";
        register_pup("Night", regPup);          //"Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>Type<cC>Slugpup<cB>"; // Nightcat
        register_pup("Inv", regPup);            //"Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>Type<cC>Slugpup<cB>"; // Sofanthiel
        register_pup("Red", hunterPup);             //"Variant<cC>Hunterpup<cB>";
        // Gourmand gets a single entry. get_pup_match reads index 1 for Gourmand when the stomach
        // holds 9 food, if another registration supplies it, and entry [0] otherwise.
        register_pup("Gourmand", "Variant<cC>Rotundpup<cB>Type<cC>Slugpup<cB>"); // Gourmand
        // Artificer and Spear get the same array, but register_many_pups copies it. Each key
        // therefore holds its own array, and override_dict writing Artificer's entry 0 leaves
        // Spear's alone.
        string[] pupsArti = [regPup, hunterPup]; // Artificer
        register_many_pups("Artificer", pupsArti);
        register_many_pups("Spear", pupsArti);
        register_pup("Rivulet", aquaPup);     //"Variant<cC>Aquaticpup<cB>";
        register_pup("Saint", tundraPup);           //"Variant<cC>Tundrapup<cB>";
        register_pup("Siren", aquaPup);             //"Variant<cC>Aquaticpup<cB>";
        register_pup("Varmint", aquaPup);           //"Variant<cC>Aquaticpup<cB>";
        register_pup("thechampion", rotundPup);             //"Variant<cC>Rotundpup<cB>"; // Violet Gourmaster
        string[] pupsCloud = [rotundPup, tundraPup];
        register_many_pups("Cloudtail", pupsCloud);     //"Variant<cC>Rotundpup<cB>" + "Variant<cC>Tundrapup<cB>";
        register_pup("Stalker", stalkerPup);    //"Type<cC>Stalkerpup<cB>";
        register_pup("Reaper", stalkerPup);     //"Type<cC>Stalkerpup<cB>"; // SRS
    }

    // Might incorporate this into the options menu stuff so people don't have to edit the xml file for this
    // also adds customization support from other mods that might add a constant chance for stuff to spawn as a certain color
    public static void register_pup(string slug_name, string pup_name)
    {
        // A null or empty class name or pup string throws ArgumentNullException before anything is
        // stored. A repeat registration for a name replaces the earlier array.
        if (slug_name == null || slug_name.Equals(""))
        {
            throw new ArgumentNullException("Register failed because the given slug_name was null or an empty string.");
        }

        if (pup_name == null || pup_name.Equals(""))
        {
            throw new ArgumentNullException("Register failed for " + slug_name + ". The pup_name was null or an empty string.");
        }

        slugs_to_pups[slug_name] = [format_pup_string(pup_name)]; // just use a str array to keep everything consistent
    }

    /// <summary>
    /// Formats a copy, so the caller's array is never changed and cannot later be changed through
    /// the table. An empty array passes the checks and is stored as it is.
    /// </summary>
    public static void register_many_pups(string slug_name, string[] pup_names)
    {
        if (slug_name == null || slug_name.Equals(""))
        {
            throw new ArgumentNullException("Register failed because the given slug_name was null or an empty string.");
        }

        if (pup_names == null)
        {
            throw new ArgumentNullException("Register failed for " + slug_name + ". The pup_names array was null.");
        }

        string[] arr = new string[pup_names.Length];
        pup_names.CopyTo(arr, 0);

        int count = 0;
        foreach (string pup_name in arr)
        {
            if (pup_name == null || pup_name.Equals(""))
            {
                // Builds the ordinal for the message: count 0, 1 and 2 give 1st, 2nd and 3rd, and
                // later counts give (count + 1)th, so count 4 gives 5th. A bad entry throws before
                // the store below, so the key keeps its earlier value.
                string th = (count + 1) + "th";
                if (count == 0) { th = "1st"; }
                if (count == 1) { th = "2nd"; }
                if (count == 2) { th = "3rd"; }

                throw new ArgumentNullException("Register failed for " + slug_name + ". The " + th + " pup_name in the array was null or an empty string.");
            }
            else { arr[count] = format_pup_string(pup_name); }

            count += 1;
        }

        slugs_to_pups[slug_name] = arr; // just use a str array to keep everything consistent

    }

    // takes a color and formats it in the proper string format for slugs with no varient or no spawndata
    public static string format_pup_string(string pup_name)
    {
        // Only the first matching rule applies. The word Regular expands to the full generic
        // string and, because it returns at once, gets no Prioritize field. A bare name such as
        // Hunterpup becomes a Variant field with Prioritize false. A string with a Variant field
        // gets Prioritize false appended, and one with only a Type field gets Prioritize true.
        // Anything else, including a string that already holds Prioritize, comes back unchanged.
        if (pup_name.Equals("Regular"))
        {
            pup_name = "Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>Type<cC>Slugpup<cB>";
        }
        else if (OtherModStuff.is_pups_plus_string(pup_name) && !pup_name.Contains("<cC>"))
        {
            pup_name = "Variant<cC>" + pup_name + "<cB>Prioritize<cC>false<cB>";
        }
        else if (pup_name.Contains("Variant<cC>") && !pup_name.Contains("Prioritize<cC>"))
        {
            pup_name += "Prioritize<cC>false<cB>";
        }
        else if (pup_name.Contains("Type<cC>") && !pup_name.Contains("Prioritize<cC>"))
        {
            pup_name += "Prioritize<cC>true<cB>";
        }
        

        return pup_name;
    }

    /// <summary>
    /// Each early exit still calls orig, so the game's session end runs on every one of these
    /// paths. The counter is touched only after every guard passes, so a cycle that ends in death
    /// does not advance it.
    /// </summary>
    public void session_ended_hook(On.SaveState.orig_SessionEnded orig, SaveState self, RainWorldGame game, bool survived, bool newMalnourished)
    {
        Logger.LogDebug("\n"); // the day is done we're so back
        if (!survived) // slugcat starved/flooded/etc
        {
            Logger.LogDebug("Player did not survive");
            orig(self, game, survived, newMalnourished);
            return;
        }
        else if (game == null) // do we need this for any reason?
        {
            Logger.LogDebug("Game doesn't exist for some reason");
            orig(self, game, survived, newMalnourished);
            return;
        }
        else if (game.Players.Count == 0) // probably not needed
        {
            Logger.LogDebug("There are no players for some reason");
            orig(self, game, survived, newMalnourished);
            return;
        }
        else if (game.Players[0] == null || (!(game.Players[0].realizedCreature is Player))) // safety
        {
            Logger.LogDebug("Players[0] is not a Player");
            orig(self, game, survived, newMalnourished);
            return;
        }

        Logger.LogDebug("Player survived cycle");

        CycleCount cyc;
        // A SaveState with no entry gets a new counter at 0 without the increment. One with an
        // entry is raised by 1 before spawn_pup reads it, so the cycle just survived counts toward
        // the guarantee.
        if (!cyclesSinceLastSlugpup.TryGetValue(self, out cyc)) { cyclesSinceLastSlugpup.Add(self, new CycleCount()); }
        else { cyc.increment_count(); }

        // Only player one is passed as self, so the food, room and class checks use that player
        // even in co-op. spawn_pup runs before orig, so any queued pup and removed food are in
        // place when orig runs.
        spawn_pup(game.Players[0].realizedCreature as Player, game, self);

        orig(self, game, survived, newMalnourished);
    }

    /// <summary>
    /// Checks run in order: class toggle, then food and pup cap together, then chance or guarantee.
    /// A failed food or cap check leaves the counter running, so a later survived cycle can reach
    /// the guarantee.
    /// </summary>
    public void spawn_pup(Player self, RainWorldGame game, SaveState save)
    {
        Logger.LogDebug("playing as slug: " + self.SlugCatClass);
        Logger.LogDebug(buildDebugString(self, game)); // You can get very far with the power of debugging
        if (!should_spawn_pups(self, game))
        {
            Logger.LogDebug("Should not spawn pups for this slugcat (either they are a slugpup or are disabled in the remix menu)");
            return;
        }

        // For example, with 7 of 7 food the check passes and with 6 it fails; with consume_food
        // off, food is not checked at all.
        bool food_requirement = (((self.FoodInStomach == self.MaxFoodInStomach) || (!options.consume_food.Value)));
        // For example, with max_pups 25, 24 live pups in the room still pass and 25 block, unless
        // remove_cap is on.
        bool pup_num_requirement = ((how_many_pups(self, game) < options.max_pups.Value) || (options.remove_cap.Value));

        if (!food_requirement) { Logger.LogDebug("Food requirement failed: Pup should not spawn"); }
        if (!pup_num_requirement) { Logger.LogDebug("Pup num requirement failed: Pup should not spawn"); }

        if (food_requirement && pup_num_requirement)
        {
            CycleCount cyc;
            if (!cyclesSinceLastSlugpup.TryGetValue(save, out cyc)) 
            { 
                cyc = new CycleCount();
                cyclesSinceLastSlugpup.Add(save, cyc); 
            }

            // For example, threshold 2 and counter 2 give a guaranteed spawn even with
            // spawn_chance at -5. The log shows threshold minus counter, which is 0 or less once
            // the spawn is guaranteed.
            bool guarenteed = cyc.get_count() >= options.cycles_to_guarantee_spawn.Value && options.guarantee_spawn.Value;
            if (options.guarantee_spawn.Value) { Logger.LogDebug("Cycles until guarenteed spawn: " + (options.cycles_to_guarantee_spawn.Value - cyc.get_count())); }

            if (UnityEngine.Random.Range(0, 100) < options.spawn_chance.Value || guarenteed)
            {
                // The reset comes before the world check below, so an early return there still
                // leaves the counter at 0.
                cyc.reset_count();

                Logger.LogDebug("Pup should spawn for this slugcat this cycle");

                if ((self.room.world == null) || (self.room.world.game == null)) { return; }


                AbstractCreature chosenParent;
                Player chosenClassParent;

                // In co-op any player can be the parent, including player one. A player whose
                // creature is not a realized Player leaves player one as the parent.
                if (self.abstractCreature.world.game.Players.Count > 1) // coop choose at random
                {
                    // Integer Range excludes its top, so parent_num runs from 0 to Count - 1 and
                    // every listed player is equally likely.
                    int parent_num = UnityEngine.Random.Range(0, self.abstractCreature.world.game.Players.Count);
                    chosenParent = self.abstractCreature.world.game.Players[parent_num];
                    chosenClassParent = chosenParent.realizedCreature as Player ?? self;

                    Logger.LogDebug("chosen parent: " + chosenClassParent.SlugCatClass);
                }
                else // if there is only one player, set it equal to them
                {
                    chosenClassParent = self;
                }

                // self supplies the world ID, the adult count, and the class-based food and
                // variant. chosenClassParent supplies the single-parent colour, the glow and the
                // prefix.
                string pup_string = createPupString(self, chosenClassParent);
                // A null string means too few adults or players for number_of_parents. Nothing is
                // queued, but the counter has already been reset.
                if (pup_string == null) { return; }
                Logger.LogDebug("pup string: " + pup_string);

                // The pup is only queued as text here; this method creates no creature.
                self.abstractCreature.world.game.GetStorySession.saveState.pendingFriendCreatures.Add(pup_string);

                // The twin roll uses Range(0,100) (0 to 99), so twin_chance 100 always passes. It
                // also needs room for two pups: with max_pups 25 there must be at most 23 already.
                if ((UnityEngine.Random.Range(0, 100) < options.twin_chance.Value) && ((how_many_pups(self, game) < (options.max_pups.Value - 1)) || (options.remove_cap.Value)))
                {
                    // The twin gets its own string and world ID but the same chosen parent, so its
                    // colour and variant are rolled again from the same sources.
                    pup_string = createPupString(self, chosenClassParent);
                    Logger.LogDebug("pup's twin string: " + pup_string);

                    self.abstractCreature.world.game.GetStorySession.saveState.pendingFriendCreatures.Add(pup_string);
                }

                if (options.consume_food.Value)
                {
                    // Only pips above the hibernation requirement can go: max 7, foodToHibernate 4
                    // and number_of_pips 5 give Min(3, 5) = 3 removed. Food is taken once even
                    // when a twin was added.
                    int pips = Mathf.Min(self.MaxFoodInStomach - self.slugcatStats.foodToHibernate, options.number_of_pips.Value);
                    Logger.LogDebug("Removing " + pips + " food pips");
                    self.SubtractFood(pips);
                }
            }
            else { Logger.LogDebug("Random Chance failed: Pup should not spawn this cycle"); }
        }
    }

    /// <summary>
    /// Builds one pending-creature string: a prefix, the ID, a fixed section, state fields, a food
    /// field and an optional age field, each field written as name&lt;cC&gt;value and separated by
    /// &lt;cB&gt;. The ID starts as a fresh world ID and becomes a colour ID unless random_colors
    /// is on.
    /// </summary>
    public string createPupString(Player self, Player chosenParent)
    {
        // create unique ID

        // assign player for pup id color
        string id_str = self.room.world.game.GetNewID().ToString();

        // enough_adults is checked even when random_colors is on; the player-count check and the
        // colour mixing happen only when it is off.
        if (options.number_of_parents.Value > 1)
        {
            Logger.LogDebug("looking for multiple parents");

            // make sure there are enough adults 
            // note that this should rarely be an issue because this check is also done in should_spawn_pups
            // but without more context about the player's current room, its impossible to know for certain
            // that there is always enough adults
            if (!enough_adults(self)) { return null; } // return null so security check stops the pup string from being generated

            // if we're here, then we only need to worry about who the pup spawns as
            if (!options.random_colors.Value)
            {
                // first check for good combination matches
                // if no match found, values list will be the size of number of parents only
                // if a match is found, values list size will be number of parents + 1 and have a color id as its first element
                string clr_id = combination_color(self);

                List<string> values = null;
                // combination_color signals that no pair was found with the literal text "no
                // match", so this comparison must match its final return.
                if (clr_id == "no match")
                {
                    Logger.LogDebug("no good match");
                    values = new List<string>(options.number_of_parents.Value);
                }
                else
                {
                    // For example, two parents, a Survivor and a Hunter, give values of one
                    // survHunt colour followed by each parent's own colour, so each of the three
                    // is picked 1 time in 3.
                    values = new List<string>(options.number_of_parents.Value + 1) { clr_id };
                }

                // collect color ids of players to find what color the player could possibly spawn as (or they could spawn as something else entirely)
                int count = 0;
                // Parent colours are taken from the first number_of_parents players in list order,
                // not from the adults counted in the room; player one's stands in for a player
                // whose creature is not a realized Player.
                if (options.number_of_parents.Value > self.abstractCreature.world.game.Players.Count)
                {
                    Logger.LogDebug("Error not enough players");
                    return null;
                }
                while (count < options.number_of_parents.Value)
                {
                    values.Add(get_color_id(self.abstractCreature.world.game.Players[count].realizedCreature as Player ?? self));
                    count += 1;
                }

                id_str = values[UnityEngine.Random.Range(0, values.Count)];
            }
        } // otherwise its a single parent, and we can just leave it as it is
        else if (!options.random_colors.Value) { id_str = get_color_id(chosenParent); }

        Logger.LogDebug("spawning Pup with id " + id_str);


        string pupString = "SlugNPC<cA>";
        // With that option on, the prefix may be handle_bee_cat's header instead of SlugNPC<cA>;
        // the rest is appended the same way.
        if (bee_cat && options.beepup_varients.Value)
        {
            pupString = OtherModStuff.handle_bee_cat(chosenParent);
        }

        pupString = pupString + id_str + "<cA>" + "SU_S01.-1<cA>Social<cC>REL<rA>ID.-1.0<rA>L<rB>1<smA>" + "<cB>";
        // SlugNPC<cA>{id}<cA>SU_S01.-1 <cA> Social<cC>REL<rA>ID.-1.0<rA>L<rB>1<smA><cB>
        // 0 SU_S01.-1 Social<cC>REL<rA>ID.-1.0<rA>L<rB>1<smA>

        pupString += "Malnourished<cC>False<cB>" + "Pup<cC>True";
        // Glow is written only with neuron_glow on, copying the chosen parent's glowing flag; with
        // it off, the string has no Glow field.
        if (options.neuron_glow.Value)
        {
            if (chosenParent.glowing) { pupString += "<cB>" + "Glow<cC>True"; }
            else { pupString += "<cB>" + "Glow<cC>False"; }
        }
        pupString += "<cB>" + "Mark<cC>False<cB>Karma<cC>0<cB>Drone<cC>False<cB>Cloak<cC>False<cB>FullGrown<cC>False<cB>Stomach<cC>NULL<cB>Social<cC><cB>";

        // This class name always gets Food 3 and skips the variant lookup, even with
        // pups_plus_varients on.
        if (self.SlugCatClass.ToString() == "Outsider")
        {
            pupString += "Food<cC>3<cB>";
        }
        else if (options.pups_plus_varients.Value) // pups plus stuff - this entire operation skips the food variable in pupString
        {
            // The variant follows self, not the chosen parent. A class with no table entry yields
            // the empty string, which has no Food, so set_food's Food 2 is appended.
            string pup_varient = OtherModStuff.get_pup_match(self, slugs_to_pups);

            pupString += pup_varient;
            if (!pup_varient.Contains("Food"))
            {
                pupString += OtherModStuff.set_food(pup_varient, pups_plus); // attaches food amount without overriding a food value that might be in pup_varient 
            }
            Logger.LogDebug("pup varient string: " + pup_varient + "\n");
        }
        else { pupString += "Food<cC>2<cB>"; }

        // Age<cC>0 is written only while adult_spawn_pups is off; with it on, the string has no
        // Age field.
        if (!options.adult_spawn_pups.Value) { pupString += "Age<cC>0<cB>"; }

        return pupString;
    }

    /// <summary>
    /// The first decisive check returns, and the pup checks run only when SlugCatClass is non-null.
    /// MoreSlugcats classes and Watcher match on SlugCatClass, the three base classes on
    /// slugcatStats.name, and the rest on names built at runtime. A class that none of them catch
    /// gets the other toggle.
    /// </summary>
    public bool should_spawn_pups(Player self, RainWorldGame game)
    {
        // first check if its a base game slugcat
        if (self.SlugCatClass != null)
        {
            if (self.JollyOption != null && self.JollyOption.isPup)
            {
                Logger.LogDebug("Playing as a Slugpup (via Jolly Coop)");
                return false;
            }

            if (self.isSlugpup || self.playerState.isPup)
            {
                Logger.LogDebug("Playing as a Slugpup");
                return false;
            }

            if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Slugpup)
            {
                return false;
            }
            else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Artificer)
            {
                return options.artificer.Value;
            }
            else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Saint)
            {
                return options.saint.Value;
            }
            else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Rivulet)
            {
                return options.rivulet.Value;
            }
            else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Spear)
            {
                return options.spear.Value;
            }
            else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Gourmand)
            {
                return options.gourmand.Value;
            }
            else if (self.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Sofanthiel)
            {
                return options.sofanthiel.Value;
            }
            else if (self.SlugCatClass.ToString() == "Watcher")
            {
                return options.watcher.Value;
            }
        }

        if (self.slugcatStats != null && self.slugcatStats.name != null)
        {
            if (self.slugcatStats.name == SlugcatStats.Name.Red)
            {
                return options.hunter.Value;
            }
            else if (self.slugcatStats.name == SlugcatStats.Name.Yellow)
            {
                return options.monk.Value;
            }
            else if (self.slugcatStats.name == SlugcatStats.Name.White)
            {
                return options.survivor.Value;
            }
        }

        if (self.slugcatStats.name == new SlugcatStats.Name("Estranged"))
        {
            Logger.LogDebug("Playing as a pup (Estranged), will not spawn pup");
            return false;
        }
        else if (self.slugcatStats.name == new SlugcatStats.Name("FriendDragonslayer"))
        {
            Logger.LogDebug("Playing as a pup (poacher), will not spawn pup");
            return false;
        }
        else if (game.StoryCharacter == new SlugcatStats.Name("Nightguard"))
        {
            Logger.LogDebug("Playing FCAP. Can spawn pup: " + options.fcap_spawn_pups.Value);
            return options.fcap_spawn_pups.Value;
        }
        return options.other.Value;
    }

    /// <summary>
    /// Counts creatures in the player's abstract room that are SlugNPCs, alive and with a real AI,
    /// looking the room up again for each index. With ModManager.MSC off, the count is 0, so the
    /// cap never blocks.
    /// </summary>
    public int how_many_pups(Player self, RainWorldGame game)
    {
        int pups = 0;

        for (int i = 0; i < game.world.GetAbstractRoom(self.abstractCreature.pos).creatures.Count; i++)
        {
            AbstractCreature thisRoomsAbsMob = game.world.GetAbstractRoom(self.abstractCreature.pos).creatures[i];

            if ((ModManager.MSC) && (thisRoomsAbsMob.creatureTemplate.type == MoreSlugcats.MoreSlugcatsEnums.CreatureTemplateType.SlugNPC)
                && (thisRoomsAbsMob.state.alive) && (thisRoomsAbsMob.abstractAI != null) && (thisRoomsAbsMob.abstractAI.RealAI != null))
            {
                pups += 1;
            }
        }

        return pups;
    }

    // make sure there are enough non-pup slugcats in the shelter so that they can choose the sires
    public bool enough_adults(Player self)
    {
        // Counts realized, living Players in this room that are not slugpups, skipping null
        // entries. For example, three adults and a pup with number_of_parents 3 give true; two
        // adults give false.
        if (self.room.abstractRoom == null || self.room.abstractRoom.creatures == null)
        {
            Logger.LogDebug("PupOnHibernation: enough_adults abstractRoom == null");
            return false;
        }
        int count = 0;

        foreach (AbstractCreature creature in self.room.abstractRoom.creatures)
        {
            if (creature == null || creature.realizedCreature == null || creature.state == null)
            {
                continue;
            }
            else if (creature.realizedCreature is Player && creature.state.alive && !(creature.realizedCreature as Player).isSlugpup)
            {
                count += 1;
            }
        }

        return (count >= options.number_of_parents.Value);
    }

    public string get_color_id(Player self)
    {
        // Uses the player's own class and stats name for both lookups.
        return get_color_id(self, self.SlugCatClass, self.slugcatStats.name);
    }

    /// <summary>
    /// Tries sources in order: a custom colour when custom_colors is on and a custom mode applies,
    /// then the class tables, then the three base stats names, then a hue match on the player's
    /// drawn colour. Each table pick is uniform over its array.
    /// </summary>
    public string get_color_id(Player self, SlugcatStats.Name slugClass, SlugcatStats.Name slugName)
    {
        // coop is read only inside the custom_colors branch, and only when
        // PlayerGraphics.CustomColorsEnabled() is false.
        bool coop = (ModManager.CoopAvailable && (self.room.game.rainWorld.options.jollyColorMode == Options.JollyColorMode.CUSTOM ||
                                            (self.room.game.rainWorld.options.jollyColorMode == Options.JollyColorMode.AUTO && self.IsJollyPlayer)));


        // If player has custom colors, match color to closest pup color
        if (options.custom_colors.Value)
        {
            if (PlayerGraphics.CustomColorsEnabled()) { return match_custom_color(self, 0); }

            // realistically won't happen but its here for security
            if (coop) { return match_custom_color(self, 1); }
        }

        // Or assign base game pup color
        if (slugClass != null)
        {
            if (slugClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Artificer)
            {
                int a = UnityEngine.Random.Range(0, PupColors.artificer.Length);
                return PupColors.artificer[a];
            }
            else if (slugClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Rivulet)
            { 
                int a = UnityEngine.Random.Range(0, PupColors.rivulet.Length);
                return PupColors.rivulet[a];
            }
            else if (slugClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Saint)
            { 
                int a = UnityEngine.Random.Range(0, PupColors.saint.Length);
                return PupColors.saint[a];
            }
            else if (slugClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Spear)
            {
                int a = UnityEngine.Random.Range(0, PupColors.spear.Length);
                return PupColors.spear[a];
            }
            else if (slugClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Gourmand)
            {
                int a = UnityEngine.Random.Range(0, PupColors.gourmand.Length);
                return PupColors.gourmand[a];
            }
            else if (slugClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Sofanthiel)
            {
                int a = UnityEngine.Random.Range(0, PupColors.inv.Length);
                return PupColors.inv[a];
            }
            else if (slugClass.ToString() == "Watcher")
            {
                int a = UnityEngine.Random.Range(0, PupColors.inv.Length);
                return PupColors.inv[a];
            }
            else if (slugClass == new SlugcatStats.Name("Nymph"))
            {
                int a = UnityEngine.Random.Range(0, PupColors.nymph.Length);
                return PupColors.nymph[a];
            }
            else if (slugClass == new SlugcatStats.Name("thelost"))
            {
                int a = UnityEngine.Random.Range(0, PupColors.lost.Length);
                return PupColors.lost[a];
            }
            else if (slugClass == new SlugcatStats.Name("Cloudtail"))
            {
                int a = UnityEngine.Random.Range(0, PupColors.forager.Length);
                return PupColors.forager[a];
            }
        }

        // combination_color calls this with a null class and the Yellow name, which reaches the
        // monk table here unless custom_colors returned earlier.
        if (slugName != null)
        {
            if (slugName == SlugcatStats.Name.Red)
            {
                int a = UnityEngine.Random.Range(0, PupColors.hunter.Length);
                return PupColors.hunter[a];
            }
            else if (slugName == SlugcatStats.Name.Yellow)
            {
                int a = UnityEngine.Random.Range(0, PupColors.monk.Length);
                return PupColors.monk[a];
            }
            else if (slugName == SlugcatStats.Name.White)
            {
                int a = UnityEngine.Random.Range(0, PupColors.survivor.Length);
                return PupColors.survivor[a];
            }
        }

        // A class matched by neither list falls back to the hue match on its drawn colour.
        return match_custom_color(self, 0); // here for security (in case something goes wrong)
    }

    /// <summary>
    /// Sets one flag per recognised class among realized, living players, then returns a random
    /// colour from the first matching pair's table, or "no match". Survivor's pairs are tried
    /// first, then Monk's, Hunter's and so on, each block pairing only with flags later in that
    /// order, so all 36 pairs of the nine flags are covered once. For example, Survivor, Hunter and
    /// Gourmand give survHunt. One class alone, or two players of one class, gives no match.
    /// </summary>
    public string combination_color(Player self)
    {
        bool surv, mnk, hnt, art, riv, gourm, spear, saint, inv;
        surv = mnk = hnt = art = riv = gourm = spear = saint = inv = false;
        // count rises only for players that none of the branches recognise, so recognised players
        // never trigger the break. With number_of_parents 2, after two unrecognised players the
        // next living player reached ends the scan.
        int count = 1;

        foreach (AbstractCreature absPlay in self.abstractCreature.world.game.Players) // no null check on bc it cant really be tested anyway
        {
            if (absPlay == null || absPlay.realizedCreature == null) { continue; }

            Player play = absPlay.realizedCreature as Player;

            if (play.slugcatStats == null) { continue; }

            Logger.LogDebug("PupOnHibernation: class: " + play.SlugCatClass);
            Logger.LogDebug("PupOnHibernation: name: " + play.slugcatStats.name);

            // Dead players are skipped before the count check, so they neither set a flag nor stop
            // the loop.
            if (absPlay.realizedCreature.dead) { continue; }
            if (count > options.number_of_parents.Value) { break; }

            if (play.slugcatStats.name == SlugcatStats.Name.White)
            {
                surv = true;
            }
            else if (play.slugcatStats.name == SlugcatStats.Name.Yellow)
            {
                mnk = true;
            }
            else if (play.slugcatStats.name == SlugcatStats.Name.Red)
            {
                hnt = true;
            }
            else if (play.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Artificer)
            {
                art = true;
            }
            else if (play.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Rivulet)
            {
                riv = true;
            }
            else if (play.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Saint)
            {
                saint = true;
            }
            else if (play.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Spear)
            {
                spear = true;
            }
            else if (play.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Gourmand)
            {
                gourm = true;
            }
            else if (play.SlugCatClass == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Sofanthiel)
            {
                inv = true;
            }
            else { count += 1; } // so this doesn't trigger twice and randomly choose a color
        }

        if (surv)
        {
            if (mnk)
            {
                // Survivor with Monk gives a plain Monk colour through get_color_id instead of a
                // pair table.
                return get_color_id(self, null, SlugcatStats.Name.Yellow);
            }
            else if (hnt)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.survHunt.Length);
                return CombinationColors.survHunt[a];
            }
            else if (gourm)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.survGourm.Length);
                return CombinationColors.survGourm[a];
            }
            else if (art)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.survArti.Length);
                return CombinationColors.survArti[a];
            }
            else if (riv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.survRiv.Length);
                return CombinationColors.survRiv[a];
            }
            else if (spear)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.survSpear.Length);
                return CombinationColors.survSpear[a];
            }
            else if (saint)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.survSaint.Length);
                return CombinationColors.survSaint[a];
            }
            else if (inv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.survInv.Length);
                return CombinationColors.survInv[a];
            }
        }

        if (mnk)
        {
            if (hnt)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.monkHunter.Length);
                return CombinationColors.monkHunter[a];
            }
            else if (gourm)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.monkGourm.Length);
                return CombinationColors.monkGourm[a];
            }
            else if (art)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.monkArti.Length);
                return CombinationColors.monkArti[a];
            }
            else if (riv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.monkRiv.Length);
                return CombinationColors.monkRiv[a];
            }
            else if (spear)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.monkSpear.Length);
                return CombinationColors.monkSpear[a];
            }
            else if (saint)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.monkSaint.Length);
                return CombinationColors.monkSaint[a];
            }
            else if (inv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.monkInv.Length);
                return CombinationColors.monkInv[a];
            }
        }

        if (hnt)
        {
            if (gourm)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.huntGourm.Length);
                return CombinationColors.huntGourm[a];
            }
            else if (art)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.huntArti.Length);
                return CombinationColors.huntArti[a];
            }
            else if (riv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.huntRiv.Length);
                return CombinationColors.huntRiv[a];
            }
            else if (spear)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.huntSpear.Length);
                return CombinationColors.huntSpear[a];
            }
            else if (saint)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.huntSaint.Length);
                return CombinationColors.huntSaint[a];
            }
            else if (inv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.huntInv.Length);
                return CombinationColors.huntInv[a];
            }
        }

        if (gourm)
        {
            if (art)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.GourmArti.Length);
                return CombinationColors.GourmArti[a];
            }
            else if (riv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.GourmRiv.Length);
                return CombinationColors.GourmRiv[a];
            }
            else if (spear)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.GourmSpear.Length);
                return CombinationColors.GourmSpear[a];
            }
            else if (saint)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.GourmSaint.Length);
                return CombinationColors.GourmSaint[a];
            }
            else if (inv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.GourmInv.Length);
                return CombinationColors.GourmInv[a];
            }
        }

        if (art)
        {
            if (riv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.ArtiRiv.Length);
                return CombinationColors.ArtiRiv[a];
            }
            else if (spear)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.ArtiSpear.Length);
                return CombinationColors.ArtiSpear[a];
            }
            else if (saint)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.ArtiSaint.Length);
                return CombinationColors.ArtiSaint[a];
            }
            else if (inv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.ArtiInv.Length);
                return CombinationColors.ArtiInv[a];
            }
        }

        if (riv)
        {
            if (spear)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.RivSpear.Length);
                return CombinationColors.RivSpear[a];
            }
            else if (saint)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.RivSaint.Length);
                return CombinationColors.RivSaint[a];
            }
            else if (inv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.RivInv.Length);
                return CombinationColors.RivInv[a];
            }
        }

        if (spear)
        {
            if (saint)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.SpearSaint.Length);
                return CombinationColors.SpearSaint[a];
            }
            else if (inv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.SpearInv.Length);
                return CombinationColors.SpearInv[a];
            }
        }

        if (saint)
        {
            if (inv)
            {
                int a = UnityEngine.Random.Range(0, CombinationColors.SaintInv.Length);
                return CombinationColors.SaintInv[a];
            }
        }

        return "no match";
    }

    // random number in here is a back up
    public string match_custom_color(Player self, int flag)
    {
        Color own_clr;

        if (flag == 0) { own_clr = PlayerGraphics.SlugcatColor((self.graphicsModule as PlayerGraphics).CharacterForColor); }
        else { own_clr = PlayerGraphics.JollyColor(self.playerState.playerNumber, 0); }

        Color.RGBToHSV(own_clr, out float hue, out float sat, out float val);

        // Near-white (val > 0.97, sat < 0.05) and dark (val < 0.15) are tested first; after that,
        // each band takes the hues above its threshold, from the top down. For example, hue 0.5
        // gives the rivulet table, hue 0.95 gives purple-pink, and hue 0.06 or lower gives red. A
        // grey with val 0.9 and sat 0 is neither white nor dark and, at hue 0, falls to red.
        if (val > 0.97 && sat < 0.05)
        {
            int a = UnityEngine.Random.Range(0, PupColors.survivor.Length);
            Logger.LogDebug("Spawning white pup");
            return PupColors.survivor[a];
        }
        else if (val < 0.15)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.Black.Length);
            Logger.LogDebug("Spawning black pup");
            return CustomColors.Black[a];
        }
        else if (hue > 0.9)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.PurplePink.Length);
            Logger.LogDebug("Spawning purple-pink pup");
            return CustomColors.PurplePink[a];
        }
        else if (hue > 0.79)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.Purple.Length);
            Logger.LogDebug("Spawning purple pup");
            return CustomColors.Purple[a];
        }
        else if (hue > 0.68)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.BluePurple.Length);
            Logger.LogDebug("Spawning blue-purple pup");
            return CustomColors.BluePurple[a];
        }
        else if (hue > 0.62)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.Blue.Length);
            Logger.LogDebug("Spawning blue pup");
            return CustomColors.Blue[a];
        }
        else if (hue > 0.56)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.CyanBlue.Length);
            Logger.LogDebug("Spawning cyan pup");
            return CustomColors.CyanBlue[a];
        }
        else if (hue > 0.48)
        {
            int a = UnityEngine.Random.Range(0, PupColors.rivulet.Length);
            Logger.LogDebug("Spawning riv colored pup");
            return PupColors.rivulet[a];
        }
        else if (hue > 0.4)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.GreenCyan.Length);
            Logger.LogDebug("Spawning green-cyan pup");
            return CustomColors.GreenCyan[a];
        }
        else if (hue > 0.23)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.Green.Length);
            Logger.LogDebug("Spawning green pup");
            return CustomColors.Green[a];
        }
        else if (hue > 0.17)
        {
            int a = UnityEngine.Random.Range(0, PupColors.saint.Length);
            Logger.LogDebug("Spawning green-yellow pup");
            return PupColors.saint[a];
        }
        else if (hue > 0.14)
        {
            int a = UnityEngine.Random.Range(0, PupColors.monk.Length);
            Logger.LogDebug("Spawning yellow pup");
            return PupColors.monk[a];
        }
        else if (hue > 0.11)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.OrangeYellow.Length);
            Logger.LogDebug("Spawning orange-yellow pup");
            return CustomColors.OrangeYellow[a];
        }
        else if (hue > 0.06)
        {
            int a = UnityEngine.Random.Range(0, CustomColors.Orange.Length);
            Logger.LogDebug("Spawning orange pup");
            return CustomColors.Orange[a];
        }

        int b = UnityEngine.Random.Range(0, CustomColors.Red.Length);
        Logger.LogDebug("Spawning red pup");
        return CustomColors.Red[b];
    }

    // custom save string so that we can keep track with a perminant counter
    public string SaveToString_hook(On.SaveState.orig_SaveToString orig, SaveState self)
    {
        // The game's text comes first and the counter is appended as
        // CYCLESSINCEPUP<svB>count<svA>, so a count of 3 adds CYCLESSINCEPUP<svB>3<svA>. A
        // SaveState with no counter writes nothing.
        string text = orig(self);

        CycleCount cyc;
        if (cyclesSinceLastSlugpup.TryGetValue(self, out cyc)) { text += "CYCLESSINCEPUP<svB>" + cyc.get_count() + "<svA>"; }

        return text;
    }

    /// <summary>
    /// Reads the first saved counter and strips it, and every later copy, from str before orig sees
    /// it, so the game's loader never gets these entries. A save without the tag starts at 0.
    /// </summary>
    public void LoadGame(On.SaveState.orig_LoadGame orig, SaveState self, string str, RainWorldGame game)
    {
        try
        {
            CycleCount new_cyc = new CycleCount();

            int startindex = str.IndexOf("CYCLESSINCEPUP<svB>");

            if (startindex != -1)
            {
                // For example, for ...CYCLESSINCEPUP<svB>4<svA>... sub is "4", the counter becomes
                // 4, and the 19 + 1 + 5 characters of the entry are cut.
                startindex += "CYCLESSINCEPUP<svB>".Length;
                int index = str.IndexOf("<svA>", startindex);

                string sub = str.Substring(startindex, index - startindex);
                new_cyc.set_count(int.Parse(sub));
                str = str.Remove(startindex - "CYCLESSINCEPUP<svB>".Length, "CYCLESSINCEPUP<svB>".Length + sub.Length + "<svA>".Length);

                // Later copies are dropped unread, so only the first value counts.
                while (str.IndexOf("CYCLESSINCEPUP<svB>") != -1)
                {
                    startindex = str.IndexOf("CYCLESSINCEPUP<svB>") + "CYCLESSINCEPUP<svB>".Length;
                    index = str.IndexOf("<svA>", startindex);

                    sub = str.Substring(startindex, index - startindex);
                    str = str.Remove(startindex - "CYCLESSINCEPUP<svB>".Length, "CYCLESSINCEPUP<svB>".Length + sub.Length + "<svA>".Length);
                }
            }
            // Add throws if self already has an entry. That, a <svA> that is not found or a
            // non-numeric count ends in the catch, which logs the error and lets orig run on str
            // with any removals already made.
            cyclesSinceLastSlugpup.Add(self, new_cyc);
        }
        catch (Exception err)
        {
            Logger.LogDebug("Error Loading Game: " + err);
        }

        orig(self, str, game);
    }

    void check_string(On.MoreSlugcats.PlayerNPCState.orig_LoadFromString orig, MoreSlugcats.PlayerNPCState self, string[] s)
    {
        orig(self, s);
        Logger.LogDebug("test string check: ");

        for (int i = 0; i < s.Length; i++)
        {
            Logger.LogDebug(s[i]);
        }
    }

    void check_lizard_string(On.LizardState.orig_LoadFromString orig, LizardState self, string[] s)
    {
        orig(self, s);
        Logger.LogDebug("test string check: ");

        for (int i = 0; i < s.Length; i++)
        {
            Logger.LogDebug(s[i]);
        }
    }

    // General Debugging Stuff
    #region
    private string buildDebugString(Player self, RainWorldGame game)
    {
        // Logs the same inputs that spawn_pup tests: live pups against max_pups, food against the
        // maximum, and the pips setting only when consume_food is on. It counts pups separately
        // from spawn_pup's own call.
        string str = "max pups: " + options.max_pups.Value + "\n\tcurrent: " + how_many_pups(self, game) + "\n\tremove_cap = " + options.remove_cap.Value;
        str += "\n\tcurrent food: " + self.FoodInStomach + "\n\tmax food: " + self.MaxFoodInStomach + "\n\tconsume food pips: " + options.consume_food.Value;
        if (options.consume_food.Value)
        {
            str += "\n\tpips required: " + options.number_of_pips.Value;
        }

        return str;
    }

    private void debugPrintPending(Player self)
    {
        int count = 1;
        Logger.LogDebug("Printing pending friends list:");
        foreach (string s in self.abstractCreature.world.game.GetStorySession.saveState.pendingFriendCreatures)
        {
            if (s == null)
            {
                Logger.LogDebug("null, bleh");
            }
            else
            {
                Logger.LogDebug("string " + count + ": " + s);
            }

            count += 1;
        }
    }
    #endregion
}

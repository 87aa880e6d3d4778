/*
 * Binds the mod's settings to stored config keys and lays them out on one options tab. The
 * constructor creates every Configurable with a default and, for integers, an accepted range.
 * PupOnHibernationMain reads them through .Value when a survived cycle ends, so menu edits apply
 * from the next check. Initialize only builds widgets: each checkbox or slider wraps one of those
 * Configurables. Most positions come from two constants computed from 600, while the Spawn
 * Generation column and the slugcat rows use fixed numbers.
 */
using System;
using Menu.Remix.MixedUI;
using Menu.Remix.MixedUI.ValueTypes;
using PupOnHibernation;
using UnityEngine;

namespace PupOnHibernation;

public sealed class OptionsMenu : OptionInterface
{
    /// <summary>
    /// modInstance is not read here. Each key string names where a setting is stored, so changing a
    /// key makes that setting start again from its default.
    /// </summary>
    public OptionsMenu(PupOnHibernationMain modInstance)
    {
        // The threshold runs from 1 to 255, default 2. With 2, the guarantee applies on the second
        // survived cycle after the counter was last reset, because spawn_pup compares the counter
        // with >=; the food and cap checks must still pass.
        cycles_to_guarantee_spawn = this.config.Bind<int>("Genetic_Slugpups_GCTS", 2, new ConfigAcceptableRange<int>(1, 255));
        guarantee_spawn = this.config.Bind<bool>("Genetic_Slugpups_GS", true);
        neuron_glow = this.config.Bind<bool>("Genetic_Slugpups_GCTNN", false);
        adult_spawn_pups = this.config.Bind<bool>("Genetic_Slugpups_ASP", false);
        consume_food = this.config.Bind<bool>("Genetic_Slugpups_CFFD", true);
        remove_cap = this.config.Bind<bool>("Genetic_Slugpups_RC", false);

        // At 1 the pup's colour comes from the one chosen parent. Above 1, createPupString needs
        // that many adults in the room and, unless random_colors is on, that many players, and it
        // mixes their colours.
        number_of_parents = this.config.Bind<int>("Genetic_Slugpups_NOP", 1, new ConfigAcceptableRange<int>(1, 4));
        custom_colors = this.config.Bind<bool>("Genetic_Slugpups_CC", false);

        // Both chances are compared with a roll of 0 to 99, so 100 always passes and 0 never does.
        // spawn_chance may be as low as -5; at or below 0 the guarantee is the only way a pup
        // spawns.
        twin_chance = this.config.Bind<int>("Genetic_Slugpups_TC", 10, new ConfigAcceptableRange<int>(0, 100));
        spawn_chance = this.config.Bind<int>("Genetic_Slugpups_SC", 100, new ConfigAcceptableRange<int>(-5, 100));
        // number_of_pips is an upper limit, since spawn_pup never removes more than the pips above
        // the hibernation requirement. max_pups is compared with the live pups counted in the
        // player's room, and remove_cap skips that comparison.
        number_of_pips = this.config.Bind<int>("Genetic_Slugpups_PIPS", 1, new ConfigAcceptableRange<int>(1, 5));
        max_pups = this.config.Bind<int>("Genetic_Slugpups_MP", 25, new ConfigAcceptableRange<int>(1, 100));

        // slugcats
        survivor = this.config.Bind<bool>("Genetic_Slugpups_S", true);
        monk = this.config.Bind<bool>("Genetic_Slugpups_M", true);
        hunter = this.config.Bind<bool>("Genetic_Slugpups_H", true);
        artificer = this.config.Bind<bool>("Genetic_Slugpups_A", false);
        saint = this.config.Bind<bool>("Genetic_Slugpups_SSS", true);
        rivulet = this.config.Bind<bool>("Genetic_Slugpups_R", false);
        spear = this.config.Bind<bool>("Genetic_Slugpups_SSP", false);
        gourmand = this.config.Bind<bool>("Genetic_Slugpups_G", true);
        watcher = this.config.Bind<bool>("Genetic_Slugpups_WT", false);
        sofanthiel = this.config.Bind<bool>("Genetic_Slugpups_SOF", true);
        other = this.config.Bind<bool>("Genetic_Slugpups_O", false);

        // should_spawn_pups reads this toggle only when the game's story character has one
        // particular name. It reads other for any class that none of its checks recognise.
        fcap_spawn_pups = this.config.Bind<bool>("Genetic_Slugpups_FSP", false);

        // This takes effect only when the bee_cat flag was set at startup; createPupString then
        // takes the string's opening from handle_bee_cat.
        beepup_varients = this.config.Bind<bool>("Genetic_Slugpups_BV", false); // requires the custom color option from BeeCat to be toggled
        // When on, the pup keeps the fresh world ID as its ID string instead of a colour ID, both
        // with one parent and with several.
        random_colors = this.config.Bind<bool>("Genetic_Slugpups_RCLR", false);
        // When on, createPupString appends the variant chosen by get_pup_match, plus a food field
        // from set_food if the variant has none.
        pups_plus_varients = this.config.Bind<bool>("Genetic_Slugpups_PPVAR", false);
    }

    public readonly Configurable<int> cycles_to_guarantee_spawn, twin_chance, spawn_chance,
        number_of_pips, number_of_parents, max_pups;

    public readonly Configurable<bool> guarantee_spawn, neuron_glow, adult_spawn_pups, consume_food, remove_cap, custom_colors,
        artificer, rivulet, saint, spear, gourmand, watcher, sofanthiel, hunter,
        monk, survivor, other, fcap_spawn_pups;

    public readonly Configurable<bool> beepup_varients, random_colors, pups_plus_varients;


    public UIelement[] UIArrPlayerOptions;
    public OpCheckBox FriendlyCheckBoxCyc, FriendlyCheckBoxST, FriendlyCheckBoxDF, FriendlyCheckBoxRE;


    /// <summary>
    /// Only builds and places widgets; the values they edit already exist from the constructor.
    /// Each group is a block of locals that is added to the tab at its end, so an element created
    /// but left out of AddItems is not shown.
    /// </summary>
    public override void Initialize()
    {
        // Dims used to calculate where things should be placed
        const float y = 600f - 30f - 40f;
        // y works out to 530 and topY to 460. Section headers sit 30 below topY, at 430.
        const float topY = y - 30f - 40f;

        OpTab optionTab = new OpTab(this, "Options");    //"Options" tab
        Tabs = new OpTab[2];
        Tabs[0] = optionTab;

        // Miscellanious Config Stuff (that was a joke btw)
        {
            // x = 300 - 151 = 149, so the 300-wide header spans 149 to 449.
            OpLabel togglesHeader = new OpLabel(new Vector2(300f - 151f, topY - 30), new Vector2(300f, 10f), "Toggles", bigText: true);

            // Each toggle row is a checkbox at x = 15 that holds the setting, plus a plain label
            // at x = 152. Checkboxes step down 30 units per row from y - 60: 470, 440, 410, 380,
            // 350, 320.
            OpCheckBox guaranteeCheck = new OpCheckBox(guarantee_spawn, new Vector2(15f, y - 30f - 30f))
            {
                description = Helper.BreakSentence("are pups guarenteed to spawn for the current slugcat every X cycles? When disabled, this check is skipped."
                        + " 'Guarantee Cycle Threshold' (found in the 'Random Spawn Properties' group above) controls what counts as X cycles")
            };
            OpLabel guaranteeLabel = new OpLabel(152f, y - 30f - 35f, "Guarantee Spawn");

            OpCheckBox glowCheck = new OpCheckBox(neuron_glow, new Vector2(15f, y - 30f - 60f))
            {
                description = Helper.BreakSentence("(BeeCat pups will always glow) - does pups of cycle count and does pup glow correspond with stored memory of last pup spawned. Off using other methods")
            };
            OpLabel glowLabel = new OpLabel(152f, y - 30f - 55f, "Random Beecat Glow");

            OpCheckBox adultCheck = new OpCheckBox(adult_spawn_pups, new Vector2(15f, y - 30f - 90f))
            {
                description = Helper.BreakSentence("normally, pups are created with age 3000. With this toggle, pups will be at age 0. This makes their heads and mouthparts smaller")
            };
            OpLabel adultLabel = new OpLabel(152f, y - 30f - 85f, "Spawn Adult Pups");

            OpCheckBox foodCheck = new OpCheckBox(consume_food, new Vector2(15f, y - 30f - 120f))
            {
                description = Helper.BreakSentence("will a pup only spawn when the current slugcat has full food pips? also determines if food pips are removed or not during hibernation")
            };
            OpLabel foodLabel = new OpLabel(152f, y - 30f - 115f, "Consume Hibernation Food Requirement?");

            OpCheckBox capCheck = new OpCheckBox(remove_cap, new Vector2(15f, y - 30f - 150f))
            {
                description = Helper.BreakSentence("is the pup spawn cap removed? this will also skip the check for if the pup cap is reached")
            };
            OpLabel capLabel = new OpLabel(152f, y - 30f - 145f, "Remove Pup Cap");

            OpCheckBox customColorCheck = new OpCheckBox(custom_colors, new Vector2(15f, y - 30f - 180f))
            {
                description = Helper.BreakSentence("does pup color match custom slugcat color? requires custom colors that CAN be mapped to a constant pup color. Does nothing if disabled and is overridden by base game colors (if enabled)")
            };
            OpLabel customColorLabel = new OpLabel(152f, y - 30f - 175f, "Use Custome Slugcat Colors");

            optionTab.AddItems(togglesHeader, guaranteeCheck, guaranteeLabel, glowCheck, glowLabel, adultCheck, adultLabel,
                foodCheck, foodLabel, capCheck, capLabel, customColorCheck, customColorLabel);
        }

        // Spawn Generation
        {
            // Header x is 505 - 151 = 354. The labels and sliders in this column use fixed
            // coordinates at x = 453, so changing y or topY does not move them.
            OpLabel spawnGenerationHeader = new OpLabel(new Vector2(505f - 151f, topY - 30), new Vector2(300f, 10f), "Spawn Generation", bigText: true);


            OpLabel spawnChanceLabel = new OpLabel(new Vector2(453f, 517f), new Vector2(104f, 30f), "Range Limit (<100%)", bigText: true);
            // This slider is bound to the same spawn_chance as the Random Spawn Chance slider
            // below, so both controls show and edit one value.
            OpSlider spawnChanceSlider = new OpSlider(spawn_chance, new Vector2(453f, 480f), 100, true);


            OpLabel twinChanceLabel = new OpLabel(new Vector2(453f, 417f), new Vector2(104f, 30f), "Twin Chance", bigText: true);
            OpSlider twinChanceSlider = new OpSlider(twin_chance, new Vector2(453f, 380f), 100, true);


            OpLabel pipsLabel = new OpLabel(new Vector2(453f, 317f), new Vector2(104f, 30f), "Pips Per Pup", bigText: true);
            OpSlider pipsSlider = new OpSlider(number_of_pips, new Vector2(453f, 280f), 4, true);


            OpLabel maxPupsLabel = new OpLabel(new Vector2(453f, 217f), new Vector2(104f, 30f), "Pup Cap (>1000%)", bigText: true);
            // Each label sits 37 units above its slider (517 over 480), and each pair is 100 units
            // below the one before.
            OpSlider maxPupsSlider = new OpSlider(max_pups, new Vector2(453f, 180f), 100, true);


            optionTab.AddItems(spawnGenerationHeader, spawnChanceLabel, spawnChanceSlider, twinChanceLabel, twinChanceSlider,
                pipsLabel, pipsSlider, maxPupsLabel, maxPupsSlider);
        }

        // Random Spawn Amounts
        {
            // x = 40 - 151 = -111. From topY = 460, the threshold label sits at 396 and its slider
            // at 360; the chance label sits at 286 and its slider 36 lower, at 250.
            OpLabel randomSpawnHeader = new OpLabel(new Vector2(40f - 151f, topY - 30), new Vector2(300f, 10f), "Random Spawn Properties", bigText: true);

            OpLabel guaranteeCyclesLabel = new OpLabel(new Vector2(25f, topY - 64), new Vector2(125f, 30f), "Guarentee Cycle Threshold");
            OpSlider guaranteeCyclesSlider = new OpSlider(cycles_to_guarantee_spawn, new Vector2(25f, topY - 100), 255);

            OpLabel randomSpawnChanceLabel = new OpLabel(new Vector2(25f, topY - 174), new Vector2(104f, 30f), "Random Spawn Chance");
            OpSlider randomSpawnChanceSlider = new OpSlider(spawn_chance, new Vector2(25f, topY - 174 - 36), 255);

            optionTab.AddItems(randomSpawnHeader, guaranteeCyclesLabel, guaranteeCyclesSlider, randomSpawnChanceLabel, randomSpawnChanceSlider);
        }

        // Spawnable Slugcats (w/ cat)
        {
            // Header and container share x = 40 * 8 - 151 + 30 = 199. The header's y is y + 30 =
            // 560 and the container's is 40 * 3 - 151 = -31.
            OpLabel slugcatSpawnsHeader = new OpLabel((600f / 15f) * 8f - (151f) + 30, y + 30, "Slugcat Spawns", bigText: true);

            OpContainer slugcatSpawns = new OpContainer(new Vector2((600f / 15f) * 8f - (151f) + 30, (600f / 15f) * 3f - (151f)));

            // Row n puts the checkbox at 21n + 85 and its label at 21n + 90. Rows follow the
            // multipliers, not the order written: Survivor 0, Monk 1, Hunter 2, Artificer 3,
            // Rivulet 4, Spear 5, Saint 6, Gourmand 7, Watcher 8, Sofanthiel 9, Other 10, fcap 11,
            // so the top checkbox is at 316.
            const float rowHeight = 21f;

            OpCheckBox survivorCheck = new OpCheckBox(survivor, new Vector2(5, 100 - 15));
            OpLabel survivorLabel = new OpLabel(30, 100 - 10, "Survivor");

            OpCheckBox monkCheck = new OpCheckBox(monk, new Vector2(5, rowHeight + 100 - 15));
            OpLabel monkLabel = new OpLabel(30, rowHeight + 100 - 10, "Monk");

            OpCheckBox hunterCheck = new OpCheckBox(hunter, new Vector2(5, 2 * rowHeight + 100 - 15));
            OpLabel hunterLabel = new OpLabel(30, 2 * rowHeight + 100 - 10, "Hunter");

            OpCheckBox artiCheck = new OpCheckBox(artificer, new Vector2(5, 3 * rowHeight + 100 - 15));
            OpLabel artiLabel = new OpLabel(30, 3 * rowHeight + 100 - 10, "Artificer");

            OpCheckBox saintCheck = new OpCheckBox(saint, new Vector2(5, 6 * rowHeight + 100 - 15));
            OpLabel saintLabel = new OpLabel(30, 6 * rowHeight + 100 - 10, "Saint");

            OpCheckBox rivCheck = new OpCheckBox(rivulet, new Vector2(5, 4 * rowHeight + 100 - 15));
            OpLabel rivLabel = new OpLabel(30, 4 * rowHeight + 100 - 10, "Rivulet");

            OpCheckBox spearCheck = new OpCheckBox(spear, new Vector2(5, 5 * rowHeight + 100 - 15));
            OpLabel spearLabel = new OpLabel(30, 5 * rowHeight + 100 - 10, "Spear");

            OpCheckBox gourmandCheck = new OpCheckBox(gourmand, new Vector2(5, 7 * rowHeight + 100 - 15));
            OpLabel gourmandLabel = new OpLabel(30, 7 * rowHeight + 100 - 10, "Gourmand");

            OpCheckBox watcherCheck = new OpCheckBox(watcher, new Vector2(5, 8 * rowHeight + 100 - 15));
            OpLabel watcherLabel = new OpLabel(30, 8 * rowHeight + 100 - 10, "Watcher");

            OpCheckBox sofanthielCheck = new OpCheckBox(sofanthiel, new Vector2(5, 9 * rowHeight + 100 - 15));
            OpLabel sofanthielLabel = new OpLabel(30, 9 * rowHeight + 100 - 10, "Sofanthiel");

            // 11f makes this product a float but gives the same 316 as the integer pattern; the
            // label uses the integer form and lands at 321.
            OpCheckBox fcapCheck = new OpCheckBox(fcap_spawn_pups, new Vector2(5, 11f * rowHeight + 100 - 15));
            OpLabel fcapLabel = new OpLabel(30, 11 * rowHeight + 100 - 10, "FCAP");

            OpCheckBox otherCheck = new OpCheckBox(other, new Vector2(5, 10 * rowHeight + 100 - 15));
            OpLabel otherLabel = new OpLabel(30, 10 * rowHeight + 100 - 10, "Other");

            // The header goes into the container with the rows, and only the container itself is
            // added to the tab.
            slugcatSpawns.AddItems(slugcatSpawnsHeader, survivorCheck, survivorLabel, monkCheck, monkLabel, hunterCheck, hunterLabel, artiCheck, artiLabel, saintCheck, saintLabel,
                rivCheck, rivLabel, spearCheck, spearLabel, gourmandCheck, gourmandLabel, watcherCheck, watcherLabel, sofanthielCheck, sofanthielLabel, fcapCheck,
                fcapLabel, otherCheck, otherLabel);
            optionTab.AddItems(slugcatSpawns);

            // Beecat Options
            {
                // x works out to 80 - 14.96 + 11, about 76.04, and y to 560, level with the
                // slugcat header.
                OpContainer beeDiv = new OpContainer(new Vector2((600f / 30f) * 4 - (600f / 40.1f) + 11f, y + 30f));

                OpLabel beeHead = new OpLabel(0, 0, "BeeCat Options", bigText: true);

                // This description passes a width of 300 to Helper.BreakSentence, while the toggle
                // descriptions above call it without one.
                OpCheckBox beeCheck = new OpCheckBox(beepup_varients, new Vector2(5f, -30))
                {
                    description = Helper.BreakSentence("do beecat pups spawn as varients of bee cat or defualt slugpup?%BREAK%Not compatible with neuron glow option%BREAK%Requirement: custom bee pup colors (toggleable in BeeCat options)", 300)
                };
                OpLabel beeLabel = new OpLabel(26, -25, "Use Varients");

                beeDiv.AddItems(beeHead, beeCheck, beeLabel);
                optionTab.AddItems(beeDiv);
            }
        }
    }
}

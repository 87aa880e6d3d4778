/*
 * Tests the plugin end to end through Host. Most tests load the plugin with its hooks, set options
 * on the registered OptionsMenu, build a shelter and end a cycle through SaveState. They then read
 * the pup string queued in pendingFriendCreatures, the player's food or the save string. Hooks,
 * colours, the options registry and BeeWorld's save name are static, so every test disposes its
 * Host to take the hooks off, and the tests run one at a time.
 */
using System.Linq;
using BeeWorld;
using Menu.Remix.MixedUI;
using PupOnHibernation;
using Xunit;

namespace PupOnHibernation.Tests;

// One test for each thing the plugin does, through the plugin as the game joins it.
public class PluginTests
{
    /// <summary>
    /// Takes the text between the first and second &lt;cA&gt;, or to the end if there is no second
    /// one, which these tests treat as the pup's colour id.
    /// </summary>
    private static string ColourId(string pup) => pup.Split("<cA>")[1];

    [Fact]
    public void ModInitRegistersTheOptionsScreen()
    {
        // The registry is static and may still hold a screen from an earlier test, so it is
        // cleared first; a screen found afterwards can only come from this Host's mod init.
        MachineConnector.SetRegisteredOI(PupOnHibernationMain.PLUGIN_GUID, null);

        using Host host = new Host();

        Assert.IsType<OptionsMenu>(MachineConnector.GetRegisteredOI(PupOnHibernationMain.PLUGIN_GUID));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PostModInitUsesPupsPlusAndBeeCatOnlyWhenTheyAreActive(bool active)
    {
        using Host host = new Host();
        // Host already ran PostModsInit with every dependency active, so running it again with the
        // list emptied makes the plugin look again with none of them present.
        if (!active)
        {
            ModManager.ActiveMods.Clear();
            host.rainWorld.PostModsInit();
        }

        Assert.Equal(active, host.OnePup(host.Shelter("White")).Contains("Food<cC>1<cB>"));
        // The BeeCat prefix also needs the other-mods option, as in
        // BeeParentGetsThePrefixOfItsSaveData.
        host.options.other.Value = true;
        Assert.Equal(active, host.OnePup(host.Shelter("beeworld")).StartsWith("ExternalID<vA>"));
    }

    [Fact]
    public void OptionsScreenHasThreeTabsWithAControlForEverySetting()
    {
        using Host host = new Host();

        // Tabs is empty until Initialize builds it.
        host.options.Initialize();

        Assert.Equal(3, host.options.Tabs.Length);
        string[] bound = host.options.Tabs.SelectMany(tab => tab.items).OfType<UIconfig>().Select(control => control.cfgEntry.key).ToArray();
        // Comparing the sorted keys with duplicates kept proves that each of the 27 settings has
        // exactly one control and that no control is bound to anything else.
        Assert.Equal(27, bound.Distinct().Count());
        Assert.Equal(host.options.config.configurables.Keys.OrderBy(key => key), bound.OrderBy(key => key));
    }

    [Fact]
    public void SurvivingCycleQueuesOnePupAndTakesTheSurplusFood()
    {
        using Host host = new Host();
        host.options.number_of_pips.Value = 5;
        // The shelter player starts at 7 of 7 pips and needs 4 to hibernate; with the pup queued,
        // the test expects 4 pips left.
        RainWorldGame game = host.Shelter("White");

        string pup = host.OnePup(game);

        Assert.StartsWith("SlugNPC<cA>", pup);
        Assert.Contains(ColourId(pup), PupColors.survivor);
        Assert.Equal(4, Host.PlayerAt(game, 0).FoodInStomach);
    }

    [Fact]
    public void CustomColourPicksTheTableOfItsHue()
    {
        using Host host = new Host();

        // Through the stub's RGBToHSV, 2040ff gives r 0.125, g 0.251 and b 1, so blue is the
        // maximum and the hue is (4 + (0.125 - 0.251) / 0.875) / 6, about 0.64. That is about 231
        // degrees, which selects the Blue table.
        Assert.Contains(ColourId(host.OnePup(host.Shelter("Red:2040ff"))), CustomColors.Blue);
    }

    [Fact]
    public void TwoParentsDrawFromTheirPairOrTheirOwnTables()
    {
        using Host host = new Host();
        host.options.number_of_parents.Value = 2;

        string id = ColourId(host.OnePup(host.Shelter("White", "Red")));

        // White and Red parents: the id may come from their combined table or from either parent's
        // own table.
        Assert.Contains(id, CombinationColors.survHunt.Concat(PupColors.survivor).Concat(PupColors.hunter));
    }

    // Player 2's creature is not realized, whether it is drawn as the one parent or is one of
    // the first two; player one stands in for it.
    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void UnrealizedCoopPlayerLeavesPlayerOneAsTheParent(int parents)
    {
        using Host host = new Host();
        host.CertainPup();
        // Food is left alone, so the players stay full and every one of the 20 cycles can queue a
        // pup. The 20 runs make it likely that player 2 is drawn at least once.
        host.options.consume_food.Value = false;
        host.options.number_of_parents.Value = parents;
        RainWorldGame game = host.Shelter("White", "Red", "White");
        game.Players[1].realizedCreature = null;

        for (int i = 0; i < 20; i++) { Host.EndCycle(game); }

        Assert.All(game.GetStorySession.saveState.pendingFriendCreatures, pup => Assert.Contains(ColourId(pup), PupColors.survivor));
        Assert.Equal(20, game.GetStorySession.saveState.pendingFriendCreatures.Count);
    }

    [Fact]
    public void RandomColoursUseTheNewEntityId()
    {
        using Host host = new Host();
        host.options.random_colors.Value = true;
        RainWorldGame game = host.Shelter("White");

        string id = ColourId(host.OnePup(game));

        // The test's own GetNewID call hands out the next number, so the pup's id is one below it.
        // For example, if the pup took ID.-1.0, this call returns number 1.
        Assert.Equal("ID.-1." + (game.GetNewID().number - 1), id);
    }

    [Fact]
    public void SaintParentGetsATundraPup()
    {
        using Host host = new Host();
        host.options.saint.Value = true;

        Assert.Contains("<cB>Variant<cC>Tundrapup<cB>", host.OnePup(host.Shelter("Saint")));
    }

    // handle_bee_cat: each save name BeePupToSave gives has its own ExternalID prefix.
    [Theory]
    [InlineData("BeeCatData", "ExternalID<vA><SlugNPC<cG>3<vA><vA>BeeCatData<cG>ID.1.")]
    [InlineData("JekniubBeepupData", "ExternalID<vA><SlugNPC<cG>1<vA><vA>JekniubBeepupData<cG>ID.1.")]
    [InlineData("JekniubBeeData", "ExternalID<vA><SlugNPC<cG>2<vA><vA>JekniubBeeData<cG>ID.1.")]
    [InlineData("SomeOtherData", "SlugNPC<cA>ID.1.")]
    public void BeeParentGetsThePrefixOfItsSaveData(string save_data, string prefix)
    {
        using Host host = new Host();
        host.options.other.Value = true;
        // pupSaveData is static and decides which name BeePupToSave hands the plugin; a name
        // outside the three known ones gets the plain SlugNPC<cA> start.
        BeeWorldModule.pupSaveData = save_data;

        Assert.StartsWith(prefix, host.OnePup(host.Shelter("beeworld")));
    }

    [Fact]
    public void GlowingParentWithNeuronGlowGetsAGlowingPup()
    {
        using Host host = new Host();
        host.options.neuron_glow.Value = true;
        RainWorldGame game = host.Shelter("White");
        // glowing is set straight on the realized player; the stub has nothing else that sets it.
        Host.PlayerAt(game, 0).glowing = true;

        Assert.Contains("<cB>Glow<cC>True<cB>", host.OnePup(game));
    }

    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void AgeZeroIsWrittenOnlyWithoutAdultPups(bool adult_spawn_pups, bool age_written)
    {
        using Host host = new Host();
        host.options.adult_spawn_pups.Value = adult_spawn_pups;

        Assert.Equal(age_written, host.OnePup(host.Shelter("White")).EndsWith("Age<cC>0<cB>"));
    }

    [Fact]
    public void CounterIsSavedAndLoadedWithoutReachingTheGamesLoader()
    {
        using Host host = new Host();
        // With spawn chance 0 no pup is queued, so the counter goes to the save; after these two
        // cycles the test expects 1.
        host.options.spawn_chance.Value = 0;
        RainWorldGame game = host.Shelter("White");
        Host.EndCycle(game);
        SaveState save = Host.EndCycle(game);

        Assert.EndsWith("CYCLESSINCEPUP<svB>1<svA>", save.SaveToString());

        SaveState loaded = new SaveState();
        // The plugin takes the CYCLESSINCEPUP pairs out before the stub's loader reads the string,
        // so only OTHER lands among the unknown pairs. The key appears twice, and the value saved
        // again is 6, not the later 2.
        loaded.LoadGame("CYCLENUM<svB>4<svA>CYCLESSINCEPUP<svB>6<svA>OTHER<svB>x<svA>CYCLESSINCEPUP<svB>2<svA>", game);
        Assert.Equal(["OTHER<svB>x"], loaded.unrecognizedSaveStrings);
        Assert.Equal(4, loaded.cycleNumber);
        Assert.Equal("CYCLENUM<svB>4<svA>OTHER<svB>x<svA>CYCLESSINCEPUP<svB>6<svA>", loaded.SaveToString());
    }

    [Fact]
    public void RegisteredPupsAreFormattedAndTheCallersArrayIsKept()
    {
        using Host host = new Host();
        host.options.other.Value = true;
        string[] names = ["Aquaticpup"];

        // The caller's array must still read Aquaticpup afterwards, and a pup of the Nymph class
        // must carry that variant with Prioritize false.
        PupOnHibernationMain.register_many_pups("Nymph", names);

        Assert.Contains("<cB>Variant<cC>Aquaticpup<cB>Prioritize<cC>false<cB>", host.OnePup(host.Shelter("Nymph")));
        Assert.Equal(["Aquaticpup"], names);
    }
}

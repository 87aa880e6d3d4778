/*
 * These xUnit tests check the rules that decide how many pups a shelter queues when a cycle ends,
 * and the counter that the save keeps. Each test builds a disposable Host and sets its options or
 * toggles. It then puts players in a shelter, ends one or more cycles through Host.EndCycle, and
 * asserts on the returned SaveState. AddPup fills the first abstract room with extra SlugNPC
 * creatures so the cap tests can vary the room's count. The last tests cover loading a save whose
 * counter is malformed, and registration calls that throw ArgumentNullException.
 */
using System;
using PupOnHibernation;
using Xunit;

namespace PupOnHibernation.Tests;

// The rules, branches and error paths that the end of a cycle and the save rest on.
public class RuleTests
{
    // A pup (SlugNPC) in the shelter room, alive or dead, with or without a realized AI.
    private static void AddPup(RainWorldGame game, bool alive, bool realized)
    {
        // Every pup goes into abstractRooms[0], the room the tests read as the shelter; realized
        // false leaves RealAI null, so the pup has an AI record but no AI.
        game.world.abstractRooms[0].creatures.Add(new AbstractCreature
        {
            world = game.world,
            state = new CreatureState { alive = alive },
            creatureTemplate = new CreatureTemplate { type = MoreSlugcats.MoreSlugcatsEnums.CreatureTemplateType.SlugNPC },
            abstractAI = new AbstractCreatureAI { RealAI = realized ? new ArtificialIntelligence() : null }
        });
    }

    /// <summary>
    /// The rows show that White gets no pup with its toggle off or with any one of three pup forms
    /// set. Estranged and FriendDragonslayer get none even with a toggle on. Nightguard gets one
    /// only with fcap_spawn_pups on, not with another toggle. Unknowncat gets one with an unrelated
    /// toggle on, and none when no toggle is set.
    /// </summary>
    [Theory]
    [InlineData("White", "survivor", false, null, 0)]
    [InlineData("White", null, false, "isSlugpup", 0)]
    [InlineData("White", null, false, "isPup", 0)]
    [InlineData("White", null, false, "jolly pup", 0)]
    [InlineData("Estranged", "other", true, null, 0)]
    [InlineData("FriendDragonslayer", "other", true, null, 0)]
    [InlineData("Nightguard", "fcap_spawn_pups", true, null, 1)]
    [InlineData("Nightguard", "other", true, null, 0)]
    [InlineData("Unknowncat", "other", true, null, 1)]
    [InlineData("Unknowncat", null, false, null, 0)]
    public void ShouldSpawnPupsFollowsTheClassAndItsToggle(string slug, string toggle, bool on, string pup_form, int pups)
    {
        using Host host = new Host();
        host.CertainPup();
        // A null toggle leaves the host's toggles as they are.
        if (toggle != null) { host.Toggle(toggle, on); }
        RainWorldGame game = host.Shelter(slug);
        Player player = Host.PlayerAt(game, 0);
        // Each flag is true only when pup_form names it, so a row tests one pup form alone, and a
        // null pup_form clears all three.
        player.isSlugpup = pup_form == "isSlugpup";
        player.playerState.isPup = pup_form == "isPup";
        player.JollyOption = new JollyPlayerOptions { isPup = pup_form == "jolly pup" };

        Assert.Equal(pups, Host.EndCycle(game).pendingFriendCreatures.Count);
    }

    /// <summary>
    /// The first row has a realized player who did not survive; the second survived but has no
    /// realized creature. Neither may queue a pup.
    /// </summary>
    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void NoPupWithoutASurvivingPlayerButTheGameStillEndsTheCycle(bool survived, bool realized)
    {
        using Host host = new Host();
        host.CertainPup();
        RainWorldGame game = host.Shelter("White");
        if (!realized) { game.Players[0].realizedCreature = null; }

        SaveState save = Host.EndCycle(game, survived);

        Assert.Empty(save.pendingFriendCreatures);
        // A cycle number of 1 after one end shows the cycle advanced even though the spawn was
        // skipped.
        Assert.Equal(1, save.cycleNumber);
    }

    [Theory]
    [InlineData(true, 0)]
    [InlineData(false, 1)]
    public void FoodBlocksOnlyWhenItIsConsumed(bool consume_food, int pups)
    {
        using Host host = new Host();
        host.CertainPup();
        host.options.consume_food.Value = consume_food;
        RainWorldGame game = host.Shelter("White");
        Host.PlayerAt(game, 0).playerState.foodInStomach = 6;

        Assert.Equal(pups, Host.EndCycle(game).pendingFriendCreatures.Count);
        // The stomach still holds 6 in both rows, so the check reads food without taking it.
        Assert.Equal(6, Host.PlayerAt(game, 0).FoodInStomach);
    }

    /// <summary>
    /// With the cap on, two live pups with a realized AI leave no room. A second pup that is dead
    /// or lacks an AI does not count, so one pup is still queued, as it is when remove_cap is set.
    /// </summary>
    [Theory]
    [InlineData(false, true, true, 0)]
    [InlineData(true, true, true, 1)]
    [InlineData(false, false, true, 1)]
    [InlineData(false, true, false, 1)]
    public void LivePupsWithAnAiInTheRoomCountTowardsTheCap(bool remove_cap, bool alive, bool realized, int pups)
    {
        using Host host = new Host();
        host.CertainPup();
        host.options.remove_cap.Value = remove_cap;
        RainWorldGame game = host.Shelter("White");
        AddPup(game, true, true);
        AddPup(game, alive, realized);

        Assert.Equal(pups, Host.EndCycle(game).pendingFriendCreatures.Count);
    }

    [Fact]
    public void GuaranteeSpawnsOnceTheCounterIsReachedAndResetsIt()
    {
        using Host host = new Host();
        // With both chances at 0, only the guarantee can spawn a pup.
        host.options.spawn_chance.Value = 0;
        host.options.twin_chance.Value = 0;
        host.options.guarantee_spawn.Value = true;
        host.options.cycles_to_guarantee_spawn.Value = 2;
        RainWorldGame game = host.Shelter("White");

        // The later asserts read this first returned save after the following ends.
        SaveState save = Host.EndCycle(game);
        Host.EndCycle(game);
        Assert.Empty(save.pendingFriendCreatures);
        // Two ends have left the queue empty and the saved counter at 1.
        Assert.EndsWith("CYCLESSINCEPUP<svB>1<svA>", save.SaveToString());

        // The third end reaches the threshold of 2, queues one pup and writes the counter back as
        // 0.
        Host.EndCycle(game);
        Assert.Single(save.pendingFriendCreatures);
        Assert.EndsWith("CYCLESSINCEPUP<svB>0<svA>", save.SaveToString());
    }

    /// <summary>
    /// An empty room takes both twins. With one pup already there, only one more is queued, because
    /// the cap of two leaves room for one.
    /// </summary>
    [Theory]
    [InlineData(0, 2)]
    [InlineData(1, 1)]
    public void TwinsComeWhenTheCapLeavesRoomForTwo(int pups_in_room, int pups)
    {
        using Host host = new Host();
        host.options.spawn_chance.Value = 100;
        host.options.twin_chance.Value = 100;
        RainWorldGame game = host.Shelter("White");
        for (int i = 0; i < pups_in_room; i++) { AddPup(game, true, true); }

        Assert.Equal(pups, Host.EndCycle(game).pendingFriendCreatures.Count);
    }

    // Two parents asked while player 2 is away from the shelter, or while the second adult in it is
    // not a player.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TooFewParentsQueueNothingAndTakeNoFood(bool second_away)
    {
        using Host host = new Host();
        host.CertainPup();
        host.options.number_of_parents.Value = 2;
        RainWorldGame game = host.Shelter("White", "Red");
        // Removing creature 1 takes the second player out of the room; removing Players[1] leaves
        // the Red adult in the room but not as a player.
        if (second_away) { game.world.abstractRooms[0].creatures.RemoveAt(1); }
        else { game.Players.RemoveAt(1); }

        Assert.Empty(Host.EndCycle(game).pendingFriendCreatures);
        // Food stays at 7, so a failed parent check consumes nothing.
        Assert.Equal(7, Host.PlayerAt(game, 0).FoodInStomach);
    }

    /// <summary>
    /// One row lacks the closing &lt;svA&gt; and the other holds a word instead of a number; both
    /// must still load cycle number 4.
    /// </summary>
    [Theory]
    [InlineData("CYCLENUM<svB>4<svA>CYCLESSINCEPUP<svB>3")]
    [InlineData("CYCLENUM<svB>4<svA>CYCLESSINCEPUP<svB>three<svA>")]
    public void BrokenCounterStillLetsTheGameLoad(string saved)
    {
        using Host host = new Host();
        SaveState loaded = new SaveState();

        loaded.LoadGame(saved, host.Shelter("White"));

        Assert.Equal(4, loaded.cycleNumber);
    }

    [Fact]
    public void RegistrationsWithoutANameOrPupAreRefused()
    {
        Assert.Throws<ArgumentNullException>(() => PupOnHibernationMain.register_pup(null, "Hunterpup"));
        Assert.Throws<ArgumentNullException>(() => PupOnHibernationMain.register_pup("White", ""));
        Assert.Throws<ArgumentNullException>(() => PupOnHibernationMain.register_many_pups("", ["Hunterpup"]));
        Assert.Throws<ArgumentNullException>(() => PupOnHibernationMain.register_many_pups("White", null));
        // For a list, the message names the position of the empty entry, here the second.
        Assert.Contains("The 2nd pup_name", Assert.Throws<ArgumentNullException>(() => PupOnHibernationMain.register_many_pups("White", ["Hunterpup", ""])).Message);
    }
}

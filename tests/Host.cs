// Loads the plugin and builds shelters through the example's host, which does the loader's and
// the game's part, and takes the plugin's hooks off again when the test ends.
using System;
using BeeWorld;
using Menu.Remix.MixedUI;
using PupOnHibernation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PupOnHibernation.Tests;

public sealed class Host : IDisposable
{
    public readonly RainWorld rainWorld = new RainWorld();
    public readonly PupOnHibernationMain plugin;
    public readonly OptionsMenu options;

    public Host()
    {
        PlayerGraphics.customColor = null;
        PlayerGraphics.jollyColors.Clear();
        BeeWorldModule.pupSaveData = "BeeCatData";

        plugin = Program.Load(rainWorld);
        options = (OptionsMenu)MachineConnector.GetRegisteredOI(PupOnHibernationMain.PLUGIN_GUID);
    }

    // SLUGCAT[:RRGGBB] for each player, player 1 first, all full-fed in one shelter room.
    public RainWorldGame Shelter(params string[] players) => Program.Shelter(rainWorld, players);

    public static Player PlayerAt(RainWorldGame game, int index) => (Player)game.Players[index].realizedCreature;

    public static SaveState EndCycle(RainWorldGame game, bool survived = true)
    {
        SaveState save = game.GetStorySession.saveState;
        save.SessionEnded(game, survived, false);
        return save;
    }

    // A pup is certain to be asked for, and a twin certain not to be.
    public void CertainPup()
    {
        options.spawn_chance.Value = 100;
        options.twin_chance.Value = 0;
    }

    public string OnePup(RainWorldGame game)
    {
        CertainPup();
        return Assert.Single(EndCycle(game).pendingFriendCreatures);
    }

    public void Toggle(string key, bool value)
    {
        ((Configurable<bool>)options.config.configurables[key]).Value = value;
    }

    public void Dispose()
    {
        On.RainWorld.OnModsInit -= plugin.Hook_OnModsInit;
        On.RainWorld.PostModsInit -= plugin.Hook_PostModsInit;
        On.SaveState.SessionEnded -= plugin.session_ended_hook;
        On.SaveState.SaveToString -= plugin.SaveToString_hook;
        On.SaveState.LoadGame -= plugin.LoadGame;
    }
}

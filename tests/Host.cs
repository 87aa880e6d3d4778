// Does the host's part for the tests: loads the plugin as the loader and the game do, builds a
// shelter, and takes the plugin's hooks off again when the test ends.
using System;
using System.Linq;
using BeeWorld;
using PupOnHibernation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PupOnHibernation.Tests;

public sealed class Host : IDisposable
{
    public readonly PupOnHibernationMain plugin = new PupOnHibernationMain();
    public readonly RainWorld rainWorld = new RainWorld();
    public readonly OptionsMenu options;

    public Host(params string[] mods)
    {
        ModManager.ActiveMods = mods.Select(id => new ModManager.Mod { id = id }).ToList();
        ModManager.MSC = true;
        ModManager.CoopAvailable = false;
        PlayerGraphics.customColor = null;
        PlayerGraphics.jollyColors.Clear();
        BeeWorldModule.pupSaveData = "BeeCatData";

        plugin.OnEnable();
        rainWorld.OnModsInit();
        rainWorld.PostModsInit();
        options = (OptionsMenu)MachineConnector.GetRegisteredOI(PupOnHibernationMain.PLUGIN_GUID);
    }

    // One shelter room with a full-fed, living player for each class, player 1 first.
    public RainWorldGame Shelter(params string[] classes)
    {
        RainWorldGame game = new RainWorldGame { rainWorld = rainWorld, world = new World() };
        game.world.game = game;
        game.world.abstractRooms.Add(new AbstractRoom());
        game.GetStorySession = new StoryGameSession { saveState = new SaveState() };
        Room room = new Room { game = game, world = game.world, abstractRoom = game.world.abstractRooms[0] };

        for (int i = 0; i < classes.Length; i++)
        {
            SlugcatStats.Name name = new SlugcatStats.Name(classes[i]);
            AbstractCreature abs = new AbstractCreature
            {
                world = game.world,
                pos = new WorldCoordinate(0),
                state = new PlayerState { playerNumber = i, foodInStomach = 7 },
                creatureTemplate = new CreatureTemplate { type = new CreatureTemplate.Type("Slugcat") }
            };
            abs.realizedCreature = new Player
            {
                abstractCreature = abs,
                room = room,
                SlugCatClass = name,
                slugcatStats = new SlugcatStats { name = name, maxFood = 7, foodToHibernate = 4 },
                graphicsModule = new PlayerGraphics { CharacterForColor = name }
            };
            game.Players.Add(abs);
            room.abstractRoom.creatures.Add(abs);
        }
        game.StoryCharacter = new SlugcatStats.Name(classes[0]);
        return game;
    }

    public static Player PlayerAt(RainWorldGame game, int index) => (Player)game.Players[index].realizedCreature;

    public static SaveState EndCycle(RainWorldGame game, bool survived = true)
    {
        SaveState save = game.GetStorySession.saveState;
        save.SessionEnded(game, survived, false);
        return save;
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

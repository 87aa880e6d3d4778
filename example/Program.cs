// The host's part, which the mod loader and the game do in use: loads the plugin, shows its options
// screen, plays one cycle in a shelter, then saves and loads the game.
//
//     dotnet run --project example -- [SLUGCAT[:RRGGBB] ...] [key=value ...]
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BepInEx;
using Menu.Remix.MixedUI;
using PupOnHibernation;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Arguments that contain = are settings and the rest are players, so the two can be mixed in
    /// any order. An unknown key, or a value that does not parse as the setting's type, ends the
    /// run with exit code 1 before anything is played.
    /// </summary>
    public static int Main(string[] args)
    {
        RainWorld rainWorld = new RainWorld();
        Load(rainWorld);

        // The screen comes from the registry that the plugin's mod-init hook fills during Load, so
        // Load has to run before this line.
        OptionInterface screen = MachineConnector.GetRegisteredOI(PupOnHibernationMain.PLUGIN_GUID);
        foreach (string setting in args.Where(arg => arg.Contains('=')))
        {
            // The key is everything before the first =, and the value keeps any later = signs:
            // a=b=c sets a to b=c.
            string key = setting.Substring(0, setting.IndexOf('='));
            string text = setting.Substring(key.Length + 1);
            screen.config.configurables.TryGetValue(key, out ConfigurableBase configurable);
            // Only int and bool settings can be set; a setting of any other type falls through to
            // the error below as a bad value.
            if (configurable is Configurable<int> number && int.TryParse(text, out int n)) { number.Value = n; }
            else if (configurable is Configurable<bool> flag && bool.TryParse(text, out bool b)) { flag.Value = b; }
            else
            {
                Console.Error.WriteLine(configurable == null ? "Unknown setting: " + key : "Bad value for " + key + ": " + text);
                return 1;
            }
        }

        // Tabs is read only after Initialize has built it.
        screen.Initialize();
        foreach (OpTab tab in screen.Tabs)
        {
            Console.WriteLine("Tab \"" + tab.name + "\"");
            foreach (UIelement element in tab.items)
            {
                // Every element has to be either an OpLabel or a control bound to a setting,
                // because any other element fails the cast. A bound control prints as key = value
                // through Show.
                string shown = element is OpLabel label ? "\"" + label.text + "\"" : Show(((UIconfig)element).cfgEntry);
                Console.WriteLine("  " + element.GetType().Name + " " + shown + " at (" + element.pos.x + ", " + element.pos.y + ")");
            }
        }

        // With no player argument, the game gets a single White player.
        string[] players = args.Where(arg => !arg.Contains('=')).DefaultIfEmpty("White").ToArray();
        RainWorldGame game = Shelter(rainWorld, players);

        SaveState save = game.GetStorySession.saveState;
        // The player survived and is not newly malnourished. The plugin's session-end hook runs
        // around the stub's cycle count, and the pups it queues are read from
        // pendingFriendCreatures.
        save.SessionEnded(game, true, false);
        foreach (string pup in save.pendingFriendCreatures) { Console.WriteLine("Pup: " + pup); }
        foreach (AbstractCreature creature in game.Players)
        {
            Player player = (Player)creature.realizedCreature;
            Console.WriteLine("Player " + (player.playerState.playerNumber + 1) + " (" + player.SlugCatClass + ") food: " + player.FoodInStomach);
        }

        // The save string is loaded into a new SaveState and saved again, so the two printed
        // strings show whether the plugin's keys survive a round trip.
        string saved = save.SaveToString();
        Console.WriteLine("Saved: " + saved);
        SaveState loaded = new SaveState();
        loaded.LoadGame(saved, game);
        Console.WriteLine("Loaded and saved again: " + loaded.SaveToString());
        return 0;
    }

    // As the loader, then the game: the plugin's required mods are active and MoreSlugcats is on.
    public static PupOnHibernationMain Load(RainWorld rainWorld)
    {
        // Every mod the plugin declares as a dependency becomes active. The list is replaced
        // rather than added to, so the plugin sees exactly these mods.
        ModManager.ActiveMods = typeof(PupOnHibernationMain).GetCustomAttributes<BepInDependency>()
            .Select(dependency => new ModManager.Mod { id = dependency.DependencyGUID }).ToList();
        ModManager.MSC = true;

        PupOnHibernationMain plugin = new PupOnHibernationMain();
        // OnEnable has to come before the two init calls, because each of them runs only the hooks
        // already added to its event.
        plugin.OnEnable();
        rainWorld.OnModsInit();
        rainWorld.PostModsInit();
        return plugin;
    }

    // One shelter room with a living, full-fed player for each SLUGCAT[:RRGGBB], player 1 first. A
    // colour is the lone player's custom colour, or in co-op that player's co-op colour.
    public static RainWorldGame Shelter(RainWorld rainWorld, string[] players)
    {
        // There is one room, at index 0, and WorldCoordinate(0) below points every creature at it,
        // because the world looks rooms up by list position.
        RainWorldGame game = new RainWorldGame { rainWorld = rainWorld, world = new World() };
        game.world.game = game;
        game.world.abstractRooms.Add(new AbstractRoom());
        game.GetStorySession = new StoryGameSession { saveState = new SaveState() };
        Room room = new Room { game = game, world = game.world, abstractRoom = game.world.abstractRooms[0] };
        // Co-op is on only with two or more players, and the same count decides below whether a
        // colour goes to the custom slot or a co-op slot.
        ModManager.CoopAvailable = players.Length > 1;

        for (int i = 0; i < players.Length; i++)
        {
            string[] parts = players[i].Split(':');
            SlugcatStats.Name name = new SlugcatStats.Name(parts[0]);
            // 7 food out of a maximum of 7, with 4 needed to hibernate, leaves each player 3 pips
            // above what hibernation needs.
            AbstractCreature creature = new AbstractCreature
            {
                world = game.world,
                pos = new WorldCoordinate(0),
                state = new PlayerState { playerNumber = i, foodInStomach = 7 },
                creatureTemplate = new CreatureTemplate { type = new CreatureTemplate.Type("Slugcat") }
            };
            creature.realizedCreature = new Player
            {
                abstractCreature = creature,
                room = room,
                SlugCatClass = name,
                slugcatStats = new SlugcatStats { name = name, maxFood = 7, foodToHibernate = 4 },
                graphicsModule = new PlayerGraphics { CharacterForColor = name }
            };
            game.Players.Add(creature);
            room.abstractRoom.creatures.Add(creature);

            if (parts.Length > 1)
            {
                // RRGGBB is read as one hex number and split into bytes. 2040ff gives r 32/255,
                // about 0.125, g 64/255, about 0.251, and b 1. Text that is not hex throws.
                int rgb = int.Parse(parts[1], NumberStyles.HexNumber);
                Color color = new Color((rgb >> 16) / 255f, ((rgb >> 8) & 0xff) / 255f, (rgb & 0xff) / 255f);
                // These colour slots are static on PlayerGraphics and are not cleared here, so a
                // colour from an earlier call stays until the caller resets it.
                if (players.Length == 1) { PlayerGraphics.customColor = color; }
                else
                {
                    rainWorld.options.jollyColorMode = Options.JollyColorMode.CUSTOM;
                    PlayerGraphics.jollyColors[i] = color;
                }
            }
        }
        // The story character is player 1's class, taken without its colour part.
        game.StoryCharacter = new SlugcatStats.Name(players[0].Split(':')[0]);
        return game;
    }

    /// <summary>
    /// Prints a line such as spawn_chance = 100. Any setting that is not an int is taken for a
    /// bool.
    /// </summary>
    private static string Show(ConfigurableBase configurable)
    {
        return configurable.key + " = " + (configurable is Configurable<int> number ? number.Value.ToString() : ((Configurable<bool>)configurable).Value.ToString());
    }
}

// Stand-in for the game that loads the plugin: its named values, the world, rooms, creatures and
// players, the save state with its end of cycle, save and load, the mod manager and the options
// registry. Only what the plugin calls is here; the host (example/ or a test) builds the world.
using System;
using System.Collections.Generic;
using System.Linq;
using Menu.Remix.MixedUI;
using UnityEngine;

// The game's named values compare by their value string.
public class ExtEnum<T> where T : ExtEnum<T>
{
    public readonly string value;

    public ExtEnum(string value)
    {
        this.value = value;
    }

    public override string ToString() => value;

    public override bool Equals(object obj) => obj is ExtEnum<T> other && other.value == value;

    public override int GetHashCode() => value.GetHashCode();

    public static bool operator ==(ExtEnum<T> a, ExtEnum<T> b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);

    public static bool operator !=(ExtEnum<T> a, ExtEnum<T> b) => !(a == b);
}

public class SlugcatStats
{
    public class Name : ExtEnum<Name>
    {
        public Name(string value) : base(value) { }

        public static readonly Name White = new Name("White");
        public static readonly Name Yellow = new Name("Yellow");
        public static readonly Name Red = new Name("Red");
        public static readonly Name Night = new Name("Night");
    }

    public Name name;
    public int foodToHibernate;
    public int maxFood;
}

public class CreatureTemplate
{
    public class Type : ExtEnum<Type>
    {
        public Type(string value) : base(value) { }
    }

    public Type type;
}

public class Options
{
    public class JollyColorMode : ExtEnum<JollyColorMode>
    {
        public JollyColorMode(string value) : base(value) { }

        public static readonly JollyColorMode DEFAULT = new JollyColorMode("DEFAULT");
        public static readonly JollyColorMode AUTO = new JollyColorMode("AUTO");
        public static readonly JollyColorMode CUSTOM = new JollyColorMode("CUSTOM");
    }

    public JollyColorMode jollyColorMode = JollyColorMode.DEFAULT;
}

public static class ModManager
{
    public class Mod
    {
        public string id;
    }

    public static List<Mod> ActiveMods = new List<Mod>();
    public static bool MSC;
    public static bool CoopAvailable;
}

public static class MachineConnector
{
    private static readonly Dictionary<string, OptionInterface> registered = new Dictionary<string, OptionInterface>();

    public static void SetRegisteredOI(string id, OptionInterface oi)
    {
        registered[id] = oi;
    }

    public static OptionInterface GetRegisteredOI(string id)
    {
        return registered.TryGetValue(id, out OptionInterface oi) ? oi : null;
    }
}

public class RainWorld
{
    public Options options = new Options();

    public void OnModsInit()
    {
        On.RainWorld.RunOnModsInit(this, self => { });
    }

    public void PostModsInit()
    {
        On.RainWorld.RunPostModsInit(this, self => { });
    }
}

public struct EntityID
{
    public int spawner;
    public int number;

    public EntityID(int spawner, int number)
    {
        this.spawner = spawner;
        this.number = number;
    }

    public override string ToString() => "ID." + spawner + "." + number;
}

public class RainWorldGame
{
    public RainWorld rainWorld;
    public World world;
    public List<AbstractCreature> Players = new List<AbstractCreature>();
    public SlugcatStats.Name StoryCharacter;
    public StoryGameSession GetStorySession;
    private int nextIssuedId;

    public EntityID GetNewID()
    {
        return new EntityID(-1, nextIssuedId++);
    }
}

public class StoryGameSession
{
    public SaveState saveState;
}

// Keeps its state in the save string as KEY<svB>value<svA> pairs; pairs it does not know are kept
// aside on load, as the game does.
public class SaveState
{
    public List<string> pendingFriendCreatures = new List<string>();
    public int cycleNumber;
    public List<string> unrecognizedSaveStrings = new List<string>();

    public void SessionEnded(RainWorldGame game, bool survived, bool newMalnourished)
    {
        // A cycle is used up whether or not the player survived it.
        On.SaveState.RunSessionEnded(this, game, survived, newMalnourished, (self, g, alive, malnourished) => self.cycleNumber++);
    }

    public string SaveToString()
    {
        // Only CYCLENUM and the kept unknown pairs are written, and LoadGame reads only CYCLENUM.
        // The game's save string holds many more keys, which this stub leaves out or keeps as
        // unknown.
        return On.SaveState.RunSaveToString(this, self =>
            "CYCLENUM<svB>" + self.cycleNumber + "<svA>" + string.Concat(self.unrecognizedSaveStrings.Select(pair => pair + "<svA>")));
    }

    public void LoadGame(string str, RainWorldGame game)
    {
        On.SaveState.RunLoadGame(this, str, game, (self, text, g) =>
        {
            foreach (string pair in text.Split(new[] { "<svA>" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] keyValue = pair.Split(new[] { "<svB>" }, StringSplitOptions.None);
                if (keyValue[0] == "CYCLENUM") { self.cycleNumber = int.Parse(keyValue[1]); }
                else { self.unrecognizedSaveStrings.Add(pair); }
            }
        });
    }
}

public class World
{
    public RainWorldGame game;
    public List<AbstractRoom> abstractRooms = new List<AbstractRoom>();

    // The coordinate's room number is the room's place in the world's list.
    public AbstractRoom GetAbstractRoom(WorldCoordinate pos)
    {
        // The room number is used here as the list index as it stands, while the game first
        // subtracts the world's first room index.
        return abstractRooms[pos.room];
    }
}

public struct WorldCoordinate
{
    public int room;

    public WorldCoordinate(int room)
    {
        this.room = room;
    }
}

public class AbstractRoom
{
    public List<AbstractCreature> creatures = new List<AbstractCreature>();
}

public class Room
{
    public RainWorldGame game;
    public World world;
    public AbstractRoom abstractRoom;
}

public class AbstractPhysicalObject
{
    public World world;
    public WorldCoordinate pos;
}

public class AbstractCreature : AbstractPhysicalObject
{
    public Creature realizedCreature;
    public CreatureState state;
    public CreatureTemplate creatureTemplate;
    public AbstractCreatureAI abstractAI;
}

public class AbstractCreatureAI
{
    public ArtificialIntelligence RealAI;
}

public class ArtificialIntelligence
{
}

public class CreatureState
{
    public bool alive = true;
}

public class PlayerState : CreatureState
{
    public int playerNumber;
    public bool isPup;
    public int foodInStomach;
}

public class LizardState : CreatureState
{
}

public class Creature
{
    public AbstractCreature abstractCreature;
    public Room room;
    public bool dead;
}

public class JollyPlayerOptions
{
    public bool isPup;
}

public class Player : Creature
{
    public SlugcatStats.Name SlugCatClass;
    public SlugcatStats slugcatStats;
    public PlayerGraphics graphicsModule;
    public JollyPlayerOptions JollyOption;
    public bool glowing;
    public bool isSlugpup;
    public bool IsJollyPlayer;

    public PlayerState playerState => abstractCreature.state as PlayerState;

    public int FoodInStomach => playerState.foodInStomach;

    public int MaxFoodInStomach => slugcatStats.maxFood;

    public void SubtractFood(int amount)
    {
        playerState.foodInStomach = Math.Max(0, playerState.foodInStomach - amount);
    }
}

// Answers from the colours the host sets: the lone player's custom colour (custom colours are on
// while one is set), each class's own colour and each co-op player's colour. A class or player
// with no colour set is white.
public class PlayerGraphics
{
    public SlugcatStats.Name CharacterForColor;

    public static Color? customColor;
    public static Dictionary<SlugcatStats.Name, Color> classColors = new Dictionary<SlugcatStats.Name, Color>();
    public static Dictionary<int, Color> jollyColors = new Dictionary<int, Color>();

    public static bool CustomColorsEnabled()
    {
        return customColor.HasValue;
    }

    public static Color SlugcatColor(SlugcatStats.Name name)
    {
        if (customColor.HasValue) { return customColor.Value; }
        return classColors.TryGetValue(name, out Color color) ? color : new Color(1f, 1f, 1f);
    }

    // One colour per player: the part is not told apart here.
    public static Color JollyColor(int playerNumber, int part)
    {
        return jollyColors.TryGetValue(playerNumber, out Color color) ? color : new Color(1f, 1f, 1f);
    }
}

namespace MoreSlugcats
{
    public class MoreSlugcatsEnums
    {
        public class SlugcatStatsName
        {
            public static readonly SlugcatStats.Name Slugpup = new SlugcatStats.Name("Slugpup");
            public static readonly SlugcatStats.Name Artificer = new SlugcatStats.Name("Artificer");
            public static readonly SlugcatStats.Name Saint = new SlugcatStats.Name("Saint");
            public static readonly SlugcatStats.Name Rivulet = new SlugcatStats.Name("Rivulet");
            public static readonly SlugcatStats.Name Spear = new SlugcatStats.Name("Spear");
            public static readonly SlugcatStats.Name Gourmand = new SlugcatStats.Name("Gourmand");
            public static readonly SlugcatStats.Name Sofanthiel = new SlugcatStats.Name("Inv");
        }

        public class CreatureTemplateType
        {
            public static readonly CreatureTemplate.Type SlugNPC = new CreatureTemplate.Type("SlugNPC");
        }
    }

    public class PlayerNPCState : PlayerState
    {
    }
}

// Stand-in for the hook events that the loader's detour generator makes for the game's methods.
// A hook added with += wraps the game's own body; the last one added runs first, and each is handed
// an orig that runs the next hook in, down to the game's own body, as the loader's detours do.
using System;

namespace On
{
    internal static class Detours
    {
        internal static Delegate[] List(Delegate hooks)
        {
            return hooks?.GetInvocationList() ?? new Delegate[0];
        }
    }

    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
        public static event hook_OnModsInit OnModsInit;

        public delegate void orig_PostModsInit(global::RainWorld self);
        public delegate void hook_PostModsInit(orig_PostModsInit orig, global::RainWorld self);
        public static event hook_PostModsInit PostModsInit;

        internal static void RunOnModsInit(global::RainWorld self, orig_OnModsInit body)
        {
            foreach (hook_OnModsInit hook in Detours.List(OnModsInit)) { orig_OnModsInit inner = body; body = s => hook(inner, s); }
            body(self);
        }

        internal static void RunPostModsInit(global::RainWorld self, orig_PostModsInit body)
        {
            foreach (hook_PostModsInit hook in Detours.List(PostModsInit)) { orig_PostModsInit inner = body; body = s => hook(inner, s); }
            body(self);
        }
    }

    public static class SaveState
    {
        public delegate void orig_SessionEnded(global::SaveState self, global::RainWorldGame game, bool survived, bool newMalnourished);
        public delegate void hook_SessionEnded(orig_SessionEnded orig, global::SaveState self, global::RainWorldGame game, bool survived, bool newMalnourished);
        public static event hook_SessionEnded SessionEnded;

        public delegate string orig_SaveToString(global::SaveState self);
        public delegate string hook_SaveToString(orig_SaveToString orig, global::SaveState self);
        public static event hook_SaveToString SaveToString;

        public delegate void orig_LoadGame(global::SaveState self, string str, global::RainWorldGame game);
        public delegate void hook_LoadGame(orig_LoadGame orig, global::SaveState self, string str, global::RainWorldGame game);
        public static event hook_LoadGame LoadGame;

        internal static void RunSessionEnded(global::SaveState self, global::RainWorldGame game, bool survived, bool newMalnourished, orig_SessionEnded body)
        {
            foreach (hook_SessionEnded hook in Detours.List(SessionEnded)) { orig_SessionEnded inner = body; body = (s, g, sv, m) => hook(inner, s, g, sv, m); }
            body(self, game, survived, newMalnourished);
        }

        internal static string RunSaveToString(global::SaveState self, orig_SaveToString body)
        {
            foreach (hook_SaveToString hook in Detours.List(SaveToString)) { orig_SaveToString inner = body; body = s => hook(inner, s); }
            return body(self);
        }

        internal static void RunLoadGame(global::SaveState self, string str, global::RainWorldGame game, orig_LoadGame body)
        {
            foreach (hook_LoadGame hook in Detours.List(LoadGame)) { orig_LoadGame inner = body; body = (s, t, g) => hook(inner, s, t, g); }
            body(self, str, game);
        }
    }

    /// <summary>
    /// Only the orig delegate exists for this method, while the loader's generated class also has a
    /// hook delegate and an event, so no hook can be added here. PlayerNPCState below is the same.
    /// </summary>
    public static class LizardState
    {
        public delegate void orig_LoadFromString(global::LizardState self, string[] s);
    }

    namespace MoreSlugcats
    {
        public static class PlayerNPCState
        {
            public delegate void orig_LoadFromString(global::MoreSlugcats.PlayerNPCState self, string[] s);
        }
    }
}

// Stand-in for the BeeCat mod (BeeWorld): which save data a beeworld player's pup uses.
namespace BeeWorld
{
    public static class BeeWorldModule
    {
        // "BeeCatData" (regular pups), "JekniubBeepupData" or "JekniubBeeData"; the host may change it.
        public static string pupSaveData = "BeeCatData";

        public static string BeePupToSave(Player player)
        {
            return player.SlugCatClass?.value == "beeworld" ? pupSaveData : null;
        }
    }
}

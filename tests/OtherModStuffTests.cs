/*
 * Checks three static helpers of OtherModStuff. set_food turns a pup string and the Pups+ switch
 * into a food entry, and name_pup_from_list swaps a SlugNPC<cA> head for a class prefix.
 * is_bee_cat decides from a realized player's class and BeeWorld's static save name, so only it
 * needs a Host.
 */
using PupOnHibernation;
using Xunit;

namespace PupOnHibernation.Tests;

// The helpers OtherModStuff offers other mods.
public class OtherModStuffTests
{
    /// <summary>
    /// Each row gives the food entry expected for a pup string with Pups+ on or off. In the last
    /// row, a Rotundpup without Pups+ gets Food&lt;cC&gt;2&lt;cB&gt;, the entry a Tundrapup gets
    /// with it.
    /// </summary>
    [Theory]
    [InlineData("Variant<cC>NULL<cB>SpawnData<cC>{Slug}<cB>Type<cC>Hunterpup<cB>", true, "Food<cC>1<cB>")]
    [InlineData("Hunterpup Rotundpup", true, "Food<cC>2<cB>")]
    [InlineData("Rotundpup Stalkerpup", true, "Food<cC>3<cB>")]
    [InlineData("Stalkerpup Monsterpup", true, "Food<cC>4<cB>")]
    [InlineData("Monsterpup", true, "Food<cC>5<cB>")]
    [InlineData("Tundrapup", true, "Food<cC>2<cB>")]
    [InlineData("Rotundpup", false, "Food<cC>2<cB>")]
    public void SetFoodTakesTheFirstMatchOnlyWithPupsPlus(string pup, bool pups_plus, string food)
    {
        Assert.Equal(food, OtherModStuff.set_food(pup, pups_plus));
    }

    /// <summary>
    /// The SlugNPC&lt;cA&gt; head is replaced by a prefix chosen by marker rank, not by place in
    /// the string. Aquaticpup Tundrapup gets SaintPupData, the Tundrapup prefix, though Aquaticpup
    /// comes first; a string with no marker comes back unchanged.
    /// </summary>
    [Theory]
    [InlineData("SlugNPC<cA>Aquaticpup Tundrapup", "SaintPupDataAquaticpup Tundrapup")]
    [InlineData("SlugNPC<cA>Aquaticpup", "RivuletPupDataAquaticpup")]
    [InlineData("SlugNPC<cA>Rotundpup Reaper", "GourmandPupDataRotundpup Reaper")]
    [InlineData("SlugNPC<cA>Inv Night", "SofanthielPupDataInv Night")]
    [InlineData("SlugNPC<cA>Night Reaper", "NightPupDataNight Reaper")]
    [InlineData("SlugNPC<cA>Reaper", "ReaperPupDataReaper")]
    [InlineData("SlugNPC<cA>Hunterpup", "SlugNPC<cA>Hunterpup")]
    public void NamePupFromListUsesTheFirstMarker(string pup, string named)
    {
        Assert.Equal(named, OtherModStuff.name_pup_from_list(pup));
    }

    [Theory]
    [InlineData("beeworld", "BeeCatData", true)]
    [InlineData("beeworld", null, false)]
    [InlineData("White", "BeeCatData", false)]
    public void IsBeeCatNeedsTheClassAndItsSaveData(string slug, string save_data, bool bee)
    {
        using Host host = new Host();
        // Host's constructor has just reset this static, so the value set here holds for this case
        // only.
        BeeWorld.BeeWorldModule.pupSaveData = save_data;

        Assert.Equal(bee, OtherModStuff.is_bee_cat(Host.PlayerAt(host.Shelter(slug), 0)));
    }
}

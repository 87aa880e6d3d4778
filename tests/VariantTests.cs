/*
 * These tests check how a class's registered pup strings and its built-in table become the variant
 * fields of a queued pup. Each test builds a Host, may register pups, shelters one class, and
 * takes the single queued pup string from OnePup. They then assert on substrings of its <cB>/<cC>
 * key-value format.
 */
using PupOnHibernation;
using Xunit;

namespace PupOnHibernation.Tests;

public class VariantTests
{
    // format_pup_string, through a registration and the pup a Stalker parent then queues.
    [Theory]
    [InlineData(null, "Type<cC>Stalkerpup<cB>Prioritize<cC>true<cB>")]
    [InlineData("Variant<cC>Hunterpup<cB>", "<cB>Variant<cC>Hunterpup<cB>Prioritize<cC>false<cB>Food")]
    [InlineData("Hunterpup", "<cB>Variant<cC>Hunterpup<cB>Prioritize<cC>false<cB>Food")]
    [InlineData("Regular", "<cB>Variant<cC>NULL<cB>SpawnData<cC>{Regular}<cB>Type<cC>Slugpup<cB>Food")]
    [InlineData("Variant<cC>Tundrapup<cB>Prioritize<cC>true<cB>", "<cB>Variant<cC>Tundrapup<cB>Prioritize<cC>true<cB>Food")]
    public void RegisteredPupStringsAreFormattedOnce(string registered, string expected)
    {
        using Host host = new Host();
        // The other toggle is switched on so that the Stalker class can spawn.
        host.options.other.Value = true;
        if (registered != null) { PupOnHibernationMain.register_pup("Stalker", registered); }

        string pup = host.OnePup(host.Shelter("Stalker"));

        // A bare name such as Hunterpup comes out the same as its wrapped form, with Prioritize
        // false added. A complete string is kept as given. Regular yields Variant NULL with
        // SpawnData {Regular} and type Slugpup, and no registration gives type Stalkerpup with
        // Prioritize true.
        Assert.Contains(expected, pup);
        Assert.DoesNotContain("<cC>Type<cC>", pup);
    }

    [Fact]
    public void NoClassOfTheTableGetsAVariantWrappedTwice()
    {
        string[] classes = ["White", "Yellow", "Night", "Inv", "Red", "Gourmand", "Artificer", "Spear", "Rivulet", "Saint", "Siren", "Varmint", "thechampion", "Cloudtail", "Stalker", "Reaper"];
        foreach (string slug in classes)
        {
            using Host host = new Host();
            // Every toggle is set so that each listed class can queue a pup.
            foreach (var toggle in new[] { host.options.monk, host.options.artificer, host.options.spear, host.options.rivulet, host.options.saint, host.options.sofanthiel, host.options.other })
            {
                toggle.Value = true;
            }

            string pup = host.OnePup(host.Shelter(slug));

            Assert.DoesNotContain("Variant<cC>Variant", pup);
            Assert.DoesNotContain("<cC>Type<cC>", pup);
        }
    }

    // A Gourmand with 9 food takes the table's second entry, or its first when it has one only.
    [Theory]
    [InlineData(false, "<cB>Variant<cC>Rotundpup<cB>Food")]
    [InlineData(true, "<cB>Variant<cC>Tundrapup<cB>Prioritize<cC>false<cB>Food")]
    public void GourmandWithNineFoodGetsTheSecondEntryIfThereIsOne(bool two_entries, string expected)
    {
        using Host host = new Host();
        // With consume_food off, the 9 food stays in the stomach while the pup is chosen.
        host.options.consume_food.Value = false;
        if (two_entries) { PupOnHibernationMain.register_many_pups("Gourmand", ["Rotundpup", "Tundrapup"]); }
        RainWorldGame game = host.Shelter("Gourmand");
        Player gourmand = Host.PlayerAt(game, 0);
        gourmand.slugcatStats.maxFood = 11;
        gourmand.playerState.foodInStomach = 9;

        string pup = host.OnePup(game);

        Assert.Contains(expected, pup);
        // A cycle number of 1 shows the cycle ended after the variant was picked.
        Assert.Equal(1, game.GetStorySession.saveState.cycleNumber);
    }
}

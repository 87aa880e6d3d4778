using PupOnHibernation;
using Xunit;

namespace PupOnHibernation.Tests;

public class JobTests
{
    [Fact]
    public void SurvivingCycleQueuesOnePupWithTheParentsColour()
    {
        using Host host = new Host();
        host.options.spawn_chance.Value = 100;
        host.options.twin_chance.Value = 0;
        RainWorldGame game = host.Shelter("White");

        SaveState save = Host.EndCycle(game);

        string pup = Assert.Single(save.pendingFriendCreatures);
        Assert.StartsWith("SlugNPC<cA>", pup);
        Assert.Contains(pup.Split("<cA>")[1], PupColors.survivor);
    }
}

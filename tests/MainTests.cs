using ConchShip.EventConfig.Taiwu;
using GameData.Domains;
using GameData.Domains.Taiwu;
using HarmonyLib;
using MoreGroupMaxCount;
using Xunit;

// One class: the patches and the setting are process-wide.
public class MainTests
{
    /// <summary>
    /// Initialized once, so Initialize and its patching run a single time for the whole run.
    /// </summary>
    static readonly Main Plugin = Load();

    static Main Load()
    {
        var main = new Main { ModIdStr = "test" };
        main.Initialize();
        return main;
    }

    static void Set(bool on)
    {
        DomainManager.Mod.Settings[(Plugin.ModIdStr, "moreGroupMaxCount")] = on;
        Plugin.OnModSettingUpdate();
    }

    [Fact]
    public void GroupMaxCount_ReturnedAndStoredAsMillionOnlyWhileToggleOn()
    {
        Set(false);
        Assert.Equal(12, new TaiwuDomain(12).GetTaiwuGroupMaxCount());
        Set(true);
        var domain = new TaiwuDomain(12);
        Assert.Equal(1000000, domain.GetTaiwuGroupMaxCount());
        Assert.Equal(1000000, Traverse.Create(domain).Field<int>("_taiwuGroupMaxCount").Value);
    }

    [Fact]
    public void EventChecks_AfterPackagesLoad_DropLastConditionOnceWhileToggleOn()
    {
        var first = new TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b();
        var second = new TaiwuEvent_2e651ccb3a77447aa74fc9a24a1a32d1();
        int[] Check()
        {
            first.OnOption1VisibleCheck();
            first.OnOption2VisibleCheck();
            second.OnOption4VisibleCheck();
            return [first.EventOptions[0].OptionAvailableConditions.Count,
                first.EventOptions[1].OptionAvailableConditions.Count,
                second.EventOptions[3].OptionAvailableConditions.Count];
        }
        Set(true);
        Assert.Equal([2, 3, 3], Check());
        // Before this call the toggle alone changes nothing, as the assertion above shows.
        DomainManager.Mod.LoadAllEventPackages();
        Set(false);
        Assert.Equal([2, 3, 3], Check());
        Set(true);
        Assert.Equal([1, 2, 2], Check());
        // A repeated check leaves the same counts, so each condition is removed once, not once per
        // call.
        Assert.Equal([1, 2, 2], Check());
        Set(false);
        Assert.Equal([2, 3, 3], Check());
    }
}

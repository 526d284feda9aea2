// Does the game's part: loads the plug-in, hands it the setting, calls the patched methods.
// Arguments: the toggle (true or false) and the group's maximum count.
using System;
using ConchShip.EventConfig.Taiwu;
using GameData.Domains;
using GameData.Domains.Taiwu;
using MoreGroupMaxCount;

var main = new Main { ModIdStr = "MoreGroupMaxCount" };
main.Initialize();
DomainManager.Mod.Settings[(main.ModIdStr, "moreGroupMaxCount")] = bool.Parse(args[0]);
main.OnModSettingUpdate();
DomainManager.Mod.LoadAllEventPackages();
Console.WriteLine($"group max count: {new TaiwuDomain(int.Parse(args[1])).GetTaiwuGroupMaxCount()}");

var first = new TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b();
var second = new TaiwuEvent_2e651ccb3a77447aa74fc9a24a1a32d1();
first.OnOption1VisibleCheck();
first.OnOption2VisibleCheck();
second.OnOption4VisibleCheck();
Console.WriteLine($"conditions left: {first.EventOptions[0].OptionAvailableConditions.Count}, "
    + $"{first.EventOptions[1].OptionAvailableConditions.Count}, {second.EventOptions[3].OptionAvailableConditions.Count}");

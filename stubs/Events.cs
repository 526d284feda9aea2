// Stand-in for the game's two compiled events whose option checks the mod patches.
using System;
using System.Collections.Generic;

namespace ConchShip.EventConfig.Taiwu
{
    public class TaiwuEventOption
    {
        public List<object> OptionAvailableConditions;
    }

    public abstract class TaiwuEventItem
    {
        public TaiwuEventOption[] EventOptions;

        // One option for each count, holding that many availability conditions.
        protected TaiwuEventItem(params int[] conditionCounts) => EventOptions = Array.ConvertAll(conditionCounts,
            count => new TaiwuEventOption { OptionAvailableConditions = new List<object>(new object[count]) });
    }

    public class TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b : TaiwuEventItem
    {
        public TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b() : base(2, 3) { }

        public void OnOption1VisibleCheck() { }

        public void OnOption2VisibleCheck() { }
    }

    public class TaiwuEvent_2e651ccb3a77447aa74fc9a24a1a32d1 : TaiwuEventItem
    {
        public TaiwuEvent_2e651ccb3a77447aa74fc9a24a1a32d1() : base(0, 0, 0, 3) { }

        public void OnOption4VisibleCheck() { }
    }
}

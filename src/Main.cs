/*
 * A Harmony plugin for the game that, when the "moreGroupMaxCount" mod setting is on, raises the
 * Taiwu group size cap to one million and removes one availability condition from each of three
 * event options. Initialize patches the cap getter and a postfix on event-package loading. That
 * postfix then patches the event options' visibility checks, so those patches are applied after
 * the event packages load. Each event patch keeps its removed condition in a static field and
 * restores it when the setting is off, so the condition lists follow the toggle.
 */
using GameData.Domains;
using GameData.Domains.CombatSkill;
using GameData.Domains.Item;
using GameData.Domains.Item.Display;
using HarmonyLib;
using GameData.Domains.Character;
using GameData.Domains.Map;
using GameData.Domains.Item.SpecialEffect.CharacterPropertyReferencedDamageCompute.ReferenceTarget;
using GameData.Domains.Combat;
using GameData.Domains.CharacterSick;
using System.Runtime.CompilerServices;

namespace MoreGroupMaxCount
{
    using ConchShip.EventConfig.Taiwu;
using Config.EventConfig;
using GameData.Domains.Extra;
using GameData.Domains.Character.AvatarSystem;
using GameData.Domains.Mod;
    using TaiwuModdingLib.Core.Plugin;
using TaiwuModdingLib.Shared.Base;
using GameData.Domains.Taiwu;
using GameData.Domains.Taiwu.GroupIntelligenceBrowse;



    [PluginConfig("MoreGroupMaxCount", "DalbeVo", "0.0.0.2")]
    public class Main : TaiwuRemakeHarmonyPlugin
    {

        /// <summary>
        /// Filled in by OnModSettingUpdate. Every patch reads it on each call, so a change takes
        /// effect the next time a patched method runs.
        /// </summary>
        public static bool moreGroupMaxCount;

        public override void Initialize()
        {
            HarmonyInstance.PatchAll(typeof(ModDomain_Patch));
            HarmonyInstance.PatchAll(typeof(TaiwuDomain_GetTaiwuGroupMaxCount_Patch));

        }
        public override void OnModSettingUpdate()
        {            
            // GetSetting writes the stored setting into the static field through the ref argument.
            DomainManager.Mod.GetSetting(base.ModIdStr, "moreGroupMaxCount", ref Main.moreGroupMaxCount);
        }


    }//Main

    [HarmonyPatch(typeof(TaiwuDomain), "GetTaiwuGroupMaxCount")]
    public class TaiwuDomain_GetTaiwuGroupMaxCount_Patch
    {
        /// <summary>
        /// The triple-underscore parameter is Harmony's access to the private field
        /// _taiwuGroupMaxCount. Writing both the field and the result keeps the raised cap in the
        /// domain's state too. When the toggle is off, the original result is returned unchanged.
        /// </summary>
        public static void Postfix(ref int __result, ref int ____taiwuGroupMaxCount)
        {
            if (Main.moreGroupMaxCount)
            {
                __result = 1000000;                 
                ____taiwuGroupMaxCount = 1000000;
                          
            }
               
        }
    }   


    [HarmonyPatch(typeof(TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b), "OnOption1VisibleCheck")]

    public class TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b_OnOption1VisibleCheck_Patch

    {
        // The trimmed condition, put back on a trimmed list while the toggle is off.
        static object removed;

        /// <summary>
        /// The list's size tells whether it is trimmed. With the toggle on, a two-entry list [A, B]
        /// loses B, which is stored in removed. With it off, a one-entry list gets B appended,
        /// giving [A, B] again with the order kept.
        /// </summary>
        public static void Postfix(TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b __instance)
        
        { if(!Main.moreGroupMaxCount) { if(__instance.EventOptions[0].OptionAvailableConditions.Count == 1)
                __instance.EventOptions[0].OptionAvailableConditions.Add(removed); return; }

            if(__instance.EventOptions[0].OptionAvailableConditions.Count == 2)
            {
                removed = __instance.EventOptions[0].OptionAvailableConditions[1];
                __instance.EventOptions[0].OptionAvailableConditions.RemoveAt(1);
            }
  
        }
      
    }

    [HarmonyPatch(typeof(TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b), "OnOption2VisibleCheck")]

    public class TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b_OnOption2VisibleCheck_Patch

    {
        /// <summary>
        /// Holds the third condition of the second option, taken out while the toggle is on.
        /// </summary>
        static object removed;

        public static void Postfix(TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b __instance)

        { if (!Main.moreGroupMaxCount) { if (__instance.EventOptions[1].OptionAvailableConditions.Count == 2)
                __instance.EventOptions[1].OptionAvailableConditions.Add(removed); return; }
            // The same scheme on the second option, one entry longer: [A, B, C] becomes [A, B],
            // and turning the toggle off appends C back.
            if (__instance.EventOptions[1].OptionAvailableConditions.Count == 3)
            {
                removed = __instance.EventOptions[1].OptionAvailableConditions[2];
                __instance.EventOptions[1].OptionAvailableConditions.RemoveAt(2);
            }

        }

    }


    [HarmonyPatch(typeof(TaiwuEvent_2e651ccb3a77447aa74fc9a24a1a32d1), "OnOption4VisibleCheck")]

    public class TaiwuEvent_2e651ccb3a77447aa74fc9a24a1a32d1_OnOption4VisibleCheck_Patch

    {
        /// <summary>
        /// Holds the third condition of the fourth option.
        /// </summary>
        static object removed;

        /// <summary>
        /// The same scheme on the fourth option at index 2. Its list goes from three entries to two
        /// and back.
        /// </summary>
        public static void Postfix(TaiwuEvent_2e651ccb3a77447aa74fc9a24a1a32d1 __instance)
        { if (!Main.moreGroupMaxCount) { if (__instance.EventOptions[3].OptionAvailableConditions.Count == 2)
                __instance.EventOptions[3].OptionAvailableConditions.Add(removed); return; }
            if (__instance.EventOptions[3].OptionAvailableConditions.Count == 3)
            { removed = __instance.EventOptions[3].OptionAvailableConditions[2];
                __instance.EventOptions[3].OptionAvailableConditions.RemoveAt(2); }

        }
        }


    [HarmonyPatch(typeof(ModDomain), "LoadAllEventPackages")]

    public class ModDomain_Patch

    {
        public static void Postfix()

        {
            // A separate Harmony instance for the event patches, created on every package load.
            var harmony = new Harmony("maxTaiwuGroupCount event");
            harmony.PatchAll(typeof(TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b_OnOption1VisibleCheck_Patch));
            harmony.PatchAll(typeof(TaiwuEvent_bad63f08115a45aa970cfa203dd85e2b_OnOption2VisibleCheck_Patch));
            harmony.PatchAll(typeof(TaiwuEvent_2e651ccb3a77447aa74fc9a24a1a32d1_OnOption4VisibleCheck_Patch));
        }
    }






}// nsp

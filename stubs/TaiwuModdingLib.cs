// Stand-in for the game's modding library and its Harmony build's PatchAll(Type).
using System;
using HarmonyLib;

namespace TaiwuModdingLib.Core.Plugin
{
    public class PluginConfig : Attribute
    {
        public PluginConfig(string pluginName, string creatorId, string pluginVersion) { }
    }

    public abstract class TaiwuRemakeHarmonyPlugin
    {
        // Set by the game when it loads the plug-in.
        public string ModIdStr { get; set; }

        public Harmony HarmonyInstance { get; } = new(nameof(TaiwuRemakeHarmonyPlugin));

        public abstract void Initialize();

        public virtual void OnModSettingUpdate() { }
    }
}

namespace TaiwuModdingLib.Shared.Base { }

namespace HarmonyLib
{
    public static class HarmonyPatchAllType
    {
        // Applies the patches of one class.
        public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
    }
}

// Stand-in for the game's GameData assembly: only the domains and namespaces the mod uses.
using System.Collections.Generic;
using GameData.Domains.Mod;

namespace GameData.Domains
{
    public static class DomainManager
    {
        public static ModDomain Mod = new();
    }
}

namespace GameData.Domains.Mod
{
    public class ModDomain
    {
        // Filled by the game's mod settings screen, by mod id and key.
        public readonly Dictionary<(string, string), bool> Settings = new();

        public void GetSetting(string modIdStr, string key, ref bool value)
        {
            if (Settings.TryGetValue((modIdStr, key), out var stored)) value = stored;
        }

        // The game loads its event packages here; the stand-in's events are compiled in.
        public void LoadAllEventPackages() { }
    }
}

namespace GameData.Domains.Taiwu
{
    public class TaiwuDomain
    {
        private int _taiwuGroupMaxCount;

        public TaiwuDomain(int taiwuGroupMaxCount) => _taiwuGroupMaxCount = taiwuGroupMaxCount;

        public int GetTaiwuGroupMaxCount() => _taiwuGroupMaxCount;
    }
}

namespace GameData.Domains.CombatSkill { }
namespace GameData.Domains.Item.Display { }
namespace GameData.Domains.Item.SpecialEffect.CharacterPropertyReferencedDamageCompute.ReferenceTarget { }
namespace GameData.Domains.Character.AvatarSystem { }
namespace GameData.Domains.Map { }
namespace GameData.Domains.Combat { }
namespace GameData.Domains.CharacterSick { }
namespace GameData.Domains.Extra { }
namespace GameData.Domains.Taiwu.GroupIntelligenceBrowse { }
namespace Config.EventConfig { }

// Plain stand-in for the game: only what the mod, example and tests call.
using System;
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.Localization;

namespace TaleWorlds.MountAndBlade
{
    public class MBSubModuleBase
    {
        protected virtual void OnSubModuleLoad() { }

        // The game's part.
        public static void Load(string typeName) => ((MBSubModuleBase)Activator.CreateInstance(Type.GetType(typeName, true))).OnSubModuleLoad();
    }
}

namespace TaleWorlds.Core
{
    public class SkillObject { }
}

namespace TaleWorlds.Localization
{
    public class TextObject { public TextObject(string value) { } }
}

namespace TaleWorlds.Library
{
    public struct ExplainedNumber
    {
        public float Sum, Factor;
        public void Add(float value, TextObject description, TextObject variable) => Sum += value;
        public void AddFactor(float value, TextObject description) => Factor += value;
    }
}

namespace TaleWorlds.CampaignSystem
{
    public class Hero { }

    public class CharacterObject
    {
        public Hero HeroObject;
        public Dictionary<SkillObject, int> Skills = new Dictionary<SkillObject, int>();
        public int GetSkillValue(SkillObject skill) => Skills.TryGetValue(skill, out var value) ? value : 0;
    }

    public class SkillEffect
    {
        public enum PerkRole { None, Personal }
        public enum EffectIncrementType { Add, AddFactor }
        public PerkRole PrimaryRole, SecondaryRole;
        public float PrimaryBonus, SecondaryBonus;
        public EffectIncrementType IncrementType;
    }
}

namespace Helpers
{
    public static class SkillHelper
    {
        /// <summary>
        /// Empty body: it adds nothing to stat here, unlike the game's helper, which adds the
        /// character's skill-based bonus.
        /// </summary>
        public static void AddSkillBonusForCharacter(SkillObject skill, SkillEffect skillEffect, CharacterObject character, ref ExplainedNumber stat, bool isBonusPositive = true, int extraSkillValue = 0) { }
    }
}

/*
 * Loads the mod's submodule once, then checks the bonus the skill-bonus helper adds for a troop
 * with skill 90 plus 10 extra, primary bonus 0.5 and secondary bonus 2.
 */
#:project ../src/EnableUnitSkills.csproj
#:property PublishAot=false
#:package xunit.v3@3.2.2
using Helpers;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using Xunit;
using static TaleWorlds.CampaignSystem.SkillEffect;

public class SkillBonusTests
{
    static SkillBonusTests() => MBSubModuleBase.Load("EnableUnitSkills.EUSSubModule, EnableUnitSkills");

    /// <summary>
    /// Builds a fresh skill, troop and stat on every call, so no result carries over to the next
    /// assertion.
    /// </summary>
    static ExplainedNumber Stat(EffectIncrementType type = default, PerkRole primary = PerkRole.Personal, PerkRole secondary = default, Hero? hero = null, bool positive = true)
    {
        var skill = new SkillObject();
        var troop = new CharacterObject { HeroObject = hero, Skills = { [skill] = 90 } };
        var stat = new ExplainedNumber();
        var effect = new SkillEffect { PrimaryRole = primary, SecondaryRole = secondary, PrimaryBonus = 0.5f, SecondaryBonus = 2, IncrementType = type };
        SkillHelper.AddSkillBonusForCharacter(skill, effect, troop, ref stat, positive, 10);
        return stat;
    }

    [Fact]
    public void TroopGetsPersonalBonus()
    {
        // Level 100 times primary bonus 0.5 gives 50, and with positive false the same amount
        // becomes -50.
        Assert.Equal(50, Stat().Sum);
        Assert.Equal(-50, Stat(positive: false).Sum);
        Assert.Equal(0.5f, Stat(EffectIncrementType.AddFactor).Factor);
    }

    [Fact]
    public void OnlyPersonalEffectsOfTroopsCount()
    {
        // A troop with a hero gets nothing, and with only the secondary role personal, 100 times 2
        // gives 200.
        Assert.Equal(0, Stat(hero: new Hero()).Sum);
        Assert.Equal(0, Stat(primary: PerkRole.None).Sum);
        Assert.Equal(200, Stat(primary: PerkRole.None, secondary: PerkRole.Personal).Sum);
    }
}

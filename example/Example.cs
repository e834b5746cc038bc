/*
 * Loads the mod's submodule, then runs a troop with skill level args[0] and personal bonus args[1]
 * through the skill-bonus helper, first as a flat addition, then as a factor, and prints both.
 */
#:project ../src/EnableUnitSkills.csproj
#:property PublishAot=false
using Helpers;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;

// Runs the submodule's OnSubModuleLoad before any bonus is computed.
MBSubModuleBase.Load("EnableUnitSkills.EUSSubModule, EnableUnitSkills");
var skill = new SkillObject();
var troop = new CharacterObject { Skills = { [skill] = int.Parse(args[0]) } };
var effect = new SkillEffect { PrimaryRole = SkillEffect.PerkRole.Personal, PrimaryBonus = float.Parse(args[1]) };
var stat = new ExplainedNumber();
SkillHelper.AddSkillBonusForCharacter(skill, effect, troop, ref stat);
effect.IncrementType = SkillEffect.EffectIncrementType.AddFactor;
SkillHelper.AddSkillBonusForCharacter(skill, effect, troop, ref stat);
Console.WriteLine($"flat bonus {stat.Sum}, factor {stat.Factor}");

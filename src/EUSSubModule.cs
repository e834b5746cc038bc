  /*
   * Adds personal skill effects for characters that have no hero object, by patching the game's
   * skill-bonus helper with a Harmony postfix at module load. After each call to the helper, the
   * postfix adds its own entry to the same ExplainedNumber the caller passed by reference.
   */
  using HarmonyLib;
  using TaleWorlds.CampaignSystem;
  using TaleWorlds.Core;
  using TaleWorlds.Library;
  using TaleWorlds.Localization;
  using TaleWorlds.MountAndBlade;

  namespace EnableUnitSkills
  {
      class EUSSubModule : MBSubModuleBase
      {
          protected override void OnSubModuleLoad()
          {
              base.OnSubModuleLoad();
              var target = typeof(Helpers.SkillHelper).GetMethod("AddSkillBonusForCharacter");
              // GetMethod(string) finds only public members, so Postfix must stay public and
              // static.
              var postfix = typeof(EUSSubModule).GetMethod("Postfix");
              var harmony = new Harmony("mod.enableunitskills");
              harmony.Patch(original: target, postfix: new HarmonyMethod(postfix));
          }

          /// <summary>
          /// Harmony fills these parameters by matching their names to the patched method's
          /// parameters, and ref lets the added bonus reach the caller.
          /// </summary>
          public static void Postfix(SkillObject skill, SkillEffect skillEffect, CharacterObject character, ref ExplainedNumber stat, bool isBonusPositive = true, int extraSkillValue = 0)
          {
              var description = new TextObject("{=UxAl9iyi}Personal");
              if (character != null && character.HeroObject == null)
              {
                  if (skillEffect.PrimaryRole == SkillEffect.PerkRole.Personal || skillEffect.SecondaryRole == SkillEffect.PerkRole.Personal)
                  {
                      int characterSkillValue = character.GetSkillValue(skill) + extraSkillValue;
                      // Primary bonus 0.5 with skill 40 adds 20, or a factor of 0.2 (0.5*40*0.01);
                      // the sign flips when isBonusPositive is false.
                      float effectBonus = (isBonusPositive ? 1 : -1) * (skillEffect.PrimaryRole == SkillEffect.PerkRole.Personal ? skillEffect.PrimaryBonus : skillEffect.SecondaryBonus);
                      if (skillEffect.IncrementType == SkillEffect.EffectIncrementType.Add)
                      {
                          stat.Add(effectBonus * characterSkillValue, description, null);
                      }
                      else if (skillEffect.IncrementType == SkillEffect.EffectIncrementType.AddFactor)
                      {
                          stat.AddFactor(effectBonus * characterSkillValue * 0.01f, description);
                      }
                  }
              }
          }

      }
  }

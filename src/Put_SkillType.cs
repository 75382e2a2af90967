// The boosters the player owns and spends: five in-level skills and three pre-level play boosters.
public enum Put_SkillType
{
    NULL,
    skill_spoon,
    skill_xipai,
    skill_brush,
    skill_dropper,
    skill_cream,
    play1,
    play2,
    play3
}

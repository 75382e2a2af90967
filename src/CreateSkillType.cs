// The special that a match shape creates.
public enum CreateSkillType
{
    NONE,
    H_SKILL,
    V_SKILL,
    C_SKILL,
    L_SKILL,
    T_SKILL
}

// The special a candy carries.
public enum SkillType
{
    /// <summary>
    /// The first member, so it has the value 0 and is the default of an unset field.
    /// </summary>
    NONE,
    H_SKILL,
    V_SKILL,
    C_SKILL,
    L_SKILL,
    T_SKILL,
    C_5_SKILL,
    H3_SKILL,
    V3_SKILL,
    CROSS_SKILL,
    CROSS_H3_SKILL,
    C_C_SKILL,
    L_C_SKILL,
    T_C_SKILL,
    RANDOM_C_H_V_SKILL,
    METER_SKILL
}

/// <summary>
/// Carries battle inputs as plain fields: a random seed, a first-attack byte, and matching attack
/// and defense rates and counts.
/// </summary>
public struct ServerBattleParam
{
    public int RandomSeed1;

    public byte AttackFirst2;

    public float AttackCrit3;

    public float AttackResistance4;

    public float AttackAvoid5;

    public float AttackAccurate6;

    public float DefenseCrit7;

    public float DefenseResistance8;

    public float DefenseAvoid9;

    public float DefenseAccurate10;

    public int AttackNum11;

    public int DefenseNum12;
}

/// <summary>
/// Numbered from 1, so default(SoldierType) is 0 and matches no member.
/// </summary>
public enum SoldierType
{
    SWORDSMAN = 1,

    ARCHER = 2,

    CAVALRY = 3,

    CATAPULT = 4
}

/// <summary>
/// Plain value types holding configuration rows and server-sent records for recharge tiers, login
/// and quest rewards, combat reports, equipment making, castle, market, guild rights, buildings and
/// BTDesc entries. None has methods or constructors, so each one is filled field by field by the
/// code that uses it. Because they are structs, assigning one or passing it by value copies it, so
/// editing a field on that copy leaves the original in an array or collection unchanged.
/// </summary>
public struct RechargeDiamond
{
    public float Money;
    public uint DiamondNum;
    public uint GiftDiamondNum;
    public uint VIPPoint;

    //热门
    public byte Hot;
    //超值
    public byte HighValue;

    public string Bonus;
}

/// <summary>
/// In a default instance both string fields are null, not empty, so code that reads QuestDesc or
/// ItemStr must allow for null.
/// </summary>
public struct ContinuesLoginReward
{
	public string QuestDesc;
    public uint QuestType;
	public uint ComplexIndex;
	public uint VipPoint;
	public string ItemStr;
}

/// <summary>
/// A default instance has Index 0 and Claim false, so an entry that was never set reads as
/// unclaimed.
/// </summary>
public struct LoginReward
{
    public int Index; 
    public bool Claim;

    public uint VipPoint;
    public uint ExcelId;
    public uint Num;
}

public struct CombatData
{
    /// <summary>
    /// The members start at 1, so a default CombatData with nCombatResult 0 matches neither the win
    /// nor the loss member.
    /// </summary>
    public enum enum_rst
    {
        combat_result_win = 1,
        combat_result_lose = 2,
    }

    public uint nRand;
    public byte bAttackerFirst;
    public uint nCombatType;
    /// <summary>
    /// This field is uint while enum_rst is backed by int, so comparing it with combat_result_win
    /// or combat_result_lose needs an explicit cast.
    /// </summary>
    public uint nCombatResult;

    public ulong AttackerAccountID;
    public uint AttackerLevel;
    public uint AttackerHeadID;
    public string AttackerName;
    public string AttackerGuild;
    public uint nAttackerPosX;
    public uint nAttackerPosY;

    public ulong DefenderAccountID;
    public uint DefenderLevel;
    public uint DefenderHeadID;
    public string DefenderName;
    public string DefenderGuild;
    public uint nDefenderPosX;
    public uint nDefenderPosY;

    public string szObjName;
    public string szObjGuildName;

    public float fAttackerCrit;
    public float fAttackerResist;
    public float fAttackerAvoid;
    public float fAttackerAccurate;

    public float fDefenderCrit;
    public float fDefenderResist;
    public float fDefenderAvoid;
    public float fDefenderAccurate;

    /// <summary>
    /// These array fields are references, so copying a CombatData copies only the references and
    /// both copies share the same elements; in a default instance all three arrays are null.
    /// </summary>
    public GAMECMD.CombatLogArmyUnit[] AttackArmyArray;
    public GAMECMD.CombatLogArmyUnit[] DefenderArmyArray;
    public GAMECMD.LootUnit[] LootArray;
}

public struct QuestReward
{
    public int CharExp;
    public int Food;
    public int Wood;
    public int Ore;
    public int Gold;
    public int Diamond;
    /// <summary>
    /// These three string fields are null in a default instance, so check them before splitting or
    /// parsing.
    /// </summary>
    public string ItemStr;
    public string ArmyStr;
    public string EquipStr;
}

public struct CharQuestInfo
{
    public string Desc;
    public int Type;
    public int Target;
    public int AddTarget;
    public int CharExp;
    public int Food;
    public int Wood;
    public int Ore;
    public int Gold;
    public int Diamond;
    public string ItemStr;
    public string ArmyStr;
    public string EquipStr;
    public string IconName;
}

public struct NewBieQuestInfo
{
    public int ID; 
    public string Title;
    public string Desc;
    public string Guide;
    public int CharExp;
    public int Food;
    public int Wood;
    public int Ore;
    public int Gold;
    public int Diamond;
    public string ArmyStr;
    public string ItemStr;
    public string EquipStr;
}

public struct DailyQuestInfo
{
    public string Desc;
    public int Type;
    public int Target;
    public int Star;
    public int CharExp;
    public int Food;
    public int Wood;
    public int Ore;
    public int Gold;
    public int Diamond;
    public string ItemStr;
    public string IconName;
}

public struct EquipMakeInfo
{
    public uint ExcelID;
    public uint WorkShopLevel;
    public uint Food;
    public uint Wood;
    public uint Ore;
    public uint Gold;
    public uint MakeTime;
    public string ItemStr;

    public uint Star;
    public string IconName;
}

public struct CastleInfo
{
    public uint Level;
    public uint ResNum;
    public uint MintNum;

    public uint FoodProduce;
    public uint FoodCap;
    public uint FoodProtect;

    public uint WoodProduce;
    public uint WoodCap;
    public uint WoodProtect;

    public uint OreProduce;
    public uint OreCap;
    public uint OreProtect;

    public uint GoldProduce;
    public uint GoldCap;
    public uint GoldProtect;
}

public struct MarketInfo
{
    public uint Level;
    public uint CaravanNum;
    public uint Capacity;
    public float SpeedUp;
}

/// <summary>
/// The permission fields are bytes rather than bools, so a default instance has every one of them
/// at 0.
/// </summary>
public struct GuildRight
{
    public uint PostID;
    public byte Abdicate;
    public byte Dismiss;
    public byte AppointDeputy;
    public byte Fire;
    public byte AgreeApply;
    public byte ModifyIntro;
}

public struct BuildQuestInfo 
{
    public string Desc;
    public int BuildID;
    public int Target;
    public int NeedCharLevel;
    public int CharExp;
    public int Food;
    public int Wood;
    public int Ore;
    public int Gold;
    public int Diamond;
    public string ItemStr;
    public string IconName;
}

public struct BuildingInfo
{
    public int ID;
    public string Name;
    public int Level;
    public int BuildTime;
    public int Food;
    public int Wood;
    public int Ore;
    public uint BeginID;
    public uint EndID;
    public int DiamondPrice;

    /// <summary>
    /// DevelopPoint is a float while the other numeric fields here are int or uint, so arithmetic
    /// that mixes it with Level or the costs gives a float result.
    /// </summary>
    public float DevelopPoint;
}

public struct BTDesc
{
    public uint ID;
    public string Name;
    public string IconName;
}

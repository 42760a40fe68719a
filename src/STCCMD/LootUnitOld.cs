/*
 * Loot entry of type, Excel ID and count, plus a nested enum listing loot type codes 0 to 8.
 */
namespace STCCMD {
	public struct  LootUnitOld{
		public uint nType1;
		public uint nExcelID2;
		public uint nNum3;
		public enum enum_rst: int {
			loot_type_none = 0,
			loot_type_gold = 1,
			loot_type_medal = 2,
			loot_type_diamond = 3,
			loot_type_pop = 4,
			loot_type_item = 5,
			loot_type_char_exp = 6,
			loot_type_hero_exp = 7,
			loot_type_cup = 8,
		}
	}
}

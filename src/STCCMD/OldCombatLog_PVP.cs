/*
 * PVP log figures: gold, population, added population and cups, all signed ints.
 */
namespace STCCMD {
	internal struct OldCombatLog_PVP{
		public int nGold1;
		public int nPopulation2;
		public int nAddPopulation3;
		public int nCup4;
	}
}

/*
 * Per-hero instance record: army count and maximum, prof code, health state and level.
 */
namespace STCCMD {
	internal struct InstanceHeroDesc{
		public ulong nHeroID1;
		public int nArmyNum2;
		public int nArmyProf3;
		public int nHealthState4;
		public int nLevel5;
		public int nMaxArmyNum6;
	}
}

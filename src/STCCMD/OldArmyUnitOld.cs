/*
 * Army placement record: army type and force at a row and column.
 */
namespace STCCMD {
	public struct  OldArmyUnitOld{
		public uint nArmyType1;
		public uint nForce2;
		public uint nRow3;
		public uint nCol4;
	}
}

/*
 * Production entry: auto ID, production amount and type code.
 */
namespace STCCMD {
	internal struct ProductionEvent{
		public uint nAutoID1;
		public uint nProduction2;
		public uint nType3;
	}
}

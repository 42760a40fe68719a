/*
 * The ProductionEvent fields plus begin and end times for the production.
 */
namespace STCCMD {
	internal struct ProductionTimeEvent{
		public uint nAutoID1;
		public uint nProduction2;
		public uint nType3;
		public uint nBeginTime4;
		public uint nEndTime5;
	}
}

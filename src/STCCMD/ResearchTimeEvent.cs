/*
 * Research timing record: an Excel ID with its begin and end times.
 */
namespace STCCMD {
	internal struct ResearchTimeEvent{
		public uint nExcelID1;
		public uint nBeginTime2;
		public uint nEndTime3;
	}
}

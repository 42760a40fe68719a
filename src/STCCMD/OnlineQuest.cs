/*
 * Quest entry: type, value and a byte flag marking whether it was fetched.
 */
namespace STCCMD {
	public struct  OnlineQuest{
		public uint nType1;
		public uint nVal2;
		public byte bFetched3;
	}
}

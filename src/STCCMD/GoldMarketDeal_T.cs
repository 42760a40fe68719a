/*
 * One trade record: transaction ID, gold amount, price, total price and account ID.
 */
namespace STCCMD {
	public struct  GoldMarketDeal_T{
		public ulong nTransactionID1;
		public uint nGold2;
		public uint nPrice3;
		public uint nTotalPrice4;
		public ulong nAccountID5;
	}
}

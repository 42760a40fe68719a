/*
 * Mail record with sender, type, flag, read byte and time, plus text and extra data, each paired
 * with a preceding length field.
 */
namespace STCCMD {
	internal struct PrivateMailUnit{
		public const int len7 = 32;
		public uint nMailID1;
		public ulong nSenderID2;
		public byte nType3;
		public byte nFlag4;
		public byte bReaded5;
		public uint nTime6;
		public byte[] szSender8;
		public int nTextLen9;
		public byte[] szText10;
		public int nExtDataLen11;
		public byte[] szExtData12;
	}
}

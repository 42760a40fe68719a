using System;

public static class U3dCmn
{
	// Byte size of T's fixed part in DataConvert's wire format
	public static int GetSizeofSimpleStructure<T>()
	{
		return DataConvert.SizeOf(typeof(T));
	}
}

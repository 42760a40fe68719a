/*
 * Converts protocol structs to and from bytes by reflection: ByteToStruct and ByteToStructArray
 * decode through ReadValue, and StructToByte and StructArrayToByte encode through WriteValue. Both
 * walk a struct's fields in the order that Fields sorts and caches, writing or reading primitives
 * directly and recursing into nested structs. Array lengths come from FixedLength, and when
 * reading also from ArrayLength, so a counted array needs the field just before it to be read
 * first. SizeOf gives the fixed byte size, and the time helpers convert between DateTime and Unix
 * seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Converts protocol structs to and from their wire bytes: fields in the order of their trailing
/// number, little-endian, packed, constants skipped. An array field numbered N takes its length
/// from a constant numbered N-1, else from its MarshalAs SizeConst, else from the value of the
/// field numbered N-1 sent just before it.
/// </summary>
public static class DataConvert
{
	/// <summary>
	/// Each type's sorted field list, cached once and shared by reading, writing and SizeOf; Fields
	/// locks it while filling.
	/// </summary>
	static readonly Dictionary<Type, FieldInfo[]> field_map = new Dictionary<Type, FieldInfo[]>();
	/// <summary>
	/// Unix epoch in UTC: DateTimeToInt counts seconds from it, TimeIntToStr shows local time and
	/// WorldTimeIntStr shows UTC.
	/// </summary>
	static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static T ByteToStruct<T>(byte[] buff)
	{
		// Bytes past the end of the struct are ignored; a buffer that is too short makes
		// BinaryReader throw EndOfStreamException.
		BinaryReader reader = new BinaryReader(new MemoryStream(buff));
		return (T)ReadValue(reader, typeof(T));
	}

	public static T[] ByteToStructArray<T>(byte[] buff, int num)
	{
		BinaryReader reader = new BinaryReader(new MemoryStream(buff));
		// The structs are read back to back, so num 3 of a 12-byte struct reads 36 bytes; num 0
		// gives an empty array.
		T[] objs = new T[num];
		for (int i = 0; i < num; i++)
			objs[i] = (T)ReadValue(reader, typeof(T));
		return objs;
	}

	public static byte[] StructToByte<T>(T obj)
	{
		MemoryStream stream = new MemoryStream();
		WriteValue(new BinaryWriter(stream), typeof(T), obj);
		return stream.ToArray();
	}

	public static byte[] StructArrayToByte<T>(T[] objs)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		foreach (T obj in objs)
			WriteValue(writer, typeof(T), obj);
		return stream.ToArray();
	}

	// UTF-8 text up to the first zero byte
	public static string BytesToStr(byte[] bytes)
	{
		if (bytes == null)
			return "";
		// Example: bytes 41 42 00 43 give len 2 and the text "AB"; with no zero byte, the whole
		// array is decoded.
		int len = Array.IndexOf(bytes, (byte)0);
		return Encoding.UTF8.GetString(bytes, 0, len < 0 ? bytes.Length : len);
	}

	public static int DateTimeToInt(DateTime time)
	{
		// The time is converted to UTC first, so the seconds count does not depend on the device's
		// time zone.
		return (int)(time.ToUniversalTime() - epoch).TotalSeconds;
	}

	public static string TimeIntToStr(uint time)
	{
		return epoch.AddSeconds(time).ToLocalTime().ToString("yyyy-MM-dd HH:mm");
	}

	public static string WorldTimeIntStr(uint time)
	{
		return epoch.AddSeconds(time).ToString("HH:mm:ss");
	}

	// Byte size of the fixed part of T: arrays sized by a count sent before them count as empty.
	public static int SizeOf(Type type)
	{
		if (type.IsEnum)
			type = Enum.GetUnderlyingType(type);
		if (type.IsPrimitive)
			return Marshal.SizeOf(type);
		int size = 0;
		foreach (FieldInfo field in Fields(type))
			size += field.FieldType.IsArray ? FixedLength(type, field) * SizeOf(field.FieldType.GetElementType()) : SizeOf(field.FieldType);
		return size;
	}

	// The numbered instance fields of a struct in the order of their trailing number
	static FieldInfo[] Fields(Type type)
	{
		lock (field_map)
		{
			FieldInfo[] fields;
			if (!field_map.TryGetValue(type, out fields))
			{
				List<FieldInfo> list = new List<FieldInfo>(type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance));
				// Fields without trailing digits are neither read nor written; static fields are
				// never listed here.
				list.RemoveAll(f => Number(f.Name) < 0);
				// Example: nNum3, nExcelID1, nLevel2 are sorted to nExcelID1, nLevel2, nNum3.
				list.Sort((a, b) => Number(a.Name).CompareTo(Number(b.Name)));
				fields = list.ToArray();
				field_map[type] = fields;
			}
			return fields;
		}
	}

	static int Number(string name)
	{
		int i = name.Length;
		while (i > 0 && char.IsDigit(name[i - 1]))
			i--;
		// Example: "nNum3" stops i at 4 and returns 3, "a12" returns 12, and "count" returns -1.
		return i == name.Length ? -1 : int.Parse(name.Substring(i));
	}

	// The length of an array field from a constant numbered N-1 or its SizeConst, else 0
	static int FixedLength(Type type, FieldInfo field)
	{
		int num = Number(field.Name);
		foreach (FieldInfo c in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
		{
			// Only literal constants count, so a const numbered 2 with value 5 gives an array
			// field numbered 3 a length of 5.
			if (c.IsLiteral && Number(c.Name) == num - 1)
				return Convert.ToInt32(c.GetRawConstantValue());
		}
		MarshalAsAttribute marshal = field.GetCustomAttribute<MarshalAsAttribute>();
		return marshal != null ? marshal.SizeConst : 0;
	}

	static bool HasFixedLength(Type type, FieldInfo field)
	{
		return FixedLength(type, field) > 0 || field.GetCustomAttribute<MarshalAsAttribute>() != null;
	}

	// The length of an array field when reading: fixed, or the value of the field sent before it
	static int ArrayLength(Type type, FieldInfo field, object obj, FieldInfo prev)
	{
		// A MarshalAs field whose SizeConst is 0 still counts as fixed and reads 0 elements.
		if (HasFixedLength(type, field) || prev == null)
			return FixedLength(type, field);
		// Example: nNum1 = 4, read just before items2, makes items2 four elements long.
		return Convert.ToInt32(prev.GetValue(obj));
	}

	static object ReadValue(BinaryReader reader, Type type)
	{
		if (type.IsEnum)
			return Enum.ToObject(type, ReadValue(reader, Enum.GetUnderlyingType(type)));
		switch (Type.GetTypeCode(type))
		{
		case TypeCode.Byte: return reader.ReadByte();
		case TypeCode.SByte: return reader.ReadSByte();
		// A bool takes one byte: any nonzero byte reads as true, and writing gives 0 or 1.
		case TypeCode.Boolean: return reader.ReadByte() != 0;
		case TypeCode.Int16: return reader.ReadInt16();
		case TypeCode.UInt16: return reader.ReadUInt16();
		case TypeCode.Int32: return reader.ReadInt32();
		case TypeCode.UInt32: return reader.ReadUInt32();
		case TypeCode.Int64: return reader.ReadInt64();
		case TypeCode.UInt64: return reader.ReadUInt64();
		case TypeCode.Single: return reader.ReadSingle();
		case TypeCode.Double: return reader.ReadDouble();
		}
		// Any other type is created empty and filled from its numbered fields in turn.
		object obj = Activator.CreateInstance(type);
		FieldInfo prev = null;
		foreach (FieldInfo field in Fields(type))
		{
			if (field.FieldType.IsArray)
			{
				Type elem = field.FieldType.GetElementType();
				Array array = Array.CreateInstance(elem, ArrayLength(type, field, obj, prev));
				for (int i = 0; i < array.Length; i++)
					array.SetValue(ReadValue(reader, elem), i);
				field.SetValue(obj, array);
			}
			else
				field.SetValue(obj, ReadValue(reader, field.FieldType));
			prev = field;
		}
		return obj;
	}

	static void WriteValue(BinaryWriter writer, Type type, object value)
	{
		if (type.IsEnum)
		{
			type = Enum.GetUnderlyingType(type);
			// The enum becomes its underlying integer so that the switch below writes it.
			value = Convert.ChangeType(value, type);
		}
		switch (Type.GetTypeCode(type))
		{
		case TypeCode.Byte: writer.Write((byte)value); return;
		case TypeCode.SByte: writer.Write((sbyte)value); return;
		case TypeCode.Boolean: writer.Write((byte)((bool)value ? 1 : 0)); return;
		case TypeCode.Int16: writer.Write((short)value); return;
		case TypeCode.UInt16: writer.Write((ushort)value); return;
		case TypeCode.Int32: writer.Write((int)value); return;
		case TypeCode.UInt32: writer.Write((uint)value); return;
		case TypeCode.Int64: writer.Write((long)value); return;
		case TypeCode.UInt64: writer.Write((ulong)value); return;
		case TypeCode.Single: writer.Write((float)value); return;
		case TypeCode.Double: writer.Write((double)value); return;
		}
		foreach (FieldInfo field in Fields(type))
		{
			if (!field.FieldType.IsArray)
			{
				WriteValue(writer, field.FieldType, field.GetValue(value));
				continue;
			}
			Type elem = field.FieldType.GetElementType();
			Array array = (Array)field.GetValue(value);
			int len = array == null ? 0 : array.Length;
			if (HasFixedLength(type, field))
				len = FixedLength(type, field);
			for (int i = 0; i < len; i++)
			{
				object item = array != null && i < array.Length ? array.GetValue(i) : Activator.CreateInstance(elem);
				WriteValue(writer, elem, item);
			}
		}
	}
}

// Stands in for ProudNet's Message and Marshaler: a working replacement written for this project from its callers.
// A message is a binary buffer; values are little-endian, strings length-prefixed UTF-8, scalars 7-bit encoded.
using System.IO;

namespace Nettention.Proud
{
	public class Message
	{
		readonly MemoryStream stream;
		readonly BinaryWriter writer;
		readonly BinaryReader reader;

		public Message() : this(new MemoryStream()) { }
		internal Message(byte[] data) : this(new MemoryStream(data)) { }
		Message(MemoryStream s) { stream = s; writer = new BinaryWriter(s); reader = new BinaryReader(s); }

		internal byte[] ToArray() { return stream.ToArray(); }

		public void Write(bool v) { writer.Write(v); }
		public void Write(byte v) { writer.Write(v); }
		public void Write(short v) { writer.Write(v); }
		public void Write(ushort v) { writer.Write(v); }
		public void Write(int v) { writer.Write(v); }
		public void Write(uint v) { writer.Write(v); }
		public void Write(long v) { writer.Write(v); }
		public void Write(float v) { writer.Write(v); }
		public void Write(double v) { writer.Write(v); }
		public void Write(string v) { writer.Write(v ?? string.Empty); }
		public void Write(RmiID v) { writer.Write((ushort)v); }
		public void WriteScalar(int v) { writer.Write7BitEncodedInt(v); }

		public bool Read(out bool v) { v = reader.ReadBoolean(); return true; }
		public bool Read(out byte v) { v = reader.ReadByte(); return true; }
		public bool Read(out short v) { v = reader.ReadInt16(); return true; }
		public bool Read(out ushort v) { v = reader.ReadUInt16(); return true; }
		public bool Read(out int v) { v = reader.ReadInt32(); return true; }
		public bool Read(out uint v) { v = reader.ReadUInt32(); return true; }
		public bool Read(out long v) { v = reader.ReadInt64(); return true; }
		public bool Read(out float v) { v = reader.ReadSingle(); return true; }
		public bool Read(out double v) { v = reader.ReadDouble(); return true; }
		public bool Read(out string v) { v = reader.ReadString(); return true; }
		public bool Read(out RmiID v) { v = (RmiID)reader.ReadUInt16(); return true; }
		public bool ReadScalar(ref int v) { v = reader.Read7BitEncodedInt(); return true; }
	}

	/// Writes and reads the primitive argument types; the project's Protocol.Marshaler adds its records.
	public class Marshaler
	{
		public static void Write(Message msg, bool v) { msg.Write(v); }
		public static void Write(Message msg, byte v) { msg.Write(v); }
		public static void Write(Message msg, short v) { msg.Write(v); }
		public static void Write(Message msg, ushort v) { msg.Write(v); }
		public static void Write(Message msg, int v) { msg.Write(v); }
		public static void Write(Message msg, uint v) { msg.Write(v); }
		public static void Write(Message msg, long v) { msg.Write(v); }
		public static void Write(Message msg, float v) { msg.Write(v); }
		public static void Write(Message msg, string v) { msg.Write(v); }

		public static bool Read(Message msg, out bool v) { return msg.Read(out v); }
		public static bool Read(Message msg, out byte v) { return msg.Read(out v); }
		public static bool Read(Message msg, out short v) { return msg.Read(out v); }
		public static bool Read(Message msg, out ushort v) { return msg.Read(out v); }
		public static bool Read(Message msg, out int v) { return msg.Read(out v); }
		public static bool Read(Message msg, out uint v) { return msg.Read(out v); }
		public static bool Read(Message msg, out long v) { return msg.Read(out v); }
		public static bool Read(Message msg, out float v) { return msg.Read(out v); }
		public static bool Read(Message msg, out string v) { return msg.Read(out v); }
	}
}

using System.IO;

namespace SNetwork
{
	/// <summary>
	/// Reads the fields of an INetSerialize packet back from its bytes, in the order its Write put them.
	/// </summary>
	public class SNetReader
	{
		BinaryReader m_Reader;

		public SNetReader(byte[] packet)
		{
			m_Reader = new BinaryReader(new MemoryStream(packet));
		}

		public void Read(ref bool value) { value = m_Reader.ReadBoolean(); }
		public void Read(ref byte value) { value = m_Reader.ReadByte(); }
		public void Read(ref short value) { value = m_Reader.ReadInt16(); }
		public void Read(ref ushort value) { value = m_Reader.ReadUInt16(); }
		public void Read(ref int value) { value = m_Reader.ReadInt32(); }
		public void Read(ref uint value) { value = m_Reader.ReadUInt32(); }
		public void Read(ref float value) { value = m_Reader.ReadSingle(); }
		public void Read(ref string value) { value = m_Reader.ReadString(); }
	}
}

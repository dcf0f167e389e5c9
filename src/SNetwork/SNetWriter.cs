using System.IO;

namespace SNetwork
{
	/// <summary>
	/// Writes the fields of an INetSerialize packet into a byte buffer; SNetReader reads them back in the same order.
	/// </summary>
	public class SNetWriter
	{
		MemoryStream m_Stream = new MemoryStream();
		BinaryWriter m_Writer;

		public SNetWriter()
		{
			m_Writer = new BinaryWriter(m_Stream);
		}

		public void Write(bool value) { m_Writer.Write(value); }
		public void Write(byte value) { m_Writer.Write(value); }
		public void Write(short value) { m_Writer.Write(value); }
		public void Write(ushort value) { m_Writer.Write(value); }
		public void Write(int value) { m_Writer.Write(value); }
		public void Write(uint value) { m_Writer.Write(value); }
		public void Write(float value) { m_Writer.Write(value); }
		public void Write(string value) { m_Writer.Write(value == null ? string.Empty : value); }
	}
}

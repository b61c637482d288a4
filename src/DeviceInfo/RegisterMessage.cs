/*
 * Holds raw register bytes for requests and replies; requests also carry the reply size the sender
 * expects.
 */
using System.Text;

namespace Dorderex.InstrumentLink.DeviceInfo
{
	public class RegisterMessage
	{
		byte[] _Data;
		public byte[] Data { get { return _Data; } set { _Data = value; } }

		public string ToHexRepresentation()
		{
			StringBuilder HexReg = new StringBuilder();
			foreach (byte b in this.Data)
			{
				// Each byte becomes two lowercase hex digits and a space, so {10, 255} gives "0a
				// ff ".
				HexReg.Append(b.ToString("x2") + " ");
			}
			return HexReg.ToString();
		}
	}

	public class RegisterReplyMessage : RegisterMessage
	{
	}

	public class RegisterRequestMessage : RegisterMessage
	{

		int _ExpectedReplyDataSize;
		public int ExpectedReplyDataSize { get { return _ExpectedReplyDataSize; } set { _ExpectedReplyDataSize = value; } }


	}
}

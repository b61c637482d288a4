using Dorderex.InstrumentLink.DeviceCommunication;

namespace Dorderex.InstrumentLink.DeviceInfo
{
	/// <summary>
	/// MaxDataSize caps how much data one message can carry, so larger reads or writes must be
	/// split into several messages.
	/// </summary>
	public interface IRegisterProtocol
	{
		/// <summary>
		/// Create a read message
		/// </summary>
		/// <param name="startAddress">Start Address</param>
		/// <param name="registerAmount">Amount of regs to read</param>
		/// <returns>Packed data, ready to go</returns>
		RegisterRequestMessage CreateReadMessage(int slaveId, ModbusFunctionCode readFC, int startAddress, int registerAmount);
		/// <summary>
		/// take data and in a register request
		/// </summary>
		/// <returns>data ready to send</returns>
		RegisterRequestMessage CreateWriteMessage(int slaveId, int startAddress, byte[] data);
		/// <summary>
		/// Handle a register reply
		/// </summary>
		bool TryUnPack(RegisterReplyMessage reply, RegisterRequestMessage request, out byte[] dataRead);

		int MaxDataSize { get; }
	}
}

using System;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceCommunication.Usb
{
    /// <summary>
    /// The block exchanged through protocol.dat by DorderexUsbTransport; request and reply are 512 bytes.
    /// Request: [0] slave, [1] fc (3, 4 or 0x10), [2..3] start, [4..5] register count (big-endian), [6..127] 0,
    /// [128..191] 0xFF (no reply yet), [192..511] the data of a write, zero-padded.
    /// Reply: the same block with [128..133] echoing request bytes [0..5] ([129] = fc | 0x80 on an error),
    /// [134..191] 0, and for a read the register data at [192..]. Register data is in the device's own
    /// order (not byte-swapped, unlike the Modbus schemes), 2 bytes per register.
    /// </summary>
    public class DorderexUsbProtocol : IRegisterProtocol
    {
        private const int BlockSize = 512;
        private const int ReplyOffset = 128;
        private const int ReplyEnd = 191;
        private const int DataOffset = 192;
        private const byte WriteMultipleRegisters = 0x10;

        /// <summary>
        /// In registers: the data area [192..511] holds 160.
        /// </summary>
        public int MaxDataSize
        {
            get { return (BlockSize - DataOffset) / 2; }
        }

        public RegisterRequestMessage CreateReadMessage(int slaveId, ModbusFunctionCode readFC, int startAddress, int registerAmount)
        {
            byte[] block = CreateBlock(slaveId, (byte)readFC, startAddress, registerAmount);
            return new RegisterRequestMessage() { Data = block, ExpectedReplyDataSize = BlockSize };
        }

        public RegisterRequestMessage CreateWriteMessage(int slaveId, int startAddress, byte[] data)
        {
            byte[] block = CreateBlock(slaveId, WriteMultipleRegisters, startAddress, data.Length / 2);
            Array.Copy(data, 0, block, DataOffset, data.Length);
            return new RegisterRequestMessage() { Data = block, ExpectedReplyDataSize = BlockSize };
        }

        /// <summary>
        /// The reply header must echo the request header and be complete; dataRead gets the register
        /// bytes of a read, and is empty for a write.
        /// </summary>
        public bool TryUnPack(RegisterReplyMessage reply, RegisterRequestMessage request, out byte[] dataRead)
        {
            dataRead = null;
            byte[] answer = reply.Data;
            byte[] question = request.Data;
            if (answer == null || answer.Length <= ReplyEnd || answer[ReplyEnd] == 0xFF)
                return false;
            for (int i = 0; i < 6; i++)
            {
                if (answer[ReplyOffset + i] != question[i])
                    return false;
            }

            int byteCount = question[1] == WriteMultipleRegisters ? 0 : 2 * ((question[4] << 8) | question[5]);
            if (answer.Length < DataOffset + byteCount)
                return false;
            dataRead = new byte[byteCount];
            Array.Copy(answer, DataOffset, dataRead, 0, byteCount);
            return true;
        }

        private static byte[] CreateBlock(int slaveId, byte fc, int startAddress, int registerAmount)
        {
            byte[] block = new byte[BlockSize];
            block[0] = (byte)slaveId;
            block[1] = fc;
            block[2] = (byte)(startAddress >> 8);
            block[3] = (byte)startAddress;
            block[4] = (byte)(registerAmount >> 8);
            block[5] = (byte)registerAmount;
            for (int i = ReplyOffset; i <= ReplyEnd; i++)
                block[i] = 0xFF;
            return block;
        }
    }
}

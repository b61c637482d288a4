using System;
using System.Threading;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceCommunication.ModbusTCP
{
    /// <summary>
    /// Modbus TCP framing: the MBAP header [transaction hi][transaction lo][0][0][length hi][length lo][unit id]
    /// followed by the PDU, with no CRC. Length counts the unit id and the PDU. The unit id is the slave id.
    /// Read PDU (FC 3/4): [fc][start hi][start lo][count hi][count lo], answered by [fc][byte count][data].
    /// Write PDU (FC 16): [0x10][start hi][start lo][count hi][count lo][byte count][data], answered by the
    /// first 5 PDU bytes echoed. Every message gets the next transaction id, which the reply must echo.
    /// </summary>
    public class TCPModbusProtocol : IRegisterProtocol
    {
        private const byte WriteMultipleRegisters = 0x10;
        private const int HeaderSize = 7;

        private int m_TransactionId;

        /// <summary>
        /// In registers. Modbus allows 125 registers per read and 123 per write (FC 16).
        /// </summary>
        public int MaxDataSize
        {
            get { return 123; }
        }

        public RegisterRequestMessage CreateReadMessage(int slaveId, ModbusFunctionCode readFC, int startAddress, int registerAmount)
        {
            byte[] frame = CreateFrame(slaveId, 5);
            frame[7] = (byte)readFC;
            frame[8] = (byte)(startAddress >> 8);
            frame[9] = (byte)startAddress;
            frame[10] = (byte)(registerAmount >> 8);
            frame[11] = (byte)registerAmount;
            return new RegisterRequestMessage() { Data = frame, ExpectedReplyDataSize = HeaderSize + 2 + 2 * registerAmount };
        }

        public RegisterRequestMessage CreateWriteMessage(int slaveId, int startAddress, byte[] data)
        {
            int registerAmount = data.Length / 2;
            byte[] frame = CreateFrame(slaveId, 6 + data.Length);
            frame[7] = WriteMultipleRegisters;
            frame[8] = (byte)(startAddress >> 8);
            frame[9] = (byte)startAddress;
            frame[10] = (byte)(registerAmount >> 8);
            frame[11] = (byte)registerAmount;
            frame[12] = (byte)data.Length;
            Array.Copy(data, 0, frame, 13, data.Length);
            return new RegisterRequestMessage() { Data = frame, ExpectedReplyDataSize = HeaderSize + 5 };
        }

        /// <summary>
        /// The reply must echo transaction id, unit id and function code, with protocol 0 and a length
        /// field matching the frame; a read reply must carry exactly the requested register count, a
        /// write reply must echo start and count. dataRead gets the register bytes of a read, and is
        /// empty for a write. An exception reply (fc | 0x80) fails.
        /// </summary>
        public bool TryUnPack(RegisterReplyMessage reply, RegisterRequestMessage request, out byte[] dataRead)
        {
            dataRead = null;
            byte[] answer = reply.Data;
            byte[] question = request.Data;
            if (answer == null || answer.Length < HeaderSize + 2)
                return false;
            if (answer[0] != question[0] || answer[1] != question[1] || answer[2] != 0 || answer[3] != 0)
                return false;
            if (((answer[4] << 8) | answer[5]) != answer.Length - 6)
                return false;
            if (answer[6] != question[6] || answer[7] != question[7])
                return false;

            if (question[7] == WriteMultipleRegisters)
            {
                if (answer.Length != HeaderSize + 5)
                    return false;
                for (int i = 8; i < 12; i++)
                {
                    if (answer[i] != question[i])
                        return false;
                }
                dataRead = new byte[0];
                return true;
            }

            int byteCount = 2 * ((question[10] << 8) | question[11]);
            if (answer[8] != (byte)byteCount || answer.Length != HeaderSize + 2 + byteCount)
                return false;
            dataRead = new byte[byteCount];
            Array.Copy(answer, HeaderSize + 2, dataRead, 0, byteCount);
            return true;
        }

        /// <summary>
        /// A frame of header plus pduLength bytes with the MBAP header filled in.
        /// </summary>
        private byte[] CreateFrame(int slaveId, int pduLength)
        {
            int transactionId = Interlocked.Increment(ref m_TransactionId) & 0xFFFF;
            byte[] frame = new byte[HeaderSize + pduLength];
            frame[0] = (byte)(transactionId >> 8);
            frame[1] = (byte)transactionId;
            frame[2] = 0;
            frame[3] = 0;
            frame[4] = (byte)((pduLength + 1) >> 8);
            frame[5] = (byte)(pduLength + 1);
            frame[6] = (byte)slaveId;
            return frame;
        }
    }
}

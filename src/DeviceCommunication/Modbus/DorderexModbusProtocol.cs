using System;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceCommunication.Modbus
{
    /// <summary>
    /// Modbus RTU framing for the serial transports (RS232 and modem). Addresses, counts and register
    /// data are big-endian; the CRC-16 (init 0xFFFF, polynomial 0xA001) goes last, low byte first.
    /// Read (FC 3/4): [slave][fc][start hi][start lo][count hi][count lo][crc lo][crc hi], answered by
    /// [slave][fc][byte count][data][crc lo][crc hi] (5 + 2·N bytes).
    /// Write (FC 16): [slave][0x10][start hi][start lo][count hi][count lo][byte count][data][crc lo][crc hi],
    /// answered by the first 6 bytes echoed plus CRC (8 bytes).
    /// An exception reply carries fc | 0x80 and fails TryUnPack.
    /// </summary>
    public class DorderexModbusProtocol : IRegisterProtocol
    {
        private const byte WriteMultipleRegisters = 0x10;

        /// <summary>
        /// In registers. Modbus allows 125 registers per read and 123 per write (FC 16).
        /// </summary>
        public int MaxDataSize
        {
            get { return 123; }
        }

        public RegisterRequestMessage CreateReadMessage(int slaveId, ModbusFunctionCode readFC, int startAddress, int registerAmount)
        {
            byte[] frame = new byte[8];
            frame[0] = (byte)slaveId;
            frame[1] = (byte)readFC;
            frame[2] = (byte)(startAddress >> 8);
            frame[3] = (byte)startAddress;
            frame[4] = (byte)(registerAmount >> 8);
            frame[5] = (byte)registerAmount;
            AppendCrc(frame, 6);
            return new RegisterRequestMessage() { Data = frame, ExpectedReplyDataSize = 5 + 2 * registerAmount };
        }

        /// <summary>
        /// One chatter log entry: a holding-register read of count registers from startReg.
        /// </summary>
        public RegisterRequestMessage CreateReadLog(int slaveId, int startReg, int count)
        {
            return CreateReadMessage(slaveId, ModbusFunctionCode.Read_HoldingRegister, startReg, count);
        }

        public RegisterRequestMessage CreateWriteMessage(int slaveId, int startAddress, byte[] data)
        {
            int registerAmount = data.Length / 2;
            byte[] frame = new byte[9 + data.Length];
            frame[0] = (byte)slaveId;
            frame[1] = WriteMultipleRegisters;
            frame[2] = (byte)(startAddress >> 8);
            frame[3] = (byte)startAddress;
            frame[4] = (byte)(registerAmount >> 8);
            frame[5] = (byte)registerAmount;
            frame[6] = (byte)data.Length;
            Array.Copy(data, 0, frame, 7, data.Length);
            AppendCrc(frame, 7 + data.Length);
            return new RegisterRequestMessage() { Data = frame, ExpectedReplyDataSize = 8 };
        }

        /// <summary>
        /// The reply must come from the requested slave with the requested function code and a valid
        /// CRC; a read reply must carry exactly the requested register count, a write reply must echo
        /// start and count. dataRead gets the register bytes of a read, and is empty for a write.
        /// </summary>
        public bool TryUnPack(RegisterReplyMessage reply, RegisterRequestMessage request, out byte[] dataRead)
        {
            dataRead = null;
            byte[] answer = reply.Data;
            byte[] question = request.Data;
            if (answer == null || answer.Length < 5)
                return false;
            if (Crc16(answer, answer.Length - 2) != (answer[answer.Length - 2] | (answer[answer.Length - 1] << 8)))
                return false;
            if (answer[0] != question[0] || answer[1] != question[1])
                return false;

            if (question[1] == WriteMultipleRegisters)
            {
                if (answer.Length != 8)
                    return false;
                for (int i = 2; i < 6; i++)
                {
                    if (answer[i] != question[i])
                        return false;
                }
                dataRead = new byte[0];
                return true;
            }

            int byteCount = 2 * ((question[4] << 8) | question[5]);
            if (answer[2] != (byte)byteCount || answer.Length != 5 + byteCount)
                return false;
            dataRead = new byte[byteCount];
            Array.Copy(answer, 3, dataRead, 0, byteCount);
            return true;
        }

        private static void AppendCrc(byte[] frame, int length)
        {
            int crc = Crc16(frame, length);
            frame[length] = (byte)crc;
            frame[length + 1] = (byte)(crc >> 8);
        }

        /// <summary>
        /// Modbus CRC-16 of the first count bytes.
        /// </summary>
        private static int Crc16(byte[] data, int count)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    bool lsb = (crc & 1) != 0;
                    crc >>= 1;
                    if (lsb)
                        crc ^= 0xA001;
                }
            }
            return crc;
        }
    }
}

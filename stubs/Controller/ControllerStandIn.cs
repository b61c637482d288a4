// Stand-in for the pump/IO controller device, not the real device: it answers from its register bank only.
// Every address 0..65535 is valid and starts at 0; reads return what is stored, writes store. It answers
// every slave/unit id, with the program's own framing:
// - Modbus TCP on 127.0.0.1 (FC 3, 4, 16; MBAP header, no CRC);
// - the protocol.dat exchange in a folder standing for the USB drive: a 512-byte request block
//   ([1] = 3, 4 or 0x10, [128..191] = 0xFF) is answered in place with the header echoed at [128..133] and
//   the register data at [192..], low byte first; byte 128 is written last, so a half-written reply is
//   never accepted. The file is only ever rewritten in place (never recreated), which also works when it
//   is Hidden on Windows;
// - Modbus RTU on a serial device (CRC-16, a gap of 100 ms ends a frame); with Modem set, a modem stands in
//   front of it: in command mode it answers AT lines (no echo; atd... gives CONNECT and passes the bytes on
//   to the Modbus RTU side, any other AT line gives OK), and "+++" between 1 s guard silences returns to
//   command mode (OK).
// Firmware packets in protocol.dat (cmd 55 / 52 / 53, see FirmwareFlash/PcCommand.cs): 55 starts a new image,
// 52 puts its data at its address, 53 "programs" the image when the CRC-16 over its count bytes matches:
// the image goes to ProgrammedImage and to programmed.bin in the folder.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Dorderex.InstrumentLink.Stubs.Controller
{
    public class ControllerStandIn
    {
        private const int BlockSize = 512;

        private readonly Dictionary<ushort, ushort> m_Registers = new Dictionary<ushort, ushort>();
        private readonly List<TcpClient> m_Clients = new List<TcpClient>();
        private readonly List<Thread> m_Threads = new List<Thread>();
        private volatile bool m_Running;
        private TcpListener m_Listener;
        private SerialPort m_SerialPort;
        private string m_Folder;
        private List<byte> m_Firmware = new List<byte>();
        private static readonly TimeSpan GuardTime = TimeSpan.FromSeconds(1);
        private readonly Stopwatch m_Silence = Stopwatch.StartNew();
        private readonly StringBuilder m_Line = new StringBuilder();
        private bool m_Online;
        private int m_Pluses;

        /// <summary>
        /// The TCP port listened on (the free port chosen when Start was given 0).
        /// </summary>
        public int TcpPort { get; private set; }

        /// <summary>
        /// The image of the last program command whose CRC matched, else null.
        /// </summary>
        public byte[] ProgrammedImage { get; private set; }

        /// <summary>
        /// Set before Start: the serial side is a modem in front of the controller (see the top comment).
        /// </summary>
        public bool Modem { get; set; }

        public ushort this[int address]
        {
            get
            {
                lock (m_Registers)
                {
                    ushort value;
                    m_Registers.TryGetValue((ushort)address, out value);
                    return value;
                }
            }
            set
            {
                lock (m_Registers)
                    m_Registers[(ushort)address] = value;
            }
        }

        /// <summary>
        /// Lines "address=value" (or "address value"), decimal or 0x hex; # starts a comment.
        /// </summary>
        public void LoadRegisters(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Split('#')[0].Trim();
                if (text.Length == 0)
                    continue;
                string[] parts = text.Split(new[] { '=', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                this[ParseNumber(parts[0])] = (ushort)ParseNumber(parts[1]);
            }
        }

        /// <summary>
        /// tcpPort &lt; 0: no TCP, 0: a free port; folder or serialPort null: that side is off.
        /// The folder gets an empty protocol.dat if it has none.
        /// </summary>
        public void Start(int tcpPort, string folder, string serialPort, int baudRate = 9600)
        {
            m_Running = true;
            if (tcpPort >= 0)
            {
                m_Listener = new TcpListener(IPAddress.Loopback, tcpPort);
                m_Listener.Start();
                TcpPort = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
                StartThread(AcceptClients);
            }
            if (folder != null)
            {
                m_Folder = folder;
                Directory.CreateDirectory(folder);
                string path = Path.Combine(folder, "protocol.dat");
                if (!File.Exists(path))
                    File.WriteAllBytes(path, new byte[BlockSize]);
                StartThread(WatchFolder);
            }
            if (serialPort != null)
            {
                m_SerialPort = new SerialPort(serialPort, baudRate);
                m_SerialPort.ReadTimeout = 100;
                m_SerialPort.Open();
                StartThread(ServeSerial);
            }
        }

        public void Stop()
        {
            m_Running = false;
            if (m_Listener != null)
                m_Listener.Stop();
            lock (m_Clients)
            {
                foreach (TcpClient client in m_Clients)
                    client.Close();
            }
            foreach (Thread thread in m_Threads)
                thread.Join();
            if (m_SerialPort != null)
                m_SerialPort.Close();
        }

        private void StartThread(ThreadStart start)
        {
            Thread thread = new Thread(start) { IsBackground = true };
            m_Threads.Add(thread);
            thread.Start();
        }

        /// <summary>
        /// Answers a Modbus PDU (function code first) with the reply PDU.
        /// </summary>
        private byte[] Answer(byte[] pdu)
        {
            byte fc = pdu[0];
            if ((fc == 3 || fc == 4) && pdu.Length >= 5)
            {
                int start = (pdu[1] << 8) | pdu[2];
                int count = (pdu[3] << 8) | pdu[4];
                if (count < 1 || count > 127)
                    return new byte[] { (byte)(fc | 0x80), 3 };
                byte[] reply = new byte[2 + 2 * count];
                reply[0] = fc;
                reply[1] = (byte)(2 * count);
                for (int i = 0; i < count; i++)
                    BinaryPrimitives.WriteUInt16BigEndian(reply.AsSpan(2 + 2 * i), this[start + i]);
                return reply;
            }
            if (fc == 16 && pdu.Length >= 6)
            {
                int start = (pdu[1] << 8) | pdu[2];
                int count = (pdu[3] << 8) | pdu[4];
                if (count < 1 || pdu[5] != 2 * count || pdu.Length < 6 + 2 * count)
                    return new byte[] { (byte)(fc | 0x80), 3 };
                for (int i = 0; i < count; i++)
                    this[start + i] = BinaryPrimitives.ReadUInt16BigEndian(pdu.AsSpan(6 + 2 * i));
                return pdu.Take(5).ToArray();
            }
            return new byte[] { (byte)(fc | 0x80), 1 };
        }

        // ---------- Modbus TCP ----------

        private void AcceptClients()
        {
            while (m_Running)
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (m_Clients)
                    m_Clients.Add(client);
                new Thread(() => ServeTcp(client)) { IsBackground = true }.Start();
            }
        }

        private void ServeTcp(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] header = new byte[7];
                while (ReadExactly(stream, header))
                {
                    int length = (header[4] << 8) | header[5];
                    if (length < 2)
                        break;
                    byte[] pdu = new byte[length - 1];
                    if (!ReadExactly(stream, pdu))
                        break;
                    byte[] answer = Answer(pdu);
                    byte[] frame = new byte[7 + answer.Length];
                    Array.Copy(header, frame, 4);
                    frame[4] = (byte)((answer.Length + 1) >> 8);
                    frame[5] = (byte)(answer.Length + 1);
                    frame[6] = header[6];
                    Array.Copy(answer, 0, frame, 7, answer.Length);
                    stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception)
            {
                // The program or Stop closed the connection.
            }
            finally
            {
                lock (m_Clients)
                    m_Clients.Remove(client);
                client.Close();
            }
        }

        private static bool ReadExactly(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int count = stream.Read(buffer, read, buffer.Length - read);
                if (count == 0)
                    return false;
                read += count;
            }
            return true;
        }

        // ---------- protocol.dat ----------

        /// <summary>
        /// Polls protocol.dat every millisecond; a block differing from the last one seen is new.
        /// </summary>
        private void WatchFolder()
        {
            string path = Path.Combine(m_Folder, "protocol.dat");
            byte[] last = null;
            while (m_Running)
            {
                byte[] block = TryReadFile(path);
                if (block != null && (last == null || !block.AsSpan().SequenceEqual(last)))
                {
                    last = block;
                    if (block.Length == BlockSize)
                    {
                        if ((block[1] == 3 || block[1] == 4 || block[1] == 16) && block[128] == 0xFF && block[191] == 0xFF)
                            last = AnswerBlock(path, block);
                        else if (block[0] == 52 || block[0] == 53 || block[0] == 55)
                            TakeFirmwarePacket(block);
                    }
                }
                Thread.Sleep(1);
            }
        }

        private static byte[] TryReadFile(string path)
        {
            try
            {
                using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (MemoryStream content = new MemoryStream())
                {
                    file.CopyTo(content);
                    return content.ToArray();
                }
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the reply into the request block in place and returns the block as it now is.
        /// </summary>
        private byte[] AnswerBlock(string path, byte[] block)
        {
            byte[] reply = (byte[])block.Clone();
            int start = (block[2] << 8) | block[3];
            int count = (block[4] << 8) | block[5];
            for (int i = 129; i <= 191; i++)
                reply[i] = 0;
            Array.Copy(block, 1, reply, 129, 5);
            if (192 + 2 * count > BlockSize)
            {
                reply[129] |= 0x80;
            }
            else if (block[1] == 16)
            {
                for (int i = 0; i < count; i++)
                    this[start + i] = BinaryPrimitives.ReadUInt16LittleEndian(block.AsSpan(192 + 2 * i));
            }
            else
            {
                for (int i = 0; i < count; i++)
                    BinaryPrimitives.WriteUInt16LittleEndian(reply.AsSpan(192 + 2 * i), this[start + i]);
            }
            reply[128] = block[0];

            try
            {
                using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
                {
                    file.Position = 129;
                    file.Write(reply, 129, BlockSize - 129);
                    file.Flush();
                    file.Position = 128;
                    file.Write(reply, 128, 1);
                }
            }
            catch (IOException)
            {
                return block;
            }
            return reply;
        }

        private void TakeFirmwarePacket(byte[] packet)
        {
            int count = (int)BinaryPrimitives.ReadUInt32LittleEndian(packet.AsSpan(12));
            int address = (int)BinaryPrimitives.ReadUInt32LittleEndian(packet.AsSpan(16));
            int crc = (int)BinaryPrimitives.ReadUInt32LittleEndian(packet.AsSpan(20));
            switch (packet[0])
            {
                case 55:
                    m_Firmware = new List<byte>();
                    break;
                case 52:
                    if (count > BlockSize - 28)
                        break;
                    while (m_Firmware.Count < address + count)
                        m_Firmware.Add(0xFF);
                    for (int i = 0; i < count; i++)
                        m_Firmware[address + i] = packet[28 + i];
                    break;
                case 53:
                    if (count <= m_Firmware.Count && Crc16(m_Firmware, count) == crc)
                    {
                        byte[] image = m_Firmware.Take(count).ToArray();
                        File.WriteAllBytes(Path.Combine(m_Folder, "programmed.bin"), image);
                        ProgrammedImage = image;
                    }
                    else
                    {
                        Console.Error.WriteLine("Controller stand-in: program command refused (CRC or length does not match).");
                    }
                    break;
            }
        }

        // ---------- Modbus RTU ----------

        private void ServeSerial()
        {
            List<byte> frame = new List<byte>();
            while (m_Running)
            {
                try
                {
                    frame.Add((byte)m_SerialPort.ReadByte());
                }
                catch (TimeoutException)
                {
                    frame.Clear();
                    if (Modem)
                        ModemSilence();
                    continue;
                }
                catch (Exception)
                {
                    return;
                }
                if (Modem && !ModemPassesOn(frame[frame.Count - 1]))
                {
                    frame.Clear();
                    continue;
                }

                int length = RtuFrameLength(frame);
                if (length < 0)
                {
                    frame.Clear();
                    continue;
                }
                if (frame.Count < length)
                    continue;

                byte[] request = frame.ToArray();
                frame.Clear();
                if (Crc16(request, length - 2) != (request[length - 2] | (request[length - 1] << 8)))
                    continue;
                byte[] answer = Answer(request.Skip(1).Take(length - 3).ToArray());
                byte[] reply = new byte[answer.Length + 3];
                reply[0] = request[0];
                Array.Copy(answer, 0, reply, 1, answer.Length);
                int crc = Crc16(reply, reply.Length - 2);
                reply[reply.Length - 2] = (byte)crc;
                reply[reply.Length - 1] = (byte)(crc >> 8);
                m_SerialPort.Write(reply, 0, reply.Length);
            }
        }

        // ---------- Modem ----------

        /// <summary>
        /// Takes a byte received; true when it is on line and passes on to the Modbus RTU side.
        /// </summary>
        private bool ModemPassesOn(byte b)
        {
            bool afterGuard = m_Silence.Elapsed >= GuardTime;
            m_Silence.Restart();
            if (m_Online)
            {
                m_Pluses = b == '+' && (m_Pluses > 0 ? m_Pluses < 3 : afterGuard) ? m_Pluses + 1 : 0;
                return true;
            }
            if (b != '\r')
            {
                m_Line.Append((char)b);
                return false;
            }
            string line = m_Line.ToString().ToUpperInvariant();
            m_Line.Clear();
            int at = line.IndexOf("AT", StringComparison.Ordinal);
            if (at < 0)
                return false;
            if (line.Substring(at + 2).StartsWith("D", StringComparison.Ordinal))
            {
                m_Online = true;
                m_Pluses = 0;
                ModemReply("CONNECT " + m_SerialPort.BaudRate);
            }
            else
            {
                ModemReply("OK");
            }
            return false;
        }

        /// <summary>
        /// Called at every read timeout: "+++" followed by the guard silence returns to command mode.
        /// </summary>
        private void ModemSilence()
        {
            if (m_Online && m_Pluses == 3 && m_Silence.Elapsed >= GuardTime)
            {
                m_Online = false;
                m_Pluses = 0;
                ModemReply("OK");
            }
        }

        private void ModemReply(string code)
        {
            m_SerialPort.Write("\r\n" + code + "\r\n");
        }

        /// <summary>
        /// The length of the RTU request begun in frame, int.MaxValue while unknown, -1 for an unknown function code.
        /// </summary>
        private static int RtuFrameLength(List<byte> frame)
        {
            if (frame.Count < 2)
                return int.MaxValue;
            if (frame[1] == 3 || frame[1] == 4)
                return 8;
            if (frame[1] == 16)
                return frame.Count < 7 ? int.MaxValue : 9 + frame[6];
            return -1;
        }

        private static int Crc16(IList<byte> data, int count)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }

        private static int ParseNumber(string text)
        {
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return int.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return int.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}

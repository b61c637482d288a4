/*
 * Builds the byte image of one command block: a command byte, an 11-byte name field, four 32-bit
 * values and an optional payload. The constructor builds it once into data as a 512-byte block;
 * later changes to the internal fields appear only if output is called again.
 */
namespace Dorderex.InstrumentLink.FirmwareFlash
{
    using System;
    using System.IO;
    using System.Text;

    public class PcCommand
    {
        internal byte command;
        internal byte[] fileNameChars;
        internal uint count;
        internal uint address;
        internal uint crc;
        internal uint aux;
        internal byte[] buf;

        public byte[] data { get; set; }

        /// <summary>
        /// Eleven spaces, used as the name field when no file name is given.
        /// </summary>
        private static readonly byte[] NULLFN = {(byte)' ', (byte)' ', (byte)' ', (byte)' ', (byte)' ',
      (byte)' ', (byte)' ', (byte)' ', (byte)' ', (byte)' ', (byte)' '};

        public PcCommand(byte command, string fileName, uint count, uint address, uint crc, uint aux, byte[] buf)
        {
            this.command = command;
            if (fileName == null)
            {
                this.fileNameChars = NULLFN;
            }
            else
            {
                // Exactly 11 encoded bytes are copied, so longer names are cut. A name shorter
                // than 11 bytes makes Array.Copy throw before copying anything; the exception is
                // caught and the field stays all zeros.
                this.fileNameChars = new byte[11];
                try
                {
                    Array.Copy(Encoding.UTF8.GetBytes(fileName), 0, this.fileNameChars, 0, 11);
                }
                catch (Exception) { /* ignorer fejl */ }
            }
            this.count = count;
            this.address = address;
            this.crc = crc;
            this.aux = aux;
            this.buf = buf;
            // 484 payload bytes plus the 28-byte header fill exactly 512 bytes.
            if (buf != null && buf.Length > 484)
            {
                throw new Exception("UsbCommand: Illegal buffer length");
            }
            data = output(true);
        }

        public virtual int outputLength()
        {
            // Header size is 1 command byte + 11 name bytes + 4 × 4 bytes for count, address, crc
            // and aux = 28.
            return 28 + (buf == null ? 0 : buf.Length);
        }

        public byte[] output(bool full512)
        {
            using (var stream = new MemoryStream(full512 ? 512 : this.outputLength()))
            {
                using (var writer = new BinaryWriter(stream))
                {
                    // BinaryWriter writes each uint little-endian, in the order count, address,
                    // crc, aux.
                    writer.Write(this.command);
                    writer.Write(this.fileNameChars);
                    writer.Write(this.count);
                    writer.Write(this.address);
                    writer.Write(this.crc);
                    writer.Write(this.aux);
                    if (this.buf != null)
                    {
                        writer.Write(this.buf);
                    }
                }
                var ret = stream.ToArray();
                var retLen = ret.Length;
                // With full512, the image is padded with zeros to 512 bytes; otherwise it is
                // exactly outputLength bytes long.
                if (full512)
                {
                    Array.Resize(ref ret, 512);
                    for (int i = retLen; i < 512; i++)
                    {
                        ret[i] = 0;
                    }
                }
                return ret;
            }
        }
    }
}

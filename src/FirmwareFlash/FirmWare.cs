/*
 * Reads an Intel HEX firmware file into a flat byte image and decides whether it may be flashed,
 * with all the work done in the constructor. Records are checksum-checked and placed at their
 * offset from startAddress. FirmWareContent then trims the image, finds blocks framed by a magic
 * word, and takes the version, revision, build number and build-time text from them. Each failed
 * check clears isValidConnect and stores a message in resultString, which ResultString later wraps
 * with the file name and device type.
 */
namespace Dorderex.InstrumentLink.FirmwareFlash
{
    using System;
    using System.IO;
    using System.Linq;

    public class FirmWare
    {
        private const int m_ConnectVersion = 844003;
        private const int m_ConnectNewVersion = 844052;
        private const int m_ConnectStdVersion = 844114;
        private const int m_MyConnectVersion = 844006;
        private const int m_nConnectVersion = 844200;

        #region Variabler

        private byte[] m_bytes;
        private int codeLength;
        private int version;
        private int revision;
        private String m_CurrentDevice;
        /// <summary>
        /// Configured firmware version. Only its device family is used here: it names the current
        /// device in messages and is compared with the file's family in FirmWareContent.
        /// </summary>
        private int m_CurrentVersion = (int)ConfigVersion.ConfigFirmwareConn;
        /// <summary>
        /// Stays -1 until a build block is found.
        /// </summary>
        private int build = -1;
        /// <summary>
        /// Stays null if no build-time block is found, so it prints as empty in the success text.
        /// </summary>
        private String builDatoFirmware;
        private String resultString;

        private int m_maxLength;
        /// <summary>
        /// The marker is matched byte by byte in little-endian order, so the image must contain 6B
        /// B6 5A A5 for a marker.
        /// </summary>
        private static uint MAGICWORD = 0xA55AB66B;
        private static byte[] MAGICWORD_ARRAY_LE = new byte[]{ (byte)MAGICWORD, (byte)(MAGICWORD >> 8), (byte)(MAGICWORD >> 16), (byte)(MAGICWORD >> 24)};
        /// <summary>
        /// Starts true; each failed check in this class only ever sets it to false.
        /// </summary>
        private bool isValidConnect = true;
        private string m_fileName;
        private string m_file;
        private bool m_allowOutside;

        #endregion
        
        public int CodeLength
        {
            get { return codeLength; }
            set { this.codeLength = value; }
        }

        public int Version
        {
            get { return version; }
            set { this.version = value; }
        }

        public int Revision
        {
            get { return revision; }
            set { this.revision = value; }
        }

        public byte[] Bytes
        {
            get { return m_bytes; }
            set { this.m_bytes = value; }
        }

        public bool IsValidConnect
        {
            get { return isValidConnect; }
            set { this.isValidConnect = value; }
        }

        /// <summary>
        /// The valid form puts a blank line before the detail text, while the invalid form has a
        /// single line break.
        /// </summary>
        public string ResultString
        {
            get
            {
                if (!isValidConnect)
                {
                    return m_file + " " + CompanyNameOEM.OEMLanguageString("Global_Firmware_Valid_No") + " " + m_CurrentDevice + " " + CompanyNameOEM.OEMLanguageString("Global_Firmware_File") + "\n" + resultString;
                }
                else
                {
                    return m_file + " " + CompanyNameOEM.OEMLanguageString("Global_Firmware_Valid") + " " + m_CurrentDevice + " " + CompanyNameOEM.OEMLanguageString("Global_Firmware_File") + "\n\n" + resultString;
                }
            }
            set
            {
                this.resultString = value;
            }
        }

        /// <summary>
        /// startAddress is subtracted from each record's absolute address to get its index in the
        /// image. A maxLength of zero or less becomes 16 MiB in m_maxLength for the later trimming,
        /// but the range check below uses the parameter as passed. A line with bad hex digits or
        /// too few characters throws out of the constructor.
        /// </summary>
        public FirmWare(int startAddress, int maxLength, String fileName, bool allowOutside)
        {
            m_CurrentDevice = GetFirmwareType.GetKindOfConnect(m_CurrentVersion);
            m_maxLength = maxLength;
            m_fileName = fileName;
            m_file = Path.GetFileName(fileName);
            
            m_allowOutside = allowOutside;

            if (!(m_maxLength > 0))
            {
                m_maxLength = 16 * 1024 * 1024;
            }
            // The image starts at 64 KiB filled with 0xFF, so addresses that no record writes read
            // as 0xFF. It doubles whenever a record lands beyond its end.
            m_bytes = new byte[64 * 1024];
            for (int i = 0; i < m_bytes.Length; ++i)
            {
                m_bytes[i] = (byte)0xFF;
            }

            var sr = new StreamReader(fileName);

            int upperAddress = 0;
            // A record holds at most 255 data bytes because the count is a single hex byte, so 256
            // entries are always enough.
            int[] data = new int[256];
            bool eof = false;

            while (true)
            {
                var st = sr.ReadLine();
                if (st == null)
                {
                    break;
                }

                if (!eof)
                {
                    // Lines without a leading colon, such as blank lines, are skipped.
                    if (!st.StartsWith(":"))
                    { // Kolonformat forventes
                        continue;
                    }
                    // Hex-fil
                    int i = 1;
                    // Each field is two hex characters after the colon: byte count, address high
                    // byte, address low byte and record type, then the data bytes and the
                    // checksum.
                    int nBytes = getHex(st, i);
                    int tmph = getHex(st, i += 2);
                    int tmpl = getHex(st, i += 2);
                    int recType = getHex(st, i += 2);

                    // A record is valid when all its bytes plus the checksum byte sum to 0 modulo
                    // 256; for ":00000001FF" the sum is 1 + 0xFF = 0x100, whose low byte is 0. A
                    // mismatch stops parsing at once.
                    int chksum = nBytes + tmph + tmpl + recType;

                    for (int k = 0; k < nBytes; ++k)
                    {
                        data[k] = getHex(st, i += 2);
                        chksum += data[k];
                    }
                    int chksumFile = getHex(st, i += 2);
                    if (((chksum + chksumFile) & 0xFF) != 0)
                    {
                        isValidConnect = false;
                        resultString = CompanyNameOEM.OEMLanguageString("Global_Firmware_Error_CRC");
                        break;
                    }

                    int address = (tmph << 8) | tmpl;
                    switch (recType)
                    {
                        case 0:
                            {
                                // Data record: destAddr is the offset in the image. A record that
                                // falls before startAddress or past maxLength is dropped, and
                                // unless allowOutside is set it also marks the file invalid;
                                // parsing still goes on with the next line.
                                int destAddr = upperAddress + address - startAddress;
                                if ((destAddr < 0) || destAddr + nBytes > maxLength)
                                {
                                    if (!allowOutside)
                                    {
                                        isValidConnect = false;
                                        resultString = CompanyNameOEM.OEMLanguageString("Global_Firmware_Error_Record_Outside_Range") + "(" + String.Format("0x{0:X}", address) + ").";
                                    }
                                }
                                else
                                {
                                    // Doubling repeats until the record fits, and the new half is
                                    // filled with 0xFF like the initial buffer.
                                    while (destAddr + nBytes > m_bytes.Length)
                                    {
                                        var newBytes = new byte[m_bytes.Length * 2];
                                        Array.Copy(m_bytes, 0, newBytes, 0, m_bytes.Length);
                                        for (i = m_bytes.Length; i < newBytes.Length; i++)
                                        {
                                            newBytes[i] = (byte)0xFF;
                                        }
                                        m_bytes = newBytes;
                                    }
                                    for (int k = 0; k < nBytes; ++k)
                                    {
                                        if (destAddr >= 0)
                                        {
                                            m_bytes[destAddr] = (byte)data[k];
                                        }
                                        ++destAddr;
                                    }
                                }
                            }
                            break;
                        case 1:
                            // After the end-of-file record, the remaining lines are still read but
                            // ignored.
                            eof = true;
                            break;
                        case 2:
                            // Extended segment address: the 16-bit value is shifted left by 4, so
                            // data 12 00 gives 0x12000, which is added to later record addresses.
                            upperAddress = ((data[0] << 8) | data[1]) << 4;
                            break;
                        case 4:
                            // Extended linear address: the 16-bit value becomes the upper half of
                            // the address, so data 08 00 gives 0x08000000. Other record types are
                            // ignored.
                            upperAddress = ((data[0] << 8) | data[1]) << 16;
                            break;
                    }
                }
                else
                {
                    // spring over andre forekomster af EOF
                }
            }

            sr.Close();
            if (isValidConnect)
            {
                // The image is analysed only when parsing raised no error.
                FirmWareContent();
            }
        }

        /// <summary>
        /// Must run after the constructor has filled m_bytes. It sets codeLength, version,
        /// revision, build and the build-time text, and leaves either a result or an error message
        /// in resultString.
        /// </summary>
        private void FirmWareContent()
        {
            // find ud af hvor lang koden er (pad med 0 tegn)
            codeLength = m_bytes.Length;
            if (m_maxLength > 0)
            {
                // The trimmed length never exceeds the image length or m_maxLength.
                codeLength = Math.Min(codeLength, m_maxLength);
            }
            // Only trailing 0x00 bytes are trimmed; 0xFF fill from addresses that no record wrote
            // is kept.
            while (codeLength > 0)
            {
                if (m_bytes[codeLength - 1] == 0)
                {
                    --codeLength;
                }
                else
                {
                    break;
                }
            }

            if (codeLength % 4 != 0)
            {
                // Rounds up to the next multiple of 4, so 1001 becomes 1000 + 4 = 1004.
                codeLength = (codeLength & ~3) + 4; // skal være på en 4 bytes grænse
            }
            // With allowOutside set, an empty image is not rejected here. No version is found in
            // it, though, so the number check below rejects it.
            if ((!m_allowOutside) && codeLength == 0)
            {
                isValidConnect = false;
                resultString = CompanyNameOEM.OEMLanguageString("Global_Firmware_Error_Data_Missing") + " " + m_fileName.ToString();
            }
            else
            {
                // nu til at finde versionsnummeret

                for (int i = 0; i < codeLength - 4; ++i)
                {
                    // Each block is framed by a magic word on both sides. After a block is
                    // handled, the outer loop resumes one byte past the start of the closing
                    // marker, so every block needs its own opening marker.
                    if (isMagic(i))
                    {
                        i += 4; // spring de fire bytes over
                        int startAddress = i;
                        for (; i < codeLength - 4; ++i)
                        {
                            if (isMagic(i))
                            {
                                // An 8-byte block holds two little-endian ints. A first value of
                                // -1 (bytes FF FF FF FF) makes the second one the build number,
                                // and a first value of at least 100000 is the version, with the
                                // revision after it.
                                if (i - startAddress == 8)
                                {
                                    int val1 = getInt(startAddress);
                                    int val2 = getInt(startAddress + 4);

                                    if (val1 == -1)
                                    {
                                        build = val2;
                                    }
                                    else if (val1 >= 100000)
                                    {
                                        version = val1;
                                        revision = val2;

                                        // The file's family must equal the configured firmware's
                                        // family. A mismatch ends this block's inner search, but
                                        // the outer scan carries on.
                                        if (GetFirmwareType.IsConnect(version) != GetFirmwareType.IsConnect((int)ConfigVersion.ConfigFirmwareConn))
                                        {
                                            //Den version du forsøger at installere stemmer ikke..
                                            isValidConnect = false;
                                            string KindOfConnect = GetFirmwareType.GetKindOfConnect(version);
                                            resultString = CompanyNameOEM.OEMLanguageString("Global_This_Is") + " " + m_CurrentDevice + ", " + CompanyNameOEM.OEMLanguageString("Global_Firmware_Flash_Allowed_Not") + " " + KindOfConnect;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // find start på fil (skipping zero bytes)
                                    for (int j = i; j > startAddress; --j)
                                    {
                                        if (m_bytes[j - 1] != 0)
                                        {
                                            break;
                                        }
                                    }
                                    // A block of any other length is read as UTF-8 text with runs
                                    // of whitespace collapsed to single spaces. Only text starting
                                    // with "TXTBuild time: " (15 characters) is kept.
                                    var chars = new byte[i - startAddress];
                                    for (int j = 0; j < chars.Count(); j++)
                                    {
                                        chars[j] = m_bytes[startAddress + j];
                                    }
                                    String txt = System.Text.Encoding.UTF8.GetString(chars);
                                    txt = System.Text.RegularExpressions.Regex.Replace(txt, @"\s+", " ");
                                    if (txt.StartsWith("TXTBuild time: "))
                                    {
                                        txt = txt.Substring(15);
                                        DateTime date;
                                        if (DateTime.TryParse(txt, out date))
                                        {
                                            // A time that parses is reformatted with the current
                                            // culture's short date and time; otherwise the raw
                                            // text is kept.
                                            builDatoFirmware = date.ToShortDateString() + " " + date.ToShortTimeString();
                                        }
                                        else
                                        {
                                            builDatoFirmware = txt;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                // This check runs even after earlier failures and replaces their message. If no
                // version block was found, version stays 0, whose text lacks "844", so the file is
                // rejected.
                if (revision < 0 || ! version.ToString().Contains("844"))
                {
                    isValidConnect = false;
                    resultString = CompanyNameOEM.OEMLanguageString("Global_Firmware_Error_Number");
                }

                if (isValidConnect)
                {
                    // Revision is padded to three digits, so version 844120 with revision 7 gives
                    // "844120-007".
                    resultString = CompanyNameOEM.OEMLanguageString("Global_Firmware_File_Version") + ": " + version + "-" + revision.ToString("000") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Compile_Time") + ": " + builDatoFirmware + "\n";
                }
            }
        }
        /// <summary>
        /// Reads the four bytes at i as a little-endian int: 01 02 03 04 gives 0x04030201, and FF
        /// FF FF FF gives -1.
        /// </summary>
        private int getInt(int i)
        {
            int x = 0;
            for (int j = 3; j >= 0; --j)
            {
                x = (x << 8) | (m_bytes[i + j] & 0xFF);
            }
            return x;
        }
        /// <summary>
        /// True when the four bytes starting at i equal MAGICWORD_ARRAY_LE; the caller's loop
        /// bounds keep i + 3 inside the image.
        /// </summary>
        private bool isMagic(int i)
        {
            int j = 0;
            for (; j < 4; ++j)
            {
                if (m_bytes[i + j] != MAGICWORD_ARRAY_LE[j])
                {
                    break;
                }
            }
            return j == 4;
        }
        /// <summary>
        /// Parses the two hex characters at i. A bad digit throws FormatException, and a line that
        /// is too short throws ArgumentOutOfRangeException.
        /// </summary>
        private static int getHex(string st, int i)
        {
            return Convert.ToInt32(st.Substring(i, 2), 16);
        }
    }
}

/*
 * Packs text into and out of a fixed-length big-endian UTF-16 byte field. Encode places the
 * encoded characters at the start of a zero-filled array, so "A" in 4 bytes gives 00 41 00 00.
 * Decode requires exactly that many bytes and returns the text before the first NUL character.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorderex.InstrumentLink.DeviceCommunication.ValueEncoders
{
    public static class StringEncoderUnicode
    {
        private static Encoding s_Unicode = Encoding.BigEndianUnicode;

        public static byte[] Encode(string value, int lenght)
        {
            if (value.Length > lenght)
            {
                throw new ArgumentException("value.Length is too long", "value");
            }

            byte[] bytes = new byte[lenght];
            s_Unicode.GetBytes(value).CopyTo(bytes, 0);

            return bytes;

        }

        public static string Decode(byte[] value, int lenght)
        {
            if (value.Length != lenght)
            {
                throw new ArgumentException("value.Length wrong lenght", "value");
            }

            var result = s_Unicode.GetString(value);
            int nullIndex = result.IndexOf('\0');

            if (nullIndex >= 0)
                return result.Substring(0, result.IndexOf('\0'));

            return result;
        }
    }
}

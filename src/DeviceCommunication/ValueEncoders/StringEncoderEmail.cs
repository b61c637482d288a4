/*
 * Packs text into and out of a fixed-length ISO-8859-1 byte field, one byte per character. Encode
 * rejects text longer than the field and zero-fills the rest, so "ab" in 4 bytes gives 61 62 00
 * 00. Decode requires exactly that many bytes and keeps only the text before the first zero.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorderex.InstrumentLink.DeviceCommunication.ValueEncoders
{
    public static class StringEncoderEmail
    {
        private static Encoding s_Encoder = Encoding.GetEncoding("iso-8859-1");

        public static byte[] Encode(string value, int lenght)
        {
            if (value.Length > lenght)
            {
                throw new ArgumentException("value.Length is too long", "value");
            }

            byte[] bytes = new byte[lenght];
            s_Encoder.GetBytes(value).CopyTo(bytes, 0);

            return bytes;

        }

        public static string Decode(byte[] value, int lenght)
        {
            if (value.Length != lenght)
            {
                throw new ArgumentException("value.Length wrong lenght", "value");
            }

            var result = s_Encoder.GetString(value);
            int nullIndex = result.IndexOf('\0');

            if (nullIndex >= 0)
                return result.Substring(0, result.IndexOf('\0'));

            return result;
        }

    }
}

/*
 * Packs text into a fixed-length Windows-1252 byte field and unpacks it again. Encode copies the
 * text to the start of a zero-filled array of the given length; Decode requires exactly that
 * length and stops at the first zero byte.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorderex.InstrumentLink.DeviceCommunication.ValueEncoders
{
	public static class StringEncoder
	{
		private static Encoding s_Win1252 = Encoding.GetEncoding(1252);

		public static byte[] Encode(string value, int lenght)
		{
			if (value.Length > lenght)
			{
				throw new ArgumentException("value.Length is too long", "value");
			}

			byte[] bytes = new byte[lenght];
			s_Win1252.GetBytes(value).CopyTo(bytes, 0);

			return bytes;

		}

		public static string Decode(byte[] value, int lenght)
		{
			if (value.Length != lenght)
			{
				throw new ArgumentException("value.Length wrong lenght", "value");
			}

			var result = s_Win1252.GetString(value);
			int nullIndex = result.IndexOf('\0');

			if (nullIndex >= 0)
				return result.Substring(0, result.IndexOf('\0'));

			return result;
		}
	}
}

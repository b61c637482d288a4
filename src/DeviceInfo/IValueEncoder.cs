using System.Linq;

namespace Dorderex.InstrumentLink.DeviceInfo
{
    /// <summary>
    /// An implementation should make Decode the inverse of Encode, so a value written to a device
    /// can be read back unchanged.
    /// </summary>
    public interface IValueEncoder<T>
    {
		/// <summary>
		/// Encodes the value as a byte array.
		/// </summary>
		/// <param name="value">The value to encode as a byte array.</param>
		/// <returns>The encoded byte array.</returns>
		byte[] Encode(T value);

		/// <summary>
		/// Decodes the value from a byte buffer.
		/// </summary>
		/// <param name="value">The encoded byte array.</param>
		/// <returns>The decoded value.</returns>
		T Decode(byte[] value);
    }
}

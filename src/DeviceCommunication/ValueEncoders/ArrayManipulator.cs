/*
 * Returns a new array with each adjacent byte pair exchanged, for example {1,2,3,4} becomes
 * {2,1,4,3}; the input stays unchanged.
 */
namespace Dorderex.InstrumentLink.DeviceCommunication.ValueEncoders
{
    internal static class ArrayManipulator
    {
        public static byte[] SwapPairWise(this byte[] input)
        {
            byte[] result = new byte[input.Length];

            for (int i = 0; i < input.Length; i += 2)
            {
                result[i + 1] = input[i + 0];
                result[i + 0] = input[i + 1];
            }

            return result;
        }
    }
}

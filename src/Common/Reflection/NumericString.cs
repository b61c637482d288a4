/*
 * Holds a named integer range with an offset; the constructor only sets the four properties, which
 * stay writable, with no check that Min is not above Max.
 */
namespace Dorderex.InstrumentLink.Common.Reflection {
    public class NumericString {

        private int minValue;
        private int maxValue;
        private int offsetValue;
        private string stringName;

        public int Min { get => minValue; set => minValue = value; }
        public int Max { get => maxValue; set => maxValue = value; }
        public int Offset { get => offsetValue; set => offsetValue = value; }
        public string StringName { get => stringName; set => stringName = value; }

		public NumericString(int min, int max, int offset, string name){
            Min = min;
            Max = max;
            Offset = offset;
            StringName = name;
        }
    }
}

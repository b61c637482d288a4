namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Holds one display name with an integer range for a drop-down item. Both bounds start at
    /// zero, and no check keeps MinRangeItem at or below MaxRangeItem.
    /// </summary>
    public class DynamicComboBoxStrings
    {
        private string nameComboItem = "";
        private int minRangeItem = 0;
        private int maxRangeItem = 0;
        
        /// <summary>
        /// DynamicComboBoxStrings
        /// </summary>
        public DynamicComboBoxStrings() { }

        /// <summary>
        /// Name of the ComboBox item
        /// </summary>
        public string NameComboItem
        {
            get
            {
                return nameComboItem;
            }

            set
            {
                nameComboItem = value;
            }
        }

        /// <summary>
        /// Min int range of the ComboBox
        /// </summary>
        public int MinRangeItem
        {
            get
            {
                return minRangeItem;
            }

            set
            {
                minRangeItem = value;
            }
        }

        /// <summary>
        /// Max int range of the ComboBox
        /// </summary>
        public int MaxRangeItem
        {
            get
            {
                return maxRangeItem;
            }

            set
            {
                maxRangeItem = value;
            }
        }

    }
}

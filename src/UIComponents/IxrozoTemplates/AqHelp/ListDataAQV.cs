/*
 * Holds one list entry that carries both a WGS item and a parameter item, each created with the
 * entry. AqUsrControlList reads and writes only the one that matches its control type.
 */
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    public class ListDataAQV
    {
        private WGSDataAqvValues m_WGSDataItem = new WGSDataAqvValues();
        private ParameterDataAqvValues m_ParameterDataItem = new ParameterDataAqvValues();

        public WGSDataAqvValues WGSDataItem
        {
            get
            {
                return m_WGSDataItem;
            }

            set
            {
                m_WGSDataItem = value;
            }
        }

        public ParameterDataAqvValues ParameterDataItem
        {
            get
            {
                return m_ParameterDataItem;
            }
            set
            {
                m_ParameterDataItem = value;
            }
        }
    }
}

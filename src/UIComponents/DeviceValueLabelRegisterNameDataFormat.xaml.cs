/*
 * Shows, in two labels, the register name and data format that belong to a register address
 * carried in a device value. UpdateWithValue picks part of the value according to WordPos (high
 * word, low word or the whole value) and parses it as an unsigned 16-bit address. It looks that
 * address up through RegInfo and writes the two parts of the result to the labels.
 * AttachedDeviceValueId may be set only once, and DeviceValueChanged only stores handlers; nothing
 * in this class raises it.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents
{
    using DeviceValueId = Dorderex.InstrumentLink.DeviceInfo.DeviceValueId;
	using RegInfo=Dorderex.InstrumentLink.Common.RegisterHandling.GetRegInfo;
	using RegPos=Dorderex.InstrumentLink.Common.RegisterFormat.ReadRegisterPos;
    using WordUint32 = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.WordUint32;

    /// <summary>
    /// Interaction logic for DeviceValueLabelRegisterNameDataFormat.xaml
    /// </summary>
    public partial class DeviceValueLabelRegisterNameDataFormat : System.Windows.Controls.UserControl, IUIDeviceValuePresenter
    {
        public DeviceValueLabelRegisterNameDataFormat()
        {
            InitializeComponent();
        }

        #region IUIDeviceValuePresenter Members

        private DeviceValueId? m_AttachedDeviceValueId = null;

        /// <summary>
        /// Starts as None, which matches no case in UpdateWithValue, so until WordPos is set every
        /// update leaves the text empty and clears both labels.
        /// </summary>
        private Connect.DeviceValueEnums.WordUint32 m_wordPos = Connect.DeviceValueEnums.WordUint32.None;

        private EventHandler<DeviceValueChangedEventArgs> m_DeviceValueChangedEvent = delegate { };

        public void UpdateWithValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId deviceValueId, object value)
        {
		string strUshort = "";
		
		switch(m_wordPos){
		case WordUint32.HighWord:
		    strUshort = RegPos.HigWordUInt32(value).ToString();
			break;
		case WordUint32.LowWord:
		    strUshort = RegPos.LowWordUInt32(value).ToString();
			break;
		case WordUint32.BothWord:
		    strUshort = value.ToString();
			break;
		}

		ushort result;
		    string[] reg_DataFormat;
			// Any text that is not a whole number from 0 to 65535 fails here and blanks both
			// labels; e.g. BothWord with a value of 70000 fails.
			if(ushort.TryParse(strUshort, out result)){
				reg_DataFormat = RegInfo.Search_RegNameFromRegAddress(result);
 		        // Element 1 of the lookup result goes to the data-format label and element 0 to
 		        // the register label.
 		        m_DataFormatlb.Content = reg_DataFormat[1];
 		        m_Registerlb.Content = reg_DataFormat[0];
			}else{
				m_DataFormatlb.Content = "";
				m_Registerlb.Content = "";
			}
        }



        /// <summary>
        /// Sets the Attached DeviceValueId.
        /// Can be only be set once.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (!m_AttachedDeviceValueId.HasValue)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new System.InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        public WordUint32 WordPos
        {
            set
            {
                m_wordPos = value;
            }
        }


        #endregion

        #region IDeviceValuePresenter Members

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            add { m_DeviceValueChangedEvent += value; }
            remove { m_DeviceValueChangedEvent -= value; }
        }

        #endregion
    }
}

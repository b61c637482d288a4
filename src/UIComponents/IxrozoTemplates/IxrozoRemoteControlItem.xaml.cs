/*
 * Builds one list row for a remote-control position. The row has a short name box bound to that
 * position's device value, an optional source picker, and a button that opens the detail dialog
 * for the same position. The constructor keeps the supplier, position and company settings because
 * the button handler needs them later to build the dialog. Change events from the row's helper and
 * from an opened dialog are both re-raised with the row as sender, so a parent sees one source for
 * the position. Updates passed to ProcessUpdatedValues reach only the row's own bindings, not an
 * open dialog.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoRemotes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{
    /// <summary>
    /// Interaction logic for IxrozoRemoteControlItem.xaml
    /// </summary> 
    public partial class IxrozoRemoteControlItem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Kept, together with the next two fields, only so the click handler can build a dialog
        /// bound to the same position.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        private int m_PosData;

        public IxrozoRemoteControlItem(IDeviceValueSupplier deviceValueSupplier, int pos, CompanyNameOEM companySettings, bool source)
        {
            InitializeComponent();
            m_PosData = pos;
            // Set here for every brand; for non-Dorderex brands the call below repeats it inside
            // the logged try block.
            m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + m_PosData;
            m_CompanySettings = companySettings;

            m_DeviceValueSupplier = deviceValueSupplier;
            
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // For example, pos 2 gives the id "RemoteControlName2", shown with the eight-character
            // String8 format.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RemoteControlBox, EnumHelper.Parse<DeviceValueId>(string.Format("RemoteControlName{0}", pos)), DeviceValueVirtualDataType.String8, companySettings.OEMUserRights);

            // When source is false, no picker is created or registered, and the three source ids
            // for this position are never parsed.
            if (source)
            {
                var sourcePicker = new SourceRC();
                m_SourcePicker.Children.Add(sourcePicker);

                // All three ids share the position; for example pos 2 gives RemoteControlSource2,
                // RemoteControlSourceIOPNb2 and RemoteControlSourceNr2.
                m_ContainerHelper.RegisterRemoteControlPicker(sourcePicker, EnumHelper.Parse<DeviceValueId>(string.Format("RemoteControlSource{0}", pos))
                    , EnumHelper.Parse<DeviceValueId>(string.Format("RemoteControlSourceIOPNb{0}", pos))
                    , EnumHelper.Parse<DeviceValueId>(string.Format("RemoteControlSourceNr{0}", pos)));
            }
        }
        
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
        
        /// <summary>
        /// Sets the position caption and the tooltip of the data button; a lookup failure is logged
        /// and leaves the earlier text in place.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + m_PosData;
                m_AqTempaleBtn.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoParameterItem and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void m_AqTempaleBtn_Click(object sender, RoutedEventArgs e)
        {
            // A new dialog is built on every click from the stored fields, so it binds to this
            // row's position.
            IxrozoRemoteControlData ixrozoRemoteControlData = new IxrozoRemoteControlData(m_DeviceValueSupplier, m_PosData, m_CompanySettings);
            // Without this subscription, edits made in the dialog would never reach the row's own
            // listeners.
            ixrozoRemoteControlData.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
            ixrozoRemoteControlData.Focus();
            ixrozoRemoteControlData.Topmost = true;
            ixrozoRemoteControlData.BringIntoView();
            ixrozoRemoteControlData.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // ShowDialog blocks until the dialog closes, so the settings above must be applied
            // before this call.
            ixrozoRemoteControlData.ShowDialog();
        }
    }
}

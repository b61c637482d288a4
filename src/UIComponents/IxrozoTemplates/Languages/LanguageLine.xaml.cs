/*
 * A list row that shows one language name next to a checkbox the helper ties to a device value.
 * The constructor sets the label, wraps the supplier in a container helper, registers the checkbox
 * with it under the given id and sequence number, and re-raises the helper's change events. Device
 * answers reach the checkbox only through ProcessUpdatedValues. Pressing a mouse button on the row
 * greys it, and leaving the row restores the stored brush.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages
{
    public partial class LanguageLine : System.Windows.Controls.UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Brush the row returns to on mouse leave; it is set to white and never changed
        /// afterwards.
        /// </summary>
        private System.Windows.Media.Brush m_currentBrush;

        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check even when nothing has
        /// subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public LanguageLine(IDeviceValueSupplier deviceValueSupplier, DeviceValueId id, int sequenceNumber, string language)
        {
            InitializeComponent();

            // DeviceValueSupplier to communicate with device
            m_DeviceValueSupplier = deviceValueSupplier;
            m_currentBrush = Brushes.White;

            m_Language.Content = language;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises with this control as sender, so listeners see the row rather than the
            // internal helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_ContainerHelper.RegisterCheckBoxBitComponent(m_SelectedLanguageChBx, id, sequenceNumber);
        }

        private void m_SelectedLine_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The grey stays only until the pointer leaves, because MouseLeave puts back
                // m_currentBrush.
                this.Background = Brushes.LightGray;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageLine and func. m_SelectedLine_MouseDown()", ex.Message);
            }
        }

        private void m_SelectedLine_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                this.Background = m_currentBrush;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageLine and func. m_SelectedLine_MouseLeave()", ex.Message);
            }
        }

        // process values when recieve answer from device
        public void ProcessUpdatedValues(System.Collections.Generic.Dictionary<DeviceValueId, object> values)
        {
            // The helper matches incoming values to the registered checkbox; nothing here filters
            // or checks them.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
    }
}

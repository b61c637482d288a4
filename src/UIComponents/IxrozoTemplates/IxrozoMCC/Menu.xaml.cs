using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{


    public partial class Menu : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private ushort m_MCCDataPos;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// the constructor of the class Menu
        /// </summary>
        public Menu(IDeviceValueSupplier deviceValueSupplier, int pos, ushort minValue, ushort maxValue)
        {
            InitializeComponent();
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            // Value changes from the number-of-menus combo box are re-raised with this control as
            // sender.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            m_DeviceValueSupplier = deviceValueSupplier;
            // pos is also used to build device value names such as "MCCData" + pos +
            // "NumberOfMenu", so it has to match an existing DeviceValueId.
            m_MCCDataPos = ushort.Parse(pos.ToString());
            //Label Menu Positionning
            m_Menu_Label.Children.Clear();
            MenuItemLabel MCCMenutLabel = new MenuItemLabel();
            m_Menu_Label.Children.Add(MCCMenutLabel);

            DeviceValueId mccData1NumberOfMenu = EnumHelper.Parse<DeviceValueId>("MCCData" + pos + "NumberOfMenu");
            object valueSetLimit = deviceValueSupplier.GetCurrentValue(mccData1NumberOfMenu); ;
            // maxValue is the fallback. If TryParse fails, though, it sets nbOf to 0, and the
            // range check below then forces minValue + 1.
            ushort nbOf = maxValue; ;
            if (valueSetLimit != null && ushort.TryParse(valueSetLimit.ToString(), out nbOf))
            {
            }
            // The allowed count is minValue + 1 to maxValue + 1. For example, min 0 and max 9 give
            // 1..10, and a device value of 12 is written back to the device as 10.
            if(nbOf > maxValue + 1)
            {
                m_DeviceValueSupplier.IsDefaultForced(mccData1NumberOfMenu, maxValue + 1, true);
                nbOf = ushort.Parse((maxValue + 1).ToString());
            }
            // This runs after the upper clamp, so here only a count below the range is left. It is
            // forced to minValue + 1 and written back to the device.
            if (nbOf < minValue + 1 || nbOf > maxValue + 1)
            {
                m_DeviceValueSupplier.IsDefaultForced(mccData1NumberOfMenu, minValue + 1, true);
                nbOf = ushort.Parse((minValue + 1).ToString());
            }
            //Fill the comboxt, DP buttons, etc.. with the values in the device.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_Menu_NumberOfComboBox, minValue + 1, maxValue + 1, EnumHelper.Parse<DeviceValueId>("MCCData" + pos + "NumberOfMenu"), DeviceValueVirtualDataType.UInt16);
            ShowWindow(nbOf);
        }
        
        /// <summary>
        /// This function shows the given number of menu items
        /// </summary>
        /// <param name="nbOf"></param>
        private void ShowWindow(int nbOf)
        {
            try
            {
                // Clearing first means a new count rebuilds the list instead of adding to it.
                m_Menu.Children.Clear();
                // Entries are numbered from 1, and that number i selects the device value
                // "MCCData{pos}Menu{i}".
                for (ushort i = 1; i <= nbOf; i++)
                {
                    MenuItem userControlMenuItem = new MenuItem(m_DeviceValueSupplier, m_MCCDataPos, i);
                    // Each entry's edits are re-raised from this Menu, so one subscription covers
                    // every entry.
                    userControlMenuItem.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                    m_Menu.Children.Add(userControlMenuItem);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Menu and func. ShowWindow()", ex.Message);
            }
        }

        /// <summary>
        /// This function allow to expend or hide the menu
        /// </summary>
        private void m_Menu_NumberOfComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_Menu_NumberOfComboBox.SelectedItem != null)
                {
                    // The item's Tag holds the entry count as a ushort. Any other type makes the
                    // cast throw, which is logged.
                    ushort tagmMenuItem = (ushort)(((ComboBoxItem)m_Menu_NumberOfComboBox.SelectedItem).Tag);
                    ShowWindow(tagmMenuItem);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Menu and func. m_Menu_NumberOfComboBox_SelectionChanged()", ex.Message);
            }
        }

        /// <summary>
        /// This event is call when data is coming from the controller
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// This function is call when a new date is arriving from the controller
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            // This cast works because ShowWindow only adds MenuItem controls to m_Menu.
            foreach (IUIDeviceValuesContainer item in m_Menu.Children)
            {
                item.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// LocalLanguageResource_Initialized has to be called from the class constructor
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Menu_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Menu_NumberOf");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Menu and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        /// <summary>
        /// Method return the string link in a resource file in accordance with a TAG
        /// </summary>
        /// <param name="sender">Object that provokes the event</param>
        /// <param name="e">RoutedEventArgs</param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string tag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }
    }
}

/*
 * Code-behind for StormFlow that enables the general setup area from the in-use combo box, applies
 * OEM label texts and opens help topics from hyperlink tags.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;

using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    #region ConnectStormFlowTrend

    public partial class StormFlow : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region IUIDeviceValuesContainer Members

        private void m_StormFlowCalculationInUseYesNo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection is skipped and leaves the setup area as it was.
            if (m_StormFlowCalculationInUseYesNo.SelectedItem != null)
            {
                // The Tag has to be a boxed ushort. Yes enables m_GeneralSetup, and any other
                // value disables it.
                bool inUse = (ushort)((ComboBoxItem)m_StormFlowCalculationInUseYesNo.SelectedItem).Tag == (ushort)DeviceValueEnums.YesNo.Yes ? true : false;
                m_GeneralSetup.IsEnabled = inUse;
            }
        }

        /// <summary>
        /// Sets seven texts from OEM language strings. An exception is logged, and any assignments
        /// after the failing one are skipped.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                Storm_Flow_Calculation.Content = CompanyNameOEM.OEMLanguageString("Storm_Flow_Calculation");
                In_Use_Question_Label.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_General_Label.Header = CompanyNameOEM.OEMLanguageString("Global_General");
                m_ActivateCalculationIO.Content = CompanyNameOEM.OEMLanguageString("ActivateCalculationIO");
                m_Pump_Control_Analog_Input.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Analog_Input");

                Flow_Unit_Label.Content = CompanyNameOEM.OEMLanguageString("Flow_Unit_Label");
                Volume_Unit_Label.Content = CompanyNameOEM.OEMLanguageString("Volume_Unit_Label");

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StormFlow and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        { 
            
            // The hyperlink's Tag is passed to GetHelp as the topic key.
            string help = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(help);
            
        }


        #endregion
    }
    #endregion

}

/*
 * Code-behind for the Q-point list control that reacts to the chosen number of Q points, opens
 * help topics and applies OEM label texts. Choosing N in the count combo box enables the first N
 * of the ten row controls in m_StormFlowQListItem and disables the rest. The constructor in the
 * other partial fills that dictionary with keys 1 to 10. This handler indexes those keys directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;

using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Diagnostics.Eventing.Reader;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    #region ConnectStormFlowQList


    public partial class StormFlowQList : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region IUIDeviceValuesContainer Members

        

        /// <summary>
        /// Enables rows 1 to N and disables rows N+1 to 10. For example, content "4" enables rows 1
        /// to 4 and disables rows 5 to 10. With no selection, all ten rows are disabled.
        /// </summary>
        private void m_NumberOfQHighComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem comboBoxItem = m_NumberOfQHighComboBox.SelectedItem as ComboBoxItem;

            if (comboBoxItem != null)
            {
                // The item content has to be a digit string, because int.Parse throws on anything
                // else.
                int howMany = int.Parse((string)comboBoxItem.Content);

                for (int i = 1; i <= howMany; i++)
                {
                    m_StormFlowQListItem[i].IsEnabled = true;
                }

                for (int i = howMany + 1; i <= 10; i++)
                {
                    m_StormFlowQListItem[i].IsEnabled = false;
                }
            }
            else
            {
                for (int i = 1; i <= 10; i++)
                {
                    m_StormFlowQListItem[i].IsEnabled = false;
                }
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {

            // The hyperlink's Tag holds the help topic key, so every help link in the XAML needs a
            // Tag set.
            string help = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(help);

        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {

            string help = ((Hyperlink)sender).Tag.ToString();
            // This link passes a fixed extra identifier to GetHelp along with the tag.
            string docwiki = "1311220735";
            MyHelp.GetHelp(help, docwiki);

        }


        /// <summary>
        /// Sets six label and header texts from OEM language strings. An exception is logged, and
        /// any assignments after the failing one are skipped.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                
                SetupQPointslb.Content = CompanyNameOEM.OEMLanguageString("SetupQPoints");
                m_NumberOfQHighlb.Content = CompanyNameOEM.OEMLanguageString("NumberOfQPoints");
                m_QPointsSetupGbx.Header = CompanyNameOEM.OEMLanguageString("QPointsSetup");
                m_Number_Shortlb.Content = CompanyNameOEM.OEMLanguageString("Number_Short_Label");
                m_Level_in_Hlb.Content = CompanyNameOEM.OEMLanguageString("Level_in_H_Label");
                m_Flow_in_Qlb.Content = CompanyNameOEM.OEMLanguageString("Flow_in_Q_Label");
                    
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Holder and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion
    }
    #endregion


    #region Events

    public class TimeOfDayChangedArgs: EventArgs
    {
        #region Fields
        #endregion

        #region Constructors

        public TimeOfDayChangedArgs()
        {
        }

        #endregion

        
    }
    #endregion
}

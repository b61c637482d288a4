/*
 * Shows the differences between an uploaded configuration and current values, and records which
 * action the user chose on closing. The constructor first refreshes each item's register name from
 * a RegisterName lookup keyed by id. It then builds a CompareAllItems view into the result panel.
 * Save is enabled only when that view yields difference lines, which are kept in
 * SavePrintDiffLine. The Close and Save buttons set CompareTasks before closing, so the choice can
 * be read once the window has closed. Label texts are set separately through
 * LocalLanguageResource_Initialized.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.CompareConfig;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    /// <summary>
    /// Interaction logic for CompareWindow.xaml
    /// </summary>
    public partial class CompareWindow : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Only the two buttons change this, so closing the window any other way leaves it at none.
        /// </summary>
        public CompareTask CompareTasks { get; set; }

        /// <summary>
        /// Stays null unless the compare view produced at least one difference line.
        /// </summary>
        public List<CompareLine> SavePrintDiffLine { get; set; }

        public CompareWindow(List<CompareData> difflist, int mwHeight)
        {
            InitializeComponent();
            // Set before the try block so that a failure below still leaves none.
            CompareTasks = CompareTask.none;
            try
            {
                //update register name by newest. 
                RegisterName register = new RegisterName();

                foreach (CompareData compareData in difflist)
                {
                    // Ids missing from the lookup keep the name they arrived with.
                    if (register.AllRegisterName.ContainsKey(compareData.ConfigurationUploaded.Description.Id))
                    {
                        compareData.ConfigurationUploaded.Description.DataName = register.AllRegisterName[compareData.ConfigurationUploaded.Description.Id];
                    }
                }

                CompareAllItems compareAllItems = new CompareAllItems(difflist, mwHeight);
                m_ResultList.Children.Add(compareAllItems);

                // A null or empty list means there is nothing to save, so the button is enabled
                // only in this case.
                if (null != compareAllItems.PrintDiffLine && compareAllItems.PrintDiffLine.Count > 0)
                {
                    SavePrintDiffLine = compareAllItems.PrintDiffLine;
                    m_Btn_Save.IsEnabled = true;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from the name lookup, is logged; the window then
                // keeps whatever was added before the failure.
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CompareWindow and func. CompareWindow()", e.Message);
            }

        }

        /// <summary>
        /// Close without a compare task
        /// </summary>
        /// <param name="sender">send object</param>
        /// <param name="e">RoutedEventArgs event</param>
        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            CompareTasks = CompareTask.none;
            Close();
        }


        private void m_Btn_Save_Click(object sender, RoutedEventArgs e)
        {
            CompareTasks = CompareTask.Save;
            Close();
        }        

        /// <summary>
        /// click the help icon.
        /// hope to show the help.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help topic name is taken from the hyperlink's Tag, so the sender must be a
            // Hyperlink with a Tag set.
            string helpname = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpname);
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Each label text is looked up by key; an exception skips the remaining labels and
                // is logged.
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Compare_Result");
                m_RegisterNamelb.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Name");
                m_ValueFileConfiglb.Content = CompanyNameOEM.OEMLanguageString("Global_Configuration_File_Value");
                m_ValueCurrentConfiglb.Content = CompanyNameOEM.OEMLanguageString("Global_Configuration_Current_Value");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Alarmlist and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}

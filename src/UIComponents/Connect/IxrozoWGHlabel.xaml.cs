/*
 * Column header label for the instrument rows. Under an OEM build its channel caption is replaced
 * with the localized "Global_Channel" string, and any failure goes to the program log instead of
 * being thrown.
 */
#region Directives
using System;

using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;


#endregion

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for IxrozoWGHlabel.xaml
    /// </summary>
    /// 
    public partial class IxroZoWGHlabel : UserControl, IUICompanyLanguages
    {

        public IxroZoWGHlabel()
        {
            this.InitializeComponent();

            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                LocalLanguageResource_Initialized();
            }
        }


        public void LocalLanguageResource_Initialized()
        {


            
            try{
                    // An exception while reading the string or setting the label is caught and
                    // logged, so the control is still built, keeping its default caption.
                    m_Channel_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Channel");

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGHlabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }


        }

    }

}

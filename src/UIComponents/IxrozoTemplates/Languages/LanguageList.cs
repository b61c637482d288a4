using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.UIComponents.Connect;



namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages
{
    /// <summary>
    /// A host for the Header and Checkboxes above the Value Group: Languages available in the pages view
    /// </summary>
    public partial class LanguageList : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Members

        UIDeviceValuesContainerHelper m_ContainerHelper;
        IDeviceValueSupplier m_DeviceValueSupplier;
        CompanyNameOEM m_CompanySettings;
        AllLanguageList m_AllLanguages;
        #endregion
        #region Events

        private event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChangedEventHandler = delegate { };
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged
        {
            add { DeviceValuesChangedEventHandler += value; }
            remove { DeviceValuesChangedEventHandler -= value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// ctor
        /// </summary>
        public LanguageList(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings, AllLanguageList allLanguages)
            : base()
        {
            InitializeComponent();
            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_CompanySettings = companySettings;
            this.m_AllLanguages = allLanguages;

            // Only non-Dorderex builds replace the header text with the OEM resource string.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
             {
                 LocalLanguageResource_Initialized();
             }
            //update the check all in case he has any languages
            object valueInList = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguagesListSelected);

            try
            {
                ulong ulongvalue;
                if ((valueInList != null) && (ulong.TryParse(valueInList.ToString(), out ulongvalue)))
                {
                    //mark all the languages
                    if (ulongvalue == 0xFFFFFFFFFF)  // this is all 40 bits to one
                    {
                        // Checking the box here raises m_selectedAlllb_Checked before
                        // m_ContainerHelper is created. That handler forces the same all-ones mask
                        // and calls ShowLanguageLines, so the lines are built twice.
                        m_selectedAlllb.IsChecked = true;
                    }
                }
            }
            catch (Exception exception1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageList and func. LanguageList()", exception1.Message);
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChangedEventHandler(this, ea);

            ShowLanguageLines();
        }

        #endregion
        #region Private Methods



        /// <summary>
        /// Show the language lines in the wrap panel
        /// </summary>
        public void ShowLanguageLines()
        {
            // The lines are rebuilt from scratch on every call, so only one LanguageAllLines child
            // is ever held.
            m_Lines.Children.Clear();

            LanguageAllLines allControls = new LanguageAllLines(m_DeviceValueSupplier, m_CompanySettings, m_AllLanguages);
            allControls.DeviceValuesChanged += (sender, ea) => DeviceValuesChangedEventHandler(this, ea);
            m_Lines.Children.Add(allControls);


        }


        #region IUIDeviceValuesContainer Members


        /// <summary>
        /// Notifies interested containers, like the upper layer steps or the lines, about changed values.
        /// </summary>
        /// <param name="values"></param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            // Every child of m_Lines is cast to IUIDeviceValuesContainer, so m_Lines must hold
            // only such containers.
            foreach (IUIDeviceValuesContainer child in m_Lines.Children)
            {
                child.ProcessUpdatedValues(values);
            }
        }
        #endregion

        #region IUICompanyLanguage Members

        /// <summary>
        /// Update the local  resources for the Panel
        /// </summary>
         public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Header.Content = CompanyNameOEM.OEMLanguageString("Global_Languages_list");
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageList and func. LocalLanguageResource_Initialized()", error.Message);
            }
        }
         #endregion

        /// <summary>
        /// event triggered from the Help file,  open the Help html file related to the tag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            
            string tagname = ((Hyperlink)sender).Tag.ToString();

            HelpFile.MyHelp.GetHelp(tagname);
        }

        /// <summary>
        /// event triggered from the CheckBox,  show all languages for the session
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_selectedAlllb_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The mask sets all 40 bits, the same value the constructor compares against.
                m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.LanguagesListSelected, 0xFFFFFFFFFF, true);
                ShowLanguageLines();
            }
            catch (Exception exception1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageList and func. m_selectedAlllb_Checked()", exception1.Message);
            }
        }
        /// <summary>
        /// event triggered from the CheckBox,  restore the previously displayed languages that where selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_selectedAlllb_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                //restore the languages that had been selected
                ushort allbit = 8;

                // Math.Pow returns a double, so 2^8 = 256.0 is passed as a double, not as a ulong
                // mask. The result is a mask with only bit 8 set.
                double pow8 = Math.Pow(2, allbit);
                m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.LanguagesListSelected, pow8, true);
                ShowLanguageLines();
            }
            catch (Exception exception1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageList and func. m_selectedAlllb_Unchecked()", exception1.Message);
            }
        }
        #endregion

    }
}

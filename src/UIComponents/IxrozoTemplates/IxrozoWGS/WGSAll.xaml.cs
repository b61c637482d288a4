/*
 * A WPF control edits one of two WGS pages of device values, chosen by the page argument given to
 * the constructor. The constructor sets labels, the row height and page-specific visibility, then
 * registers the line-count combo box, product ID box, picture file and picture name with a
 * UIDeviceValuesContainerHelper, and builds the line list through InitializeWGSList. The helper
 * and the WGSAllLines child both forward DeviceValuesChanged through this control's own event, and
 * ProcessUpdatedValues feeds incoming values to both. The page's Amount value holds the line count
 * in its low 16 bits and, on page 1, a product ID in its high 16 bits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.CommonUI;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoWGS
{
	/// <summary>
	/// Interaction logic for WGSall.xaml
	/// </summary>
	public partial class WGSAll : UserControl,  IUIDeviceValuesContainer, IUICompanyLanguages
	{
		#region member variables
		
		/// <summary>
		/// Start offsets for the two pages; _Page2Start also serves as the upper bound for the line
		/// count in the combo box and in m_listWGS.
		/// </summary>
		const UInt16 _Page1Start = 0;   //Page1Start: from 0 to 109 ->> 110
        const UInt16 _Page2Start = 110; //Page2Start: from 110 to 219 ->> 110
		
		/// <summary>
		/// Offset handed to AqUsrControlList and WGSAllLines, set from the constants in the
		/// constructor.
		/// </summary>
		ushort m_StartPage = 0; //_StartPage = 0, Page 1; _StartPage =110: Page2
		/// <summary>
		/// While false, the selection handler ignores combo box changes, so selections raised
		/// during registration do not reach m_listWGS, which does not exist until after this flag
		/// is set.
		/// </summary>
		bool IsWGSAqvNumberofChanged = false;
		/// <summary>
		/// Last expand state reported by the header label, reused whenever the lines are re-read
		/// after a count change or an import.
		/// </summary>
		bool m_AddRegisterName = false;
		
		
		UIDeviceValuesContainerHelper m_ContainerHelper;
        CompanyNameOEM m_companySettings;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Raw Amount value (m_WGSAmountProductCurrentValue) and its parts: the low-word line count
        /// and the high-word product bits.
        /// </summary>
        private UInt32 m_WGSAmountCurrentValue;
        private UInt32 m_WGSAmountProductCurrentValue;
        private UInt32 m_WGSProductCurrentValue;
        private UInt16 m_pagenumber;
        /// <summary>
        /// Every case of the page switch sets LowWord, so the count combo box is always bound to
        /// the low word of Amount.
        /// </summary>
        private WordUint32 wordPos;
        private string m_Pos;
        private IxrozoWGSPage m_page;
        private UserRights m_IxrozoUserRigths;
        DeviceValueTextBoxFormat m_PicFileNamePage;
        private int m_LanguageSelectedRawValue;
        /// <summary>
        /// One ListDataAQV per line, shared with WGSAllLines and with WGSExcelData for export and
        /// import.
        /// </summary>
        private AqUsrControlList m_listWGS;
        WGSAllLines m_AqvWGS;
        /// <summary>
        /// Created only when Excel is found; otherwise the export and import buttons are disabled,
        /// so their handlers that call Refresh on it do not run.
        /// </summary>
        private DirectoryLocations m_DirectoryObject;
        
        #endregion
        #region Event Handler

        /// <summary>See <see cref="IUIDeviceValuesContainer" />.</summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate {};
        #endregion

        #region constructor
        /// <summary>
        /// Initializes the controls for the given WGS page
        /// </summary>
        /// <param name="deviceValueSupplier"></param>
        /// <param name="page"></param>
        /// <param name="companySettings"></param>
        public WGSAll(IDeviceValueSupplier deviceValueSupplier, IxrozoWGSPage page, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            
           
            m_Pos = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation");
            m_page = page;

            m_companySettings = companySettings;
            m_DeviceValueSupplier = deviceValueSupplier;

            // For OEMs other than the default, the field labels are replaced with OEM language
            // strings; otherwise the XAML text stays.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // The row height is a fraction of the main window's height at construction time: 80%
            // when maximized, 70% otherwise, e.g. 1000 px maximized gives 800. Later resizing does
            // not update it.
            double row = Application.Current.MainWindow.ActualHeight;
            WindowState stateOfMainWindow = Application.Current.MainWindow.WindowState;
            if (stateOfMainWindow == WindowState.Maximized)
            {
                m_CmdLinesRow.Height = row * 0.8; 
            }
            else 
            { 
                m_CmdLinesRow.Height = row * 0.7;
            }
            
            m_WGSSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS");
            m_WGSSetUpPage1.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page1");
            m_WGSSetUpPage2.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page2");
                        
            // If the language template value parses as an integer, each header gets the UI text
            // and enum name of that LanguagesAQV value appended. Enum.Parse accepts the numeric
            // string, and a number with no named member yields the number itself as its name.
            object rawValue = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);

            if ((rawValue != null) && Int32.TryParse(rawValue.ToString(), out m_LanguageSelectedRawValue))
            {
                object WGSLanguagesAQVName = Enum.Parse(typeof(LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                m_WGSSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS") + " " + EnumResolver.GetUIText(WGSLanguagesAQVName) + "_" + WGSLanguagesAQVName.ToString();
                m_WGSSetUpPage1.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page1") + " " + EnumResolver.GetUIText(WGSLanguagesAQVName) + "_" + WGSLanguagesAQVName.ToString();
                m_WGSSetUpPage2.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page2") + " " + EnumResolver.GetUIText(WGSLanguagesAQVName) + "_" + WGSLanguagesAQVName.ToString();

            }
            // A single document picker is placed in the page's own panel and registered below
            // under that page's picture file name value.
            DeviceOpenDocument PictureFile = new DeviceOpenDocument();

            
            // Any page value other than the two cases leaves m_pagenumber and m_StartPage at 0.
            switch (page)
            {
                case IxrozoWGSPage.WGSPage1:
                    {
                        m_pagenumber = 1;
                        m_StartPage = _Page1Start; 
                        m_PictureFileName.Children.Add(PictureFile);

                        // Page 1 shows the page-1 header and the product stack when the 844011
                        // parameters are enabled, else only the plain header.
                        if (ConfigVersion.Is844011EnableParams)
                        {
                            wordPos = WordUint32.LowWord;
                            m_WGSSetUpPage1.Visibility = m_ProductStack.Visibility = Visibility.Visible;
                        }
                        else 
                        {
                            wordPos = WordUint32.LowWord;
                            m_WGSSetUp.Visibility = Visibility.Visible;
                        }
                        break;
                    }

                // Page 2 hides the page-1 picture file label and panel and shows the Pic2 variants
                // instead.
                case IxrozoWGSPage.WGSPage2:
                    {
                        m_WGSSetUpPage2.Visibility = System.Windows.Visibility.Visible;
                        m_pagenumber = 2;
                        m_StartPage = _Page2Start; 
                        wordPos = WordUint32.LowWord;
                        m_current_FileName_Label.Visibility = m_PictureFileName.Visibility = Visibility.Collapsed;
                        m_current_FileName_LabelPic2.Visibility = m_PictureFileNamePic2.Visibility = Visibility.Visible;
                        m_PictureFileNamePic2.Children.Add(PictureFile);
                        break;
                    }
            }          

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);             
            
          

            // Value ids are built from the page number, e.g. page 2 gives "WGSPage2Amount",
            // "Picture2FileName" and "Picture2Name". The combo box covers 0 to 110 on the low word
            // of Amount, while the product ID box edits the high word of the same value.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_Register_Telegram_NumberOfComboBox, 0, _Page2Start, EnumHelper.Parse<DeviceValueId>(String.Format("WGSPage{0}Amount",m_pagenumber)),
                  DeviceValueVirtualDataType.UInt32, m_companySettings.OEMUserRights, wordPos);
              m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Register_ProductID, EnumHelper.Parse<DeviceValueId>(String.Format("WGSPage{0}Amount", m_pagenumber)),
                  DeviceValueVirtualDataType.UInt32, WordUint32.HighWord, m_companySettings.OEMUserRights);

            m_ContainerHelper.RegisterUIOpenDocument(PictureFile, EnumHelper.Parse<DeviceValueId>(String.Format("Picture{0}FileName", m_pagenumber)));
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PictureName, EnumHelper.Parse<DeviceValueId>(String.Format("Picture{0}Name", m_pagenumber)), DeviceValueVirtualDataType.String255);
             
                      
            // The header label's NotifyRegisterName event drives whether lines are read with
            // register names.
            m_WGS_LinesLabel.Children.Clear();
            WGSLineLabel WGSPage1Label = new WGSLineLabel(true);
            WGSPage1Label.NotifyRegisterName += new EventHandler<RegNameExpandArgs>(NotifyRegisterName);
            m_WGS_LinesLabel.Children.Add(WGSPage1Label);

            IsWGSAqvNumberofChanged = true;
            // The list is bounded by 0 and _Page2Start and uses this page's start offset; it is
            // cleared so InitializeWGSList starts empty.
            m_listWGS = new AqUsrControlList(0, _Page2Start, m_StartPage,ControlTyeAQV.WGS);
            m_listWGS.ValuesList.Clear();
            InitializeWGSList();

            // Looks up the Excel COM registration; a null type means Excel is not installed, so
            // export and import are disabled.
            Type officeType = Type.GetTypeFromProgID("Excel.Application");

            if (officeType == null)
            {
                m_Btn_Export.IsEnabled = m_Import.IsEnabled = false;
            }
            else
            {
                string currentAqrName = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS");            
                m_DirectoryObject = new DirectoryLocations(currentAqrName, "AQVSelectedDirectory");
              
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }

        /// <summary>
        /// Initialize one list for WGS PG1 - WGS PG2 and One WGSAllLines
        /// </summary>
        public void InitializeWGSList()
        {
            // Reads the page's Amount and keeps its low 16 bits as the line count, e.g. 0x00050012
            // gives 18 lines with product ID 5. Each line is added as a new ListDataAQV and filled
            // from the supplier by index, then the WGSAllLines child is rebuilt over the list.
            // Lines are appended, so m_listWGS should be empty beforehand.
            m_WGSAmountProductCurrentValue = UInt32.Parse(m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGSPage{0}Amount", m_pagenumber))).ToString());

            m_WGSAmountCurrentValue = (m_WGSAmountProductCurrentValue & 0xFFFF);
           
            for (int i = 0; i < m_WGSAmountCurrentValue; i++)
            {
                ListDataAQV list = new ListDataAQV();
                m_listWGS.ValuesList.Add(list);
                m_listWGS.GetStateFromVirtualDeviceWGS(i, m_DeviceValueSupplier);
            }
                      
            m_WGS_Lines.Children.Clear();
            m_AqvWGS = new WGSAllLines(m_DeviceValueSupplier, m_StartPage, m_page, m_listWGS, m_companySettings);
            // Changes made in the line editor leave through this control's event, like those from
            // the helper.
            m_AqvWGS.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_WGS_Lines.Children.Add(m_AqvWGS);
        }
        #endregion

        /// <summary>See <see cref="IUIDeviceValuesContainer.ProcessUpdatedValues" />.</summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper updates the registered header fields, then the line editor updates its
            // own rows.
            m_ContainerHelper.ProcessUpdatedValues(values);
            m_AqvWGS.ProcessUpdatedValues(values);
        }   
       
        #region LanguageSetting:
        /// <summary>
        /// Any exception is logged, and labels not yet set keep their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                 m_Register_Telegram_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Telegram_NumberOf");
                 m_Register_ProductID_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Product_ID");
                 m_current_FileName_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Picture_Filename");
                 m_current_FileName_LabelPic2.Content = CompanyNameOEM.OEMLanguageString("Global_Picture_Filename");
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGS and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion

        #region Help Commands
        /// <summary>
        /// The hyperlink's Tag names the help topic.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string helpLink = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpLink);
        }
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string helpLink = ((Hyperlink)sender).Tag.ToString();
            // With the 844011 parameters enabled a per-page help title is passed, with page 2
            // using its own title; otherwise only the link is used.
            if (ConfigVersion.Is844011EnableParams)
            {
                string helpTitle = "1502031115";
                if (m_page == IxrozoWGSPage.WGSPage2)
                {
                    helpTitle = "1502031116";
                }
                MyHelp.GetHelp(helpLink, helpTitle);
            }
            else
            {
                MyHelp.GetHelp(helpLink);
            }
        }
        #endregion Help Commands

        #region ChangedNumberofListItems Events

        #region Ixrozo WGS Page 1 or 2
        /// <summary>
        /// Number of element in the list containing all data depending on the Comboboxe (NumberOfElements) 
        /// </summary>
        private void m_Register_Telegram_NumberOfComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The count comes from the Tag of the selected ComboBoxItem; a Tag that does not
                // parse as an integer is ignored. The list is resized through
                // ChangeNumberOfRegister and the lines are re-read with the current register name
                // state. Exceptions are logged, not rethrown.
                if (m_Register_Telegram_NumberOfComboBox.SelectedItem != null)
                {
                    int SelectedItemNumber;
                    object selectedItem = ((ComboBoxItem)m_Register_Telegram_NumberOfComboBox.SelectedItem).Tag;
                    if ((int.TryParse(selectedItem.ToString(), out SelectedItemNumber)) && IsWGSAqvNumberofChanged)
                    {
                        m_listWGS.ChangeNumberOfRegister(SelectedItemNumber, m_DeviceValueSupplier);
                        m_AqvWGS.ReadAllValues(m_AddRegisterName);
                    }
                }
                
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSAll and func. m_Register_Telegram_NumberOfComboBox_SelectionChanged()", ex.Message);
            }
        } 
        #endregion Ixrozo WGS Page 1 or 2
        #endregion ChangedNumberofListItems Events

        #region NewRegisterName
        /// <summary>
        /// eventhandler for notify RegisterName expanded or collapsed
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary> 
        private void NotifyRegisterName(object sender, RegNameExpandArgs e)
        {
            try
            {
                // Stored before the re-read so later re-reads after count changes or imports keep
                // the same expand state.
                m_AddRegisterName = e.IsExpanded;
                m_AqvWGS.ReadAllValues(e.IsExpanded);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSAll and func. NotifyRegisterName()", ex.Message);
            }
        }
        #endregion NewRegisterName

        #region Export and Import of WGS data
        private void m_Btn_Export_Click(object sender, RoutedEventArgs e) //Export
        {
            try
            {
                // The list is refreshed from the supplier first so the export reflects current
                // device values; afterwards the directory view is refreshed.
                m_listWGS.Refresh(m_DeviceValueSupplier);        
                WGSExcelData newWGSExcelData = new WGSExcelData(m_listWGS,m_page);
                newWGSExcelData.WGSExcelExportData();
                m_DirectoryObject.Refresh();
             }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSAll and func. m_Btn_Export_Click()", ex.Message);
            }
        }

        private void m_Import_Click(object sender, RoutedEventArgs e)  //Import
        {
            try
            {
                // The list is refreshed, then overwritten from Excel. When at least one line was
                // imported, the lines are written to device values from index 0, and Amount is
                // rebuilt with the high word kept on page 1 and cleared on page 2, and the low
                // word set to the line count. For example, on page 1 Amount 0x00030004 with 7
                // imported lines becomes 0x00030007, written through IsDefaultForced.
                m_listWGS.Refresh(m_DeviceValueSupplier);
                WGSExcelData ImportData = new WGSExcelData(m_listWGS,m_page);
                ImportData.ImportWGSFromExcel();
                // An empty import writes nothing to the device and leaves Amount unchanged.
                if (m_listWGS.ValuesList.Count() > 0)
               {
                    var w = new Common.WaitCursor();
                    w.Start();
                    m_listWGS.ChangeDeviceIDValues(0, m_DeviceValueSupplier);
                                        
                    m_WGSAmountProductCurrentValue = UInt32.Parse(m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGSPage{0}Amount", m_pagenumber))).ToString());
                    if (m_page == IxrozoWGSPage.WGSPage1) //upper 16Bit: Product ID in WGS Page 1
                    {
                        m_WGSProductCurrentValue = m_WGSAmountProductCurrentValue & 0xFFFF0000;
                    }
                    else 
                    {
                        m_WGSProductCurrentValue = 0;
                    }

                    m_WGSAmountProductCurrentValue = m_WGSProductCurrentValue | (UInt32)m_listWGS.ValuesList.Count();
                    m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(String.Format("WGSPage{0}Amount", m_pagenumber)), m_WGSAmountProductCurrentValue, true);

                    m_AqvWGS.ReadAllValues(m_AddRegisterName);
                    m_DirectoryObject.Refresh();
                    w.Stop();                   
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSAll and func. m_Import_Click()", ex.Message);
            }
        }
        #endregion Export and Import of WGS data

    }
}

/*
 * Shows one page of WGS register entries as up to four columns of rows, where the number of rows
 * comes from the low 16 bits of the page's "WGSPage{n}Amount" device value. The constructor picks
 * the page's offset and the user rights, binds a count combo box and a product ID box to that
 * value, and builds the rows through ShowWindow, which runs again whenever the combo selection
 * changes. Each row is an IxroZoWGSALNMRCitem bound to its own "WGSData" value.
 * ProcessUpdatedValues passes incoming device values to the helper and then to every row, and all
 * change events are raised again as coming from this control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for IxroZoWGS.xaml
    /// </summary>
    public partial class IxroZoWGS : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Offsets added to a row's position to build its "WGSData" id: page 1 rows use WGSData1
        /// onward, page 2 rows use WGSData111 onward. _Page2Start is also the upper bound of the
        /// count combo box.
        /// </summary>
        private const UInt16 _Page1Start = 0;
        private const UInt16 _Page2Start = 110;

        /// <summary>
        /// Initial position to start counting, depends on page
        /// </summary>
        private ushort m_StartPage = 0;
        /// <summary>
        /// Holds the combo box and product ID bindings; set in the constructor, which
        /// ProcessUpdatedValues relies on.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private CompanyNameOEM m_companySettings;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// The four data columns. ProcessUpdatedValues forwards values to their children, so every
        /// child added here must implement IUIDeviceValuesContainer.
        /// </summary>
        private List<StackPanel> m_cleanHolders;
        /// <summary>
        /// Header panels matching the four data columns. Their children are not sent device values.
        /// </summary>
        private List<StackPanel> m_cleanLabelsHolders;
        private UInt32 m_WGSAmountCurrentValue = 0;
        UInt16 m_pagenumber;
        /// <summary>
        /// Word of the 32-bit amount value that the combo box edits. Every page case sets the low
        /// word.
        /// </summary>
        DeviceValueEnums.WordUint32 wordPos;
        string m_Pos;
        DeviceValueEnums.IxrozoWGSPage m_page;
        Dorderex.InstrumentLink.Common.Permission.UserRights m_IxrozoUserRigths;

        /// <summary>
        /// Parsing "WGSPage" + m_pagenumber + "Amount" depends on the page switch below having set
        /// m_pagenumber.
        /// </summary>
        public IxroZoWGS(Devices.IDeviceValueSupplier deviceValueSupplier, DeviceValueEnums.IxrozoWGSPage page, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_Pos = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation");
            m_page = page;

            m_companySettings = companySettings;
            m_DeviceValueSupplier = deviceValueSupplier;

            m_WGSDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;

            m_cleanHolders = new List<StackPanel>() { m_WGS_Register, m_WGS_Register1, m_WGS_Register2, m_WGS_Register3 };
            m_cleanLabelsHolders = new List<StackPanel>() { m_WGS_RegisterLabel,m_WGS_Register1Label,m_WGS_Register2Label,m_WGS_Register3Label };

            // The translated labels are loaded only for OEM companies other than the one named in
            // this comparison.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();

            }

            // Outside Ixrozo mode every binding in this control is read-only.
            if(CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                m_IxrozoUserRigths = companySettings.OEMUserRights ;
            }
            else
            {
                m_IxrozoUserRigths = Common.Permission.UserRights.Read_Only;
            }


            switch (page)   
            {
                case DeviceValueEnums.IxrozoWGSPage.WGSPage1:
                    m_pagenumber = 1;
                    m_StartPage = 0;
                    // The flag only changes which setup header and whether the product ID controls
                    // are shown. Both branches bind the low word.
                    if (ConfigVersion.Is844011EnableParams) {
                        wordPos = DeviceValueEnums.WordUint32.LowWord; 

                        m_WGSSetUpPage1.Visibility = m_Register_ProductID.Visibility = m_Register_ProductID_Label.Visibility = Visibility.Visible;

                    }
                    else
                    {
                        wordPos = DeviceValueEnums.WordUint32.LowWord;
                        m_WGSSetUp.Visibility = Visibility.Visible;
                    }
                    break;
                case DeviceValueEnums.IxrozoWGSPage.WGSPage2:
                    m_WGSSetUpPage2.Visibility = Visibility.Visible;
                    m_pagenumber = 2;
                    m_StartPage = _Page2Start;
                    wordPos = DeviceValueEnums.WordUint32.LowWord;
                    break;
            }
            //Attach value container helper
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Events from the helper are raised again with this control as the sender, so
            // listeners see one source.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => { this.DeviceValuesChanged(this, ea); };

            // The combo box edits the row count in the low word of the amount value and offers the
            // range 0 to 110.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_Register_Telegram_NumberOfComboBox, 0, _Page2Start,
                Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>("WGSPage" + m_pagenumber + "Amount"),
                 DeviceValueVirtualDataType.UInt32, m_IxrozoUserRigths, wordPos);


            // The same 32-bit value carries the product ID in its high word, so the count and the
            // product ID share one device value.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Register_ProductID,
                Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>("WGSPage" + m_pagenumber + "Amount"),
                 DeviceValueVirtualDataType.UInt32, DeviceValueEnums.WordUint32.HighWord, m_IxrozoUserRigths);
           

            CleanStackPanel(m_cleanLabelsHolders);
            CleanStackPanel(m_cleanHolders);

           

            // The current value is converted to a string and parsed back to UInt32. The mask keeps
            // only the count in the low word. For example, 0x00050020 gives 32.
            m_WGSAmountCurrentValue = UInt32.Parse((m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>("WGSPage" + m_pagenumber + "Amount"))).ToString());
            m_WGSAmountCurrentValue &= (UInt32)0xFFFF;

            // A uint cannot be negative, so "<= 0" only matches zero. Counts of zero or above 110
            // leave the grid hidden and build no rows.
            if (m_WGSAmountCurrentValue <= 0 || m_WGSAmountCurrentValue > 0x6E)//0x6E = max 110 entries
            {
                m_WGS_RegisterGral.Visibility = Visibility.Hidden;
            }
            else
            {
                ShowWindow();
            }

        }

        /// <summary>
        /// Rebuilds the whole grid from the supplier's current amount value, not from the combo
        /// box's selected item. Existing rows and headers are discarded and recreated, so values
        /// they showed come back only through later ProcessUpdatedValues calls.
        /// </summary>
        private void ShowWindow()
        {
            try
            {
                m_WGSAmountCurrentValue = UInt32.Parse((m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>("WGSPage" + m_pagenumber + "Amount"))).ToString());
                m_WGSAmountCurrentValue &= (UInt32)0xFFFF;

                CleanStackPanel(m_cleanLabelsHolders);
                CleanStackPanel(m_cleanHolders);

                // One header per column is added even when that column stays hidden.
                IxroZoWGSALNMRClabel WGSLabelTemp0 = new IxroZoWGSALNMRClabel();
                IxroZoWGSALNMRClabel WGSLabelTemp1 = new IxroZoWGSALNMRClabel();
                IxroZoWGSALNMRClabel WGSLabelTemp2 = new IxroZoWGSALNMRClabel();
                IxroZoWGSALNMRClabel WGSLabelTemp3 = new IxroZoWGSALNMRClabel();

                m_WGS_RegisterLabel.Children.Add(WGSLabelTemp0);
                m_WGS_Register1Label.Children.Add(WGSLabelTemp1);
                m_WGS_Register2Label.Children.Add(WGSLabelTemp2);
                m_WGS_Register3Label.Children.Add(WGSLabelTemp3);

                 

                // All header panels start hidden, and the branch below shows only as many as the
                // count needs.
                m_WGS_RegisterGral.Visibility = m_WGS_RegisterLabel.Visibility = m_WGS_Register1Label.Visibility = m_WGS_Register2Label.Visibility = m_WGS_Register3Label.Visibility = Visibility.Hidden;

                m_WGSDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;

                if (m_WGSAmountCurrentValue <= 0 || m_WGSAmountCurrentValue > 0x6E)
                {
                    m_WGS_RegisterGral.Visibility = Visibility.Hidden;
                }
                else if (m_WGSAmountCurrentValue > 0 && m_WGSAmountCurrentValue <= 0x1E) // 0x1E = up to 30 entries 
                {
                    m_WGS_RegisterLabel.Visibility = Visibility.Visible;

                }
                else if (m_WGSAmountCurrentValue <= 0x3C) // 0x3C = up to 60 entries 
                {
                    m_WGS_RegisterLabel.Visibility = m_WGS_Register1Label.Visibility = Visibility.Visible;

                }
                else if (m_WGSAmountCurrentValue <= 0x5A) // 0x5A = up to 90 entries 
                {

                    m_WGS_RegisterLabel.Visibility = m_WGS_Register1Label.Visibility = m_WGS_Register2Label.Visibility = Visibility.Visible;

                }
                else // 0x6E = max 110 entries 
                {
                    m_WGS_RegisterLabel.Visibility = m_WGS_Register1Label.Visibility = m_WGS_Register2Label.Visibility = m_WGS_Register3Label.Visibility = Visibility.Visible;

                    m_WGSDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;


                }

                if (m_WGSAmountCurrentValue > 0 && m_WGSAmountCurrentValue <= 0x6E)
                {
                    // Rows are numbered from 1, and the device id adds the page offset. On page 2,
                    // row 5 binds WGSData115 and is labelled with the position abbreviation and 5.
                    for (int i = 1; i <= m_WGSAmountCurrentValue; i++)
                    {
                        IxroZoWGSALNMRCitem WGSLabelTemp = new IxroZoWGSALNMRCitem(m_DeviceValueSupplier,
                            Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>("WGSData" + (m_StartPage + i)),
                             m_Pos + " " + i, m_page, m_StartPage + i, m_companySettings);
                        WGSLabelTemp.DeviceValuesChanged += (sender, ea) => { this.DeviceValuesChanged(this, ea); };

                        // Row i goes to column (i - 1) / 30. For example, row 31 is the first row
                        // of the second column.
                        if (i <= 30)
                        {
                            m_WGS_Register.Children.Add(WGSLabelTemp);
                        }
                        else if (i <= 60)
                        {
                            m_WGS_Register1.Children.Add(WGSLabelTemp);
                        }
                        else if (i <= 90)
                        {
                            m_WGS_Register2.Children.Add(WGSLabelTemp);

                        }
                        else
                        {
                            m_WGS_Register3.Children.Add(WGSLabelTemp);

                        }
                    }
                    // The grid is shown only after every row has been added. If an exception
                    // occurs first, it is logged and the grid keeps whatever was built and stays
                    // hidden.
                    m_WGS_RegisterGral.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGS and func. ShowWindow()", ex.Message);
            }
        }

        /// <summary>
        /// A change in the row count rebuilds the grid.
        /// </summary>
        private void m_Register_Telegram_NumberOfComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                ShowWindow();
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGS and func. m_Register_Telegram_NumberOfComboBox_SelectionChanged_1()", ex.Message);
            }
        }

        /// <summary>
        /// Empties each given panel in list order. A failure is logged and stops the remaining
        /// panels from being cleared.
        /// </summary>
        private void CleanStackPanel(List<StackPanel> cleanHolders)
        {
            try
            {
                for (int i = 1; i <= cleanHolders.Count; i++)
                {
                    cleanHolders[i - 1].Children.RemoveRange(0, cleanHolders[i - 1].Children.Count);
                }

            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGS and func. CleanStackPanel()", ex.Message);
            }
        }

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Starting the event with an empty handler lets the forwarding lambdas raise it without a
        /// null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {
            // The helper updates the combo box and the product ID box, then each row updates its
            // own data field.
            m_ContainerHelper.ProcessUpdatedValues(values);

            for (int i = 1; i <= m_cleanHolders.Count; i++)
                {
                // The foreach casts each child to IUIDeviceValuesContainer, so a child of another
                // type would throw here.
                foreach (IUIDeviceValuesContainer temp in m_cleanHolders[i - 1].Children)
                {
                    temp.ProcessUpdatedValues(values);
                }
                }

        }

      
        #endregion
        #region IUICompanyLanguages Members
        
        /// <summary>
        /// Sets the setup header and the two label captions. The constructor calls it only for
        /// other OEM companies.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_WGSSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS");

                m_Register_Telegram_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Telegram_NumberOf");
                m_Register_ProductID_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Product_ID");

            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGS and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        

        private void Help_Click(object sender, RoutedEventArgs e)
        {

            // The hyperlink's Tag holds the help topic key.
            string help = ((Hyperlink)sender).Tag.ToString() + "";

            HelpFile.MyHelp.GetHelp(help);


        }
        #endregion

        private void Help_Click1(object sender, RoutedEventArgs e)
        {

            string help = ((Hyperlink)sender).Tag.ToString() + "";
            // When the flag is on, a second help argument is chosen by page, one for page 2 and
            // another for every other page.
            if (ConfigVersion.Is844011EnableParams)
            {

                string NewHelpPath = "1502031115";
                if (m_page == DeviceValueEnums.IxrozoWGSPage.WGSPage2)
                {
                    NewHelpPath = "1502031116";
                }
                HelpFile.MyHelp.GetHelp(help, NewHelpPath);
            }
            else
            {
                HelpFile.MyHelp.GetHelp(help);
            }

        }
    }
}

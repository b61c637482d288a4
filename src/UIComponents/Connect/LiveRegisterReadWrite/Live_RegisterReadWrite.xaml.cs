/*
 * Drives the register read/write panel. A combo box sets how many register rows appear, and each
 * row is an online or offline item control stacked in m_RegisterItems. The register state is kept
 * in RegisterAddressOnlineProperties rather than in this control: the offline slot array
 * LiveRegisterOff, the online map LiveRegisterOn, the row count, and the online and search flags.
 * The button handlers start, stop, clear, import, paste or name-search registers by editing that
 * shared state, then raise ActionOnlineRegisters with an OnlineAction telling listeners what
 * changed. Updated device values flow the other way through ProcessUpdatedValues into every row,
 * and online rows' DeviceValuesChanged events are re-raised with this control as sender.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite
{
    using Base;
    using Common.OnlineHandling;
    using Common.RegisterHandling;
    using DeviceDescriptionConnect;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Devices;
    using HelpFile;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using Common.Reflection;

    public partial class Live_RegisterReadWrite : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Forwards its DeviceValuesChanged to this control's event, which is wired up in the
        /// constructor.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper = null;
        private IDeviceValueSupplier m_DeviceValueSupplier = null;
        private CompanyNameOEM m_companySettings = null;
        /// <summary>
        /// Its keys are what GetLiveElements and GetElementsOnce return; the constructor replaces
        /// this empty map with RegisterAddressOnlineProperties.LiveRegisterOn.
        /// </summary>
        Dictionary<DeviceValueId, FreeRegType> LiveElements = new Dictionary<DeviceValueId, FreeRegType>();

        /// <summary>
        /// Both events start with an empty handler, so they can be raised directly even when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler<OnlineRegArgs> ActionOnlineRegisters = (sender, ea) => { };
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        /// <summary>
        /// Builds the panel from the shared register state. The combo box lists 0 to MaxNumberOfReg
        /// and preselects the stored row count, then one row control is created per stored row:
        /// online items when ISRegOnline is set, offline items otherwise.
        /// </summary>
        public Live_RegisterReadWrite(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {

            this.InitializeComponent();

            // Text is localised only for other OEMs; for Dorderex the XAML defaults stay in place.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                this.LocalLanguageResource_Initialized();
            }

            this.m_DeviceValueSupplier = deviceValueSupplier;
            m_companySettings = companySettings;
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The event is re-raised with this control as sender instead of the helper.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);


            LiveElements = RegisterAddressOnlineProperties.LiveRegisterOn;
            // The row count is locked while registers are online, and IsEnabled is set only here,
            // at construction.
            m_Register_NumberOfComboBox.IsEnabled = !RegisterAddressOnlineProperties.ISRegOnline;

            // The range is inclusive, so a maximum of 30 would give 31 entries, "0" to "30".
            PopulateWithRange(0, RegisterAddressOnlineProperties.MaxNumberOfReg);
            TryPreselect(RegisterAddressOnlineProperties.ReadWritenumberOfRegister);

            // A name search that is still in effect keeps the name column visible when the panel
            // is rebuilt.
            if (RegisterAddressOnlineProperties.IsResultSearch)
            {
                m_RegName.Visibility = Visibility.Visible;
            }

            // Rows are always rebuilt from scratch; a stored count of zero hides the register grid
            // and online status and creates no rows.
            m_RegisterItems.Children.Clear();
            if (RegisterAddressOnlineProperties.ReadWritenumberOfRegister == 0)
            {
                m_RegisterGral.Visibility = m_OnlineStatus.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (RegisterAddressOnlineProperties.ISRegOnline)
                {
                    m_RegNumeralSystem.Visibility = Visibility.Visible;
                    m_WarningFreeRegister.Visibility = Visibility.Visible;
                    m_RegisterListAction.Visibility = Visibility.Collapsed;

                    // Each online row gets its 0-based slot index, and its DeviceValuesChanged is
                    // forwarded through this control.
                    for (int i = 0; i < RegisterAddressOnlineProperties.ReadWritenumberOfRegister; i++)
                    {

                        var c = new Live_RegisterReadWriteItem(deviceValueSupplier, i, m_companySettings);
                        c.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

                        m_RegisterItems.Children.Add(c);
                    }
                }
                else
                {
                    // Offline rows have no DeviceValuesChanged forwarding and show the list
                    // actions instead of the online warning.
                    m_WarningFreeRegister.Visibility = m_RegNumeralSystem.Visibility = Visibility.Collapsed;
                    for (int i = 0; i < RegisterAddressOnlineProperties.ReadWritenumberOfRegister; i++)
                    {

                        var c = new Live_RegisterReadWriteItemOff(i, deviceValueSupplier, m_companySettings);

                        m_RegisterItems.Children.Add(c);
                    }
                }
            }
        }

        /// <summary>
        /// Hands the same value map to every row. Each child is cast to IUIDeviceValuesContainer by
        /// the foreach, so a child that does not implement it makes the loop throw.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            foreach (IUIDeviceValuesContainer item in m_RegisterItems.Children)
            {
                item.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// Refills the combo box with one item per count from min to max inclusive; any exception
        /// is written to the program log rather than rethrown.
        /// </summary>
        private void PopulateWithRange(int min, int max)
        {
            try
            {
                object selecteditem = null;

                if (m_Register_NumberOfComboBox.SelectedItem != null)
                {
                    selecteditem = ((ComboBoxItem)m_Register_NumberOfComboBox.SelectedItem).Tag;
                }

                m_Register_NumberOfComboBox.Items.Clear();

                for (int i = min; i <= max; i++)
                {
                    ComboBoxItem newitem = new ComboBoxItem();
                    newitem.Content = i.ToString();
                    // The Tag is stored as a boxed ushort because the selection handler unboxes it
                    // with a ushort cast, which would fail for a boxed int.
                    newitem.Tag = (ushort)i;
                    m_Register_NumberOfComboBox.Items.Add(newitem);
                }
            }
            catch(Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWrite and func. PopulateWithRange()", ex.Message);
            }


        }

        /// <summary>
        /// Selects the combo item whose Tag matches value, or clears the selection when none does.
        /// </summary>
        private void TryPreselect(object value)
        {
            string valueText = value.ToString();
            try
            {
                ComboBoxItem selecteditem = null;

                foreach (object item in m_Register_NumberOfComboBox.Items)
                {
                    var itemtyped = (ComboBoxItem)item;
                    // Comparison is done on the text form because value and the Tag may be
                    // different boxed numeric types; for example, a boxed int 3 and a boxed ushort
                    // 3 are not Equal, but both print "3".
                    if (valueText == itemtyped.Tag.ToString())
                    {
                        selecteditem = itemtyped;
                        break;
                    }
                }

                if (selecteditem == null)
                {
                    // No match leaves the combo box with no selection rather than keeping an old
                    // one.
                    m_Register_NumberOfComboBox.SelectedIndex = -1;
                }
                else
                {
                    m_Register_NumberOfComboBox.SelectedItem = selecteditem;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWrite and func. TryPreselect()", ex.Message);
            }

        }




        /// <summary>
        /// Applies a new row count by showing or hiding the grid, trimming or extending the row
        /// list, and then storing the new count as ReadWritenumberOfRegister.
        /// </summary>
        private void m_Register_NumberOfComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_Register_NumberOfComboBox.SelectedItem != null)
                {
                    ushort registerNumber = (ushort)((ComboBoxItem)m_Register_NumberOfComboBox.SelectedItem).Tag;
                    if (registerNumber == 0)
                    {
                        m_RegisterGral.Visibility = m_OnlineStatus.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        m_RegisterGral.Visibility = m_OnlineStatus.Visibility = Visibility.Visible;

                        if (!RegisterAddressOnlineProperties.ISRegOnline)
                        {
                            m_RegisterListAction.Visibility = Visibility.Visible;
                            m_WarningFreeRegister.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            m_RegisterListAction.Visibility = Visibility.Collapsed;
                            m_WarningFreeRegister.Visibility = Visibility.Visible;
                        }
                    }
                    //if register number decreases
                    if (registerNumber < RegisterAddressOnlineProperties.ReadWritenumberOfRegister)
                    {
                        for (int i = m_RegisterItems.Children.Count - 1; i >= registerNumber; i--)
                        {
                            m_RegisterItems.Children.RemoveAt(i);
                        }
                    }
                    else //if register number was increased
                    {
                        // Rows are appended from the old count up to the new one, always as
                        // offline items; going from 3 to 5 adds rows 3 and 4, and an equal count
                        // adds nothing.
                        for (int i = RegisterAddressOnlineProperties.ReadWritenumberOfRegister; i < (registerNumber); i++)
                        {
                            var c = new Live_RegisterReadWriteItemOff(i, m_DeviceValueSupplier, m_companySettings);
                            m_RegisterItems.Children.Add(c);
                        }
                    }
                    // Stored last, because both branches above compare against the previous count.
                    RegisterAddressOnlineProperties.ReadWritenumberOfRegister = registerNumber;
                }
            }
            catch(Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWrite and func. m_Register_NumberOfComboBox_SelectionChanged()", ex.Message);
            }

        }


        /// <summary>
        /// Starts live reading. Every filled slot within the row count is turned into a read/write
        /// device value description plus an entry in LiveRegisterOn, and one Add request carrying
        /// all of them is raised.
        /// </summary>
        private void m_AddAllRegBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<DeviceValueDescription> values = new List<DeviceValueDescription>();
                ushort regNum;

                for (int i = 0; i < RegisterAddressOnlineProperties.ReadWritenumberOfRegister; i++)
                {
                    // A slot counts only if it is not null and its StartReg text parses as a
                    // ushort, 0 to 65535.
                    if (RegisterAddressOnlineProperties.LiveRegisterOff[i] != null && ushort.TryParse(RegisterAddressOnlineProperties.LiveRegisterOff[i].StartReg.ToString(), out regNum))
                    {
                        // Ids follow the 1-based row position, so slot 0 maps to RegisterAddress1.
                        DeviceValueId deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("RegisterAddress{0}", i + 1));
                        int startRegister = int.Parse(RegisterAddressOnlineProperties.LiveRegisterOff[i].StartReg.ToString());
                        
                        var HalfOrFull = RegisterAddressOnlineProperties.LiveRegisterOff[i].RegDataType;
                        var DataType = OnlineDataFormatHandling.GetRegFromVirtualDataType(HalfOrFull);

                        DeviceValueDescription value = DeviceDescriptionConnect.DVDInit.Single(startRegister, deviceValueId, DataType, DeviceValueAllowedAccessDirection.ReadWrite);
                        
                        values.Add(value);
                        // Dictionary.Add throws if the id is already present; the catch then logs
                        // it, and no Add request is raised for that click.
                        RegisterAddressOnlineProperties.LiveRegisterOn.Add(deviceValueId, new FreeRegType(startRegister, HalfOrFull, true, ""));
                    }
                }



                // With no valid slot, the online flag stays unchanged and no event is raised.
                if (values.Count > 0)
                {
                    RegisterAddressOnlineProperties.ISRegOnline = true;
                    OnlineRegArgs oRegA = new OnlineRegArgs();
                    oRegA.ActionOnline = OnlineAction.Add;
                    oRegA.OnlineRegisterToAdd = values.ToArray();
                    this.ActionOnlineRegisters(this, oRegA);

                }
            }
            catch(Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWrite and func. m_AddAllRegBtn_Click()", ex.Message);
            }

        }

        /// <summary>
        /// Stops live reading for the same set of slots that starting would pick, rebuilding the
        /// ids from slot positions rather than reading them from LiveRegisterOn.
        /// </summary>
        private void m_RemoveAllRegBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<DeviceValueId> values = new List<DeviceValueId>();
                ushort regNum;
                for (int i = 0; i < RegisterAddressOnlineProperties.ReadWritenumberOfRegister; i++)
                {
                    if (RegisterAddressOnlineProperties.LiveRegisterOff[i] != null && ushort.TryParse(RegisterAddressOnlineProperties.LiveRegisterOff[i].StartReg.ToString(), out regNum))
                    {
                        DeviceValueId deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("RegisterAddress{0}", i + 1));
                        values.Add(deviceValueId);
                    }
                }

                if (values.Count > 0)
                {
                    RegisterAddressOnlineProperties.ISRegOnline = false;
                    // The online map is emptied only when at least one id is being removed.
                    RegisterAddressOnlineProperties.LiveRegisterOn.Clear();
                    OnlineRegArgs oRegA = new OnlineRegArgs();
                    oRegA.ActionOnline = OnlineAction.Remove;
                    oRegA.OnlineRegisterToRemove = values.ToArray();
                    ActionOnlineRegisters(this, oRegA);
                }
            }
            catch(Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWrite and func. m_RemoveAllRegBtn_Click()", ex.Message);
            }

        }

        /// <summary>
        /// Returns a snapshot array of the LiveElements keys in the dictionary's enumeration order.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> Ldvi = new List<DeviceValueId>();
            foreach (var item in LiveElements)
            {
                Ldvi.Add(item.Key);
            }

            return Ldvi.ToArray();
        }

        /// <summary>
        /// Built exactly like GetLiveElements, from the same map.
        /// </summary>
        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> Ldvi = new List<DeviceValueId>();
            foreach (var item in LiveElements)
            {
                Ldvi.Add(item.Key);
            }

            return Ldvi.ToArray();
        }




        /// <summary>
        /// The hyperlink's Tag text is used as the help topic key.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            var hlink = (Hyperlink)sender;
            var tag = hlink.Tag.ToString();


            MyHelp.GetHelp(tag);
        }
        /// <summary>
        /// Expects to be called when the LocalLanguageResource is Initialized
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // One try covers every assignment, so a failing lookup logs the error and leaves the
            // later labels at their XAML text.
            try
            {
                //Warning Free Register
                m_Message.Content = CompanyNameOEM.OEMLanguageString("Global_Warning_FreeRegister");

                // RegisterReadWriteSetUp
                m_RegisterReadWriteSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Registers_Read_Write_Setup");

                //Register Number of
                m_Register_NumberOf.Content = CompanyNameOEM.OEMLanguageString("Global_Register_NumberOf");

                // RegisterGral
                m_RegAddrlb.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address");
                m_DataFormatlb.Content = CompanyNameOEM.OEMLanguageString("Global_Data_Format");
                m_RegValue.Content = CompanyNameOEM.OEMLanguageString("Global_Value_Read_Write");

                //Online buttons start/stop
                m_AddAllRegBtn.Content = CompanyNameOEM.OEMLanguageString("Global_Online_Start");
                m_RemoveAllRegBtn.Content = CompanyNameOEM.OEMLanguageString("Global_Online_Stop");

                //m_RegisterListAction
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_RegisterList_Actions");

                // Btn_Clear_RegisterList
                m_Btn_Clear_RegisterList.Content = CompanyNameOEM.OEMLanguageString("Global_RegisterList_Clear");
                m_Btn_Clear_RegisterList.ToolTip = CompanyNameOEM.OEMLanguageString("Global_RegisterList_Clear_This");

                // Btn_ClipBoard_RegisterList
                m_Btn_ClipBoard_RegisterList.Content = CompanyNameOEM.OEMLanguageString("Global_Paste");
                m_Btn_ClipBoard_RegisterList.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Registerlist_Copy_Clipboard_From");

                // Btn_Export_RegisterList
                m_Btn_Export_RegisterList.Content = CompanyNameOEM.OEMLanguageString("Global_RegisterList_Export");
                m_Btn_Export_RegisterList.ToolTip = CompanyNameOEM.OEMLanguageString("Global_RegisterList_Text_Export");

                // Btn_Import_RegisterList
                m_Btn_Import_RegisterList.Content = CompanyNameOEM.OEMLanguageString("Global_RegisterList_Import");
                m_Btn_Import_RegisterList.ToolTip = CompanyNameOEM.OEMLanguageString("Global_RegisterList_Text_Import");

                // Btn_Search_All_RegisterList
                m_Btn_Search_All_RegisterList.Content = CompanyNameOEM.OEMLanguageString("Global_RegisterList_Search");
                m_Btn_Search_All_RegisterList.ToolTip = CompanyNameOEM.OEMLanguageString("Global_RegisterList_Search_This");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWrite and func. LocalLanguageResource_Initialized()", ex.Message);
            }

        }
        /// <summary>
        /// Resets all register state: the search flag, the online flag and map, and the offline
        /// slots. It then raises Clear so listeners can rebuild. There is no try/catch here.
        /// </summary>
        private void m_Btn_Clear_RegisterList_Click(object sender, RoutedEventArgs e)
        {

            RegisterAddressOnlineProperties.IsResultSearch = false;
            m_RegName.Visibility = Visibility.Collapsed;

            RegisterAddressOnlineProperties.ISRegOnline = false;
            RegisterAddressOnlineProperties.LiveRegisterOn.Clear();

            // The offline slots are replaced with a fresh array sized MaxNumberOfReg, not cleared
            // in place.
            RegisterAddressOnlineProperties.LiveRegisterOff = RegisterAddressOnlineProperties.ResetRegisterArrayOff(RegisterAddressOnlineProperties.MaxNumberOfReg);
            RegisterAddressOnlineProperties.LiveRegisterOn.Clear();

            OnlineRegArgs oRegA = new OnlineRegArgs();
            oRegA.ActionOnline = OnlineAction.Clear;
            this.ActionOnlineRegisters(this, oRegA);
        }

        private void m_Btn_Restore_RegisterList_Click(object sender, RoutedEventArgs e)
        {

        }

        private void m_Btn_Export_RegisterList_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The whole slot array is passed, including slots beyond the current row count.
                ExportRegisterList.SaveRegisterListCSV(RegisterAddressOnlineProperties.LiveRegisterOff);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in m_Btn_Export_RegisterList_Click and func. m_RemoveAllRegBtn_Click()", ex.Message);
            }

        }

        /// <summary>
        /// Loads a register list, caps the row count at MaxNumberOfReg and copies that many leading
        /// entries into fresh offline slots, then raises Import; the new data is read from the
        /// shared state, not from the event.
        /// </summary>
        private void m_Btn_Import_RegisterList_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RegisterAddressOnlineProperties.IsResultSearch = false;
                m_RegName.Visibility = Visibility.Collapsed;

                FreeRegType[] returnedList = ImportRegisterList.ReadRegisterList();

                // An empty list changes nothing except clearing the search flag above.
                if (returnedList.Count() > 0)
                {

                    // For example, with a maximum of 30, an import of 40 entries keeps the first
                    // 30 and an import of 12 keeps all 12.
                    if (returnedList.Count() <= RegisterAddressOnlineProperties.MaxNumberOfReg)
                    {
                        RegisterAddressOnlineProperties.ReadWritenumberOfRegister = ushort.Parse(returnedList.Count().ToString());
                    }
                    else
                    {
                        RegisterAddressOnlineProperties.ReadWritenumberOfRegister = RegisterAddressOnlineProperties.MaxNumberOfReg;
                    }

                    RegisterAddressOnlineProperties.LiveRegisterOff = RegisterAddressOnlineProperties.ResetRegisterArrayOff(RegisterAddressOnlineProperties.MaxNumberOfReg);

                    // Array.Copy copies only the first ReadWritenumberOfRegister entries, so the
                    // remaining slots keep their reset content.
                    Array.Copy(returnedList, RegisterAddressOnlineProperties.LiveRegisterOff, RegisterAddressOnlineProperties.ReadWritenumberOfRegister);

                    OnlineRegArgs oRegA = new OnlineRegArgs();
                    oRegA.ActionOnline = OnlineAction.Import;
                    this.ActionOnlineRegisters(this, oRegA);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in m_Btn_Import_RegisterList_Click and func. m_RemoveAllRegBtn_Click()", ex.Message);
            }

        }

        /// <summary>
        /// Fills each offline slot's RegDataName from the device description: names of all defined
        /// values starting at that register, "Missing" or "Not Found". It then raises Search. It
        /// has no try/catch.
        /// </summary>
        private void m_Btn_Search_All_RegisterList_Click(object sender, RoutedEventArgs e)
        {

            DeviceValueDescription[] DefinedRegisters = GetDeviceDescrptionFWFunction.ReturnFunctionData(FWAndFunctionData.Data_All);

            Dictionary<DeviceValueId, string> DefinedRegisterName = GetRegInfo.AllRegisterName;


            Dictionary<DeviceValueId, int> Concat64 = new Dictionary<DeviceValueId, int>();

            RegisterAddressOnlineProperties.IsResultSearch = true;
            m_RegName.Visibility = Visibility.Visible;

            // Every slot in the array is visited, not only those within the row count, and each
            // one's name is reset first.
            foreach (var item in RegisterAddressOnlineProperties.LiveRegisterOff)
            {
                item.RegDataName = "";


                ushort registerNum;
                if (ushort.TryParse(item.StartReg.ToString(), out registerNum))
                {
                    // Slots whose StartReg does not parse as a ushort keep an empty name.
                    if (DefinedRegisters.Where(x => x.StartRegister == item.StartReg).Any())
                    {
                        var searchindevice = DefinedRegisters.Where(x => x.StartRegister == item.StartReg).ToArray();
                        for (int i = 0; i < searchindevice.Count(); i++)
                        {


                            // Names are joined with "/", so two values named A and B give "A/B". A
                            // value without a name sets "Missing", replacing any text collected so
                            // far, and a later name is then appended to it, giving "Missing/B".
                            if (DefinedRegisterName.ContainsKey(searchindevice[i].Id))
                            {
                                if (String.IsNullOrEmpty(item.RegDataName))
                                {
                                    item.RegDataName = DefinedRegisterName[searchindevice[i].Id];
                                }
                                else
                                {
                                    item.RegDataName = item.RegDataName + "/" + DefinedRegisterName[searchindevice[i].Id];
                                }
                            }
                            else
                            {
                                item.RegDataName = "Missing";

                            }
                        }
                        
                        // The data type shown is taken from the first matching description only.
                        item.RegDataType = OnlineDataFormatHandling.GetVirtualFromRegDataType(searchindevice[0].DataType);
                    }
                    else
                    {
                        item.RegDataName = "Not Found";
                    }
                }
            }

            OnlineRegArgs oRegA = new OnlineRegArgs();
            oRegA.ActionOnline = OnlineAction.Search;
            this.ActionOnlineRegisters(this, oRegA);
        }

        /// <summary>
        /// Works like the import handler, but reads the list from clipboard text and uses a fixed
        /// cap of 30 rows and a 30-slot array.
        /// </summary>
        private void m_Btn_ClipBoard_RegisterList_Click(object sender, RoutedEventArgs e)
        {
            try

            {
                
                RegisterAddressOnlineProperties.IsResultSearch = false;
                m_RegName.Visibility = Visibility.Collapsed;

                string Range = Clipboard.GetText();

                FreeRegType[] AddedRegister = ImportRegisterList.PasteRegisterList(Range);

                // There is no empty check here, so an empty paste sets the count to 0, resets the
                // slots and still raises Import.
                if (AddedRegister.Count() <= 30)
                {
                    RegisterAddressOnlineProperties.ReadWritenumberOfRegister = ushort.Parse(AddedRegister.Count().ToString());
                }
                else
                {
                    RegisterAddressOnlineProperties.ReadWritenumberOfRegister = 30;
                }

                // The 30-slot array matches the cap above, so the copy below always fits.
                RegisterAddressOnlineProperties.LiveRegisterOff = RegisterAddressOnlineProperties.ResetRegisterArrayOff(30);

                Array.Copy(AddedRegister, RegisterAddressOnlineProperties.LiveRegisterOff, RegisterAddressOnlineProperties.ReadWritenumberOfRegister);

                OnlineRegArgs oRegA = new OnlineRegArgs();
                oRegA.ActionOnline = OnlineAction.Import;
                this.ActionOnlineRegisters(this, oRegA);
                
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in m_Btn_Import_RegisterList_Click and func. m_RemoveAllRegBtn_Click()", ex.Message);
            }
        }






    }
}

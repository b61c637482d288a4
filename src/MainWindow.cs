/*
 * Saves the working device configuration to a saved-content store and loads one back, and also
 * handles a few startup and toolbar actions of the main window. Saving and loading each stop the
 * background worker first, then go through the ConnectConfiguration manager from
 * SavedContentManagerFactory, with m_VirtualDevice as the in-memory model that is serialized to
 * XML or filled from it. After a load, the window flags (ConfigWasLoaded, OpenFileConfigWasLoaded,
 * HasStateMashine, HasIxrozoTemplate) and ConfigVersion's saved and changed flags are updated and
 * the tree is rebuilt, and follow-up checks may reset Ixrozo register values or offer to correct
 * the baud rate. The CurrentSavedContentItem property ties the selected saved item to the status
 * text block, so assigning it, even with null, updates the label and tooltip. Connection state is
 * read through the INetworkConnectable view of the virtual device.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Diagnostics;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using System.Windows.Media.Animation;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.SavedContent;
using System.Windows.Controls;
using System.Xml.Linq;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Restrictions;
using Dorderex.InstrumentLink.FirmwareFlash;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using System.Windows.Threading;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.Common.UserDirectories;
using InstrumentLink;
using DeviceValueEnumsAqT = Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;

namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Asks the user where to save and persists m_VirtualDevice as XML, together with its
        /// state-machine and Ixrozo flags. On success it may also store the Ixrozo strings, then
        /// marks the configuration saved and reloads the page. Exceptions are logged and not
        /// rethrown, so callers get no signal of failure.
        /// </summary>
        private void SaveCurrentConfig()
        {
            // The background worker is stopped before any device value is read or serialized, and
            // this method does not restart it.
            StopBGWorker();
            try
            {
                // Without a loaded configuration nothing is saved and no dialog appears.
                if (ConfigWasLoaded)
                {
                    bool containStateMachine, containIxrozoTemplate;
                    bool modified = false;
                    string description = "";
                    string fullFilePath = "";
                    string documentId = "";
                    string attachedDocumentFolder = "";
                    bool attachmentChanged = false;

                    // With no saved item, the flags come from the window state and the current
                    // Ixrozo mode. With a saved item, its stored flags are OR-ed with the
                    // current state, so a flag set earlier is never cleared on a later save.
                    if (CurrentSavedContentItem == null)
                    {
                        containStateMachine = HasStateMashine || StateMachineList.IsStateMachinesInUse();
                        // HasIxrozoTemplate is reset only on this path. containIxrozoTemplate
                        // still follows the current OEM Ixrozo mode.
                        HasIxrozoTemplate = false;
                        containIxrozoTemplate = CompanyNameOEM.OEMIxrozoModeIsActive;
                    }
                    else
                    {
                        containStateMachine = CurrentSavedContentItem.ContainsStateMachine || StateMachineList.IsStateMachinesInUse();
                        containIxrozoTemplate = CurrentSavedContentItem.ContainsIxrozoTemplate || CompanyNameOEM.OEMIxrozoModeIsActive;
                        documentId = CurrentSavedContentItem.AttachedDocumentID;
                    }

                    if (ConfigVersion.Is844015EnableParams) { modified = true; }

                    // The MCC refresh needs both the Ixrozo flag and the device condition below.
                    // For example, if the stored item carries the Ixrozo flag but a Connect device
                    // is used with OEM Ixrozo mode off, nothing is refreshed.
                    if (containIxrozoTemplate) 
                    {
                        if ((CompanyNameOEM.OEMIxrozoModeIsActive && ConfigVersion.DeviceTypeConnected == DeviceType.Connect) 
                            || ((ConfigVersion.DeviceTypeConnected == DeviceType.nConnect) && ConfigVersion.Is844214EnableParams)) 
                        {
                            // The MCC list is refreshed from the device and its last ID position
                            // is set, then IxrozoMCCAllDeviceValues runs on the device. All of
                            // this happens before the device is serialized below.
                            IxrozoMCCList.MCCListRefresh(m_VirtualDevice);
                            IxrozoMCCList.SetConnectLastIDPos(m_VirtualDevice);
                            m_VirtualDevice.IxrozoMCCAllDeviceValues();
                        }
                    }

                    // The dialog receives the current item, which is null for a configuration that
                    // has never been saved.
                    var dlg = new SaveConfigurationStd(CurrentSavedContentItem);

                    dlg.Owner = this;
                    dlg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                    // ShowDialog blocks until the dialog closes. Only a true result goes on, so a
                    // cancel leaves the current item and the saved flags unchanged.
                    bool? result = dlg.ShowDialog();

                    if (result.HasValue && result.Value)
                    {
                        // Path, description and attachment folder are taken only for
                        // SaveResult.Save. For any other result the strings stay empty and the
                        // save below still runs with them.
                        if (dlg.svRsult == SaveResult.Save)
                        {
                            fullFilePath = dlg.FullFileNameChg;
                            description = dlg.DescriptionChg;
                            attachedDocumentFolder = dlg.NewFolderAttachedDoc;
                            // A null folder leaves AttachDocDirectory as it was. Otherwise the
                            // directory is rebuilt under ConnectLinkDirectory, so a folder "Doc1"
                            // gives ConnectLinkDirectory\Doc1.
                            if (attachedDocumentFolder != null)
                            {
                                UserVariable.AttachDocDirectory = System.IO.Path.Combine(UserVariable.ConnectLinkDirectory, attachedDocumentFolder);
                            }
                        }
                        // State-machine values are gathered into the device before
                        // ToPersistanceXml is called with the same flag.
                        if (containStateMachine)
                        {
                            m_VirtualDevice.StateMachineAllDeviceValues(HasStateMashine);
                        }
                        // fullFilePath goes to the XML builder as well as to PersistData, so an
                        // empty path from a non-Save result reaches both.
                        XElement x = m_VirtualDevice.ToPersistanceXml(containStateMachine, containIxrozoTemplate, fullFilePath);

                        var manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
                        var result1 = manager.PersistData(fullFilePath, description, x, containStateMachine, containIxrozoTemplate, attachedDocumentFolder); 
                        // The result is assigned before the null check. A failed save therefore
                        // sets CurrentSavedContentItem to null, and its setter switches the status
                        // text to the placeholder and removes the tooltip.
                        CurrentSavedContentItem = result1;

                        // A null result counts as a failed save: any ResultSaveFailed window is
                        // closed, a localized error box is shown, and IsConfigSaved and
                        // IsConfigChanged keep their earlier values.
                        if (result1 == null)
                        {
                            if (ResultSaveFailed != null) { ResultSaveFailed.Close(); }
                            MessageBox.Show(CompanyNameOEM.OEMLanguageString("Global_Error_File_Save"),
                                CompanyNameOEM.OEMLanguageString("Global_Error_Message"));
                        }
                        else
                        {
                            UserVariable.isNewConfigSaved = true;
                            if (CompanyNameOEM.OEMIxrozoModeIsActive)
                            {
                                // SRO is read as an object and parsed through its string form. A
                                // missing value, or one that does not parse as 0 to 65535, skips
                                // the strings save.
                                object valueSRO = m_VirtualDevice.GetCurrentValue(DeviceValueId.SRO);
                                ushort valueSROX;
                                if (valueSRO != null && ushort.TryParse(valueSRO.ToString(), out valueSROX))
                                {
                                    // Ixrozo template strings are stored alongside the
                                    // configuration only when SRO equals 7. The same SRO value
                                    // controls the custom register check when a configuration is
                                    // opened.
                                    if (valueSROX == 7)
                                    {
                                        XElement RSAQV = m_VirtualDevice.ToPersistanceAQVStringsXml();
                                        // The (ushort) cast on the object is an unboxing cast, so
                                        // the value must be a boxed ushort. Any other boxed type
                                        // throws InvalidCastException, which ends in the catch
                                        // below.
                                        object LanguageTemplateID = m_VirtualDevice.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                                        if (LanguageTemplateID != null)
                                        {
                                            DeviceValueEnumsAqT.LanguagesAQV LanguageID =
                                            (DeviceValueEnumsAqT.LanguagesAQV)((ushort)LanguageTemplateID);
                                            // SaveIxrozoStrings is built from the configuration
                                            // path and the language and supplies AQVFileName. The
                                            // strings XML is persisted under that name together
                                            // with the configuration path.
                                            SaveIxrozoStrings saveAQV = new SaveIxrozoStrings(fullFilePath, LanguageID);
                                            manager.PersistDataAQVStrings(saveAQV.AQVFileName, fullFilePath, RSAQV);
                                        }
                                    }
                                }
                            }
                            // CurrentSavedContentItem is non-null here because this is the success
                            // branch, so its title can be forced into FileNameTemplate.
                            m_VirtualDevice.IsDefaultForced(DeviceValueId.FileNameTemplate, CurrentSavedContentItem.Title, true);
                            // The saved and changed flags are updated only after persistence
                            // succeeded. ReloadPage then runs with them already in place.
                            ConfigVersion.IsConfigSaved = true;
                            ConfigVersion.IsConfigChanged = false;
                            ReloadPage();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The same handler covers failures in the dialog, serialization and persistence.
                // Work done before the failure, such as the MCC refresh, is not undone.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. SaveCurrentConfig()", exc.Message);
                if (ResultSaveFailed != null) { ResultSaveFailed.Close(); }
            }
        }

        /// <summary>
        /// Backed by m_CurrentSavedContentItem, and the setter also rewrites the status text block.
        /// Code that sets the field directly, rather than this property, leaves the label as it
        /// was.
        /// </summary>
        private SavedContentItemInfo CurrentSavedContentItem
        {
            get { return m_CurrentSavedContentItem; }
            set
            {
                m_CurrentSavedContentItem = value;

                if (m_CurrentSavedContentItem != null)
                {
                    // The label shows the title, the localized current-firmware text, then
                    // firmware and revision joined by a hyphen. With firmware 12 and revision 3 it
                    // ends in ": 12-3". The values are those in ConfigVersion at the moment of
                    // assignment.
                    m_SavedContentInfoTextBlock.Text = value.Title + " " + CompanyNameOEM.OEMLanguageString("Global_Firmware_Current") + ": " + ConfigVersion.ConfigFirmware.ToString() + "-" + ConfigVersion.ConfigFirmwareRev.ToString();
                    var stack = new StackPanel();
                    // FindResource throws if OEMBrush is not found along the resource lookup
                    // chain, so that brush must be defined wherever this window gets its
                    // resources.
                    stack.Children.Add(new TextBlock { Text = value.Title, Margin = new Thickness(3), Foreground = (System.Windows.Media.Brush)FindResource("OEMBrush") });
                    stack.Children.Add(new TextBlock { Text = value.Description, MaxWidth = 200, TextWrapping = TextWrapping.WrapWithOverflow, Margin = new Thickness(5) });
                    m_SavedContentInfoTextBlock.ToolTip = stack;
                }
                else
                {
                    // With no item, the label falls back to the localized three-dots text and the
                    // tooltip is removed.
                    m_SavedContentInfoTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_Dots_Three");
                    m_SavedContentInfoTextBlock.ToolTip = null;
                }
            }
        }

        /// <summary>
        /// Click handler that ignores its arguments and runs the same task the startup selection
        /// uses.
        /// </summary>
        void m_OpenConfig(object sender, RoutedEventArgs e)
        {
            m_OpenConfigTask();
        }

        /// <summary>
        /// Loads a configuration chosen in OpenConfiguration into m_VirtualDevice. It goes on only
        /// when the dialog returns true with a selection and the device types are compatible. After
        /// loading it sets the window flags, applies restrictions, starts state machines and Ixrozo
        /// lists, then runs the Ixrozo register check and the baud rate check.
        /// </summary>
        void m_OpenConfigTask()
        {
            // The wait cursor is created here but started only once loading begins. It is stopped
            // in the compatible branch or in the catch.
            var waitCursor = new Common.WaitCursor();
            try
            {
                StopBGWorker();

                var manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
                var dlg = new OpenConfiguration(m_VirtualDevice, manager, true, ConfigWasLoaded);
                dlg.Owner = this;
                dlg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                bool? result = dlg.ShowDialog();

                // Starts as true, so with no connected device the load proceeds. Only a connected
                // device of a different type sets it to false.
                bool IsDevTypeCompatible = true;

                if (result.HasValue && result.Value && dlg.SelectedContentItem != null)
                {
                    string fileDeviceTypeName;
                    var documentId = dlg.SelectedContentItem.AttachedDocumentID;
                    // The attachment directory changes as soon as an item is selected, before the
                    // type check, so it changes even when the load is later refused.
                    if (documentId != null)
                    {
                        UserVariable.AttachDocDirectory = System.IO.Path.Combine(UserVariable.ConnectLinkDirectory, documentId);
                    }

                    // When a configuration is already loaded, the tree is rebuilt at the overview
                    // node before the new one is read, and rebuilt again after loading.
                    if (ConfigWasLoaded)
                    {
                        ReBuildTreeView(TreeNodeIdentifier.DeviceOverView);
                    }

                    // Only the firmware info is read here. The full data is loaded after the type
                    // check passes.
                    var firmwareInfo = manager.LoadFirmwareInfo(dlg.SelectedContentItem, true);

                    // The file's device type name is kept for the incompatibility message.
                    fileDeviceTypeName = ConfigVersion.OneDeviceTypeName(firmwareInfo.FirmwareID);

                    // Offline, the connected type is overwritten with the configuration's type, so
                    // the check cannot fail. When connected, differing types block the load.
                    if (!m_EnsureIsConnected())
                    {
                        ConfigVersion.DeviceTypeConnected = ConfigVersion.DeviceTypeConfiguration;
                    }
                    else
                    {
                        if (ConfigVersion.DeviceTypeConnected != ConfigVersion.DeviceTypeConfiguration) { IsDevTypeCompatible = false; }
                    }

                    if (IsDevTypeCompatible)
                    {
                        // The cursor starts only after the type check, so a refused load never
                        // shows it.
                        waitCursor.Start();
                        var data = manager.LoadData(dlg.SelectedContentItem);

                        //überschreibt aktuelle firmware wenn geladen.
                        if (firmwareInfo != null && data != null)
                        {
                            // If either the firmware info or the data is null, nothing is loaded
                            // and the flags stay unchanged. Otherwise, in this order: the
                            // interface and register plan are set up from the file's firmware, the
                            // tree and main panel are emptied, then the XML is applied with the
                            // item's state-machine flag.
                            SetupInterfaceAndRegisterPlan(firmwareInfo, null);
                            m_NavigationTreeView.Items.Clear();
                            m_MainComponentsHolder.Children.Clear();
                            m_VirtualDevice.FromPersistanceXml(data, dlg.SelectedContentItem.ContainsStateMachine);

                            // The window flags copy the item's stored flags, so a later save of
                            // this item starts from them.
                            CanShowWindow = true;
                            HasStateMashine = dlg.SelectedContentItem.ContainsStateMachine;
                            HasIxrozoTemplate = dlg.SelectedContentItem.ContainsIxrozoTemplate;

                            ReBuildTreeView(TreeNodeIdentifier.DeviceOverView);

                            // Assigning through the property updates the status label with the
                            // title and the firmware now in ConfigVersion.
                            CurrentSavedContentItem = dlg.SelectedContentItem;
                            // All three loaded flags are set together, and
                            // ConfigWasLoadedfromDevice is cleared below, so the configuration
                            // counts as loaded from a file.
                            newConfigWasLoaded = true;
                            ConfigWasLoaded = true;
                            OpenFileConfigWasLoaded = true;

                            #region Restrictions
                            // prüfung auf restriction ids
                            if (CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex)
                            {
                                // Users with AllPermissions skip the restriction pass.
                                if (companySettings.OEMUserRights != UserRights.AllPermissions)
                                {
                                    foreach (RestrictedValues device in RestrictedRegistersIds.ListRestrictedValues())
                                    {
                                        // The instance is not stored. Any effect comes from
                                        // constructing it with the device and the restricted
                                        // entry.
                                        RestrictionIDStatus restrictionStatus = new RestrictionIDStatus(m_VirtualDevice, device);
                                    }
                                }
                            }
                            #endregion
                            ConfigWasLoadedfromDevice = false;
                            // ConfigWasLoaded is true at this point, so the button follows the
                            // connection state.
                            Button_SyncPCToDeviceButton.IsEnabled = m_EnsureIsConnected() && ConfigWasLoaded;
                            m_VirtualDevice.IsDefaultForced(DeviceValueId.FileNameTemplate, CurrentSavedContentItem.Title, true);
                            // Convert.ToUInt16(true) is 1, so IsRestartNeeded is forced to 1 after
                            // every file load.
                            m_VirtualDevice.IsDefaultForced(DeviceValueId.IsRestartNeeded, Convert.ToUInt16(true), true);

                            // State machines start from the flag just copied from the item.
                            m_VirtualDevice.initialStateMachine(HasStateMashine);

                            // Language templates and the MCC list are built only for a Connect
                            // device in OEM Ixrozo mode, or for an nConnect device with the
                            // 844214 parameters.
                            if (((CompanyNameOEM.OEMIxrozoModeIsActive) && (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)) 
                                || ((ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)  && ConfigVersion.Is844214EnableParams))
                            {
                                // The InitializeLanguageTemplates instance is not kept. After it
                                // is built with the device, the MCC list is built from the loaded
                                // configuration.
                                InitializeLanguageTemplates aqvLang = new InitializeLanguageTemplates(m_VirtualDevice);
                                IxrozoMCCList.InitializeListFromConfiguration(m_VirtualDevice);
                            }
                            #region Ixrozo Custom Register List and Client Info
                            // Acts only when SRO parses to 7 and both NoStatusTLG and
                            // CustomizedRegisterlisteYesNo parse, and resets both to 0 if either
                            // is non-zero. For example, SRO 7 with NoStatusTLG 2 and flag 0 resets
                            // both and shows the warning. Both at 0, or a value that fails to
                            // parse, changes nothing.
                            var value = m_VirtualDevice.GetCurrentValue(DeviceValueId.SRO);
                            ushort ValueSRO = 0;
                            ushort ValueNumberTLG = 0;
                            ushort ValueUsingCustReg = 0;
                            if (value != null)
                            {
                                if (ushort.TryParse(value.ToString(), out ValueSRO))
                                {
                                    if (ValueSRO == 7)
                                    {
                                        var valueNumberTLG = m_VirtualDevice.GetCurrentValue(DeviceValueId.NoStatusTLG);
                                        var valueUsingCustReg = m_VirtualDevice.GetCurrentValue(DeviceValueId.CustomizedRegisterlisteYesNo);
                                        if (valueNumberTLG != null && ushort.TryParse(valueNumberTLG.ToString(), out ValueNumberTLG))
                                        {
                                            if ((valueUsingCustReg != null && ushort.TryParse(valueUsingCustReg.ToString(), out ValueUsingCustReg) && (ValueNumberTLG != 0 || ValueUsingCustReg != 0)))
                                            {
                                                // RebuildTree is turned off before the two forced
                                                // writes, and this method does not turn it back on.
                                                m_VirtualDevice.RebuildTree = false;
                                                m_VirtualDevice.IsDefaultForced(DeviceValueId.NoStatusTLG, (ushort)0, true);
                                                m_VirtualDevice.IsDefaultForced(DeviceValueId.CustomizedRegisterlisteYesNo, (ushort)0, true);
                                                // The thread's UI culture is set from App.UICulture
                                                // before the text is built, so lookups that depend
                                                // on the thread's UI culture use the application's
                                                // culture.
                                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(App.UICulture);
                                                string ixrozoWrongMessage = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_1") + "\n"
                                                + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_Config") + "\n"
                                                + CompanyNameOEM.OEMLanguageString("SRO_NumberStatusTelegram") + " " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_2")
                                                + "\n" + CompanyNameOEM.OEMLanguageString("SRO_UseCustomRegister") + " " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_3");
                                                // The warning is stored in
                                                // checkForNewUpdatesAreStartedWindow, replacing
                                                // whatever window that field referenced.
                                                checkForNewUpdatesAreStartedWindow = new MessageBoxSimpleWindow(ixrozoWrongMessage, CompanyNameOEM.OEMProductName, 10);
                                                checkForNewUpdatesAreStartedWindow.Focus();
                                                checkForNewUpdatesAreStartedWindow.Topmost = true;
                                                checkForNewUpdatesAreStartedWindow.BringIntoView();
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Baud Rate Min / Max
                            // The baud rate check needs a connected device, is844017ConnData set,
                            // and the USB communication scheme.
                            INetworkConnectable networkDevice = this.m_VirtualDevice;
                            if (networkDevice != null && networkDevice.IsConnectedToNetwork && (ConfigVersion.is844017ConnData))
                            {
                                if (networkDevice.CommunicationType == CommunicationScheme.DorderexUsb)
                                {
                                    ushort BaudRateActValue = 6;
                                    var BaudRateAct = m_VirtualDevice.GetCurrentValue(DeviceValueId.BaudRate);
                                    // With a connected range of 3 to 8, a stored value of 10 (or
                                    // 1) shows the prompt. Yes forces BaudRateMinConnected, that
                                    // is 3, and No keeps 10. A value inside the range, or one that
                                    // does not parse, shows nothing.
                                    if (BaudRateAct != null && ushort.TryParse(BaudRateAct.ToString(), out BaudRateActValue))
                                    {
                                        if (BaudRateActValue < ConfigVersion.BaudRateMinConnected || BaudRateActValue > ConfigVersion.BaudRateMaxConnected)
                                        {
                                            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(App.UICulture);
                                            // The stored value and both bounds are cast to the
                                            // BaudRate enum and shown through EnumResolver as
                                            // their UI texts, not raw numbers.
                                            string baudRateMessage = CompanyNameOEM.OEMLanguageString("Global_Baudrate_ExtCom_Modem") 
                                                + " " + EnumResolver.GetUIText((BaudRate)BaudRateActValue) + " " + CompanyNameOEM.OEMLanguageString("Global_BaudRate") 
                                                + CompanyNameOEM.OEMLanguageString("Global_Baudrate_Wrong_Message_1") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Baudrate_Wrong_Message_2") 
                                                + " " + (EnumResolver.GetUIText((BaudRate)ConfigVersion.BaudRateMinConnected)) + "-" + (EnumResolver.GetUIText((BaudRate)ConfigVersion.BaudRateMaxConnected)) + "\n" 
                                                + CompanyNameOEM.OEMLanguageString("Global_Baudrate_Wrong_Message_3");
                                            var wind = new MessageBoxYesNoRestartCheckBox(baudRateMessage, false);
                                            wind.Focus();
                                            wind.Topmost = true;
                                            wind.BringIntoView();
                                            wind.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                                            // ShowDialog blocks until the user answers, and the
                                            // answer is read from wind.Result, not from
                                            // ShowDialog's return value.
                                            wind.ShowDialog();
                                            if (wind.Result == YesNo.Yes)
                                            {
                                                m_VirtualDevice.IsDefaultForced(DeviceValueId.BaudRate, ConfigVersion.BaudRateMinConnected, true);
                                            }
                                        }
                                    }

                                }
                            }
                            #endregion

                            // These flags are set after the Ixrozo and baud rate checks, so they
                            // override whatever the forced writes above did to them.
                            ConfigVersion.IsConfigSaved = true;
                            ConfigVersion.IsConfigChanged = false;
                        }
                        // Stopped in the compatible branch whether or not data was loaded.
                        waitCursor.Stop();
                    }
                    else
                    {
                        #region Message: Incompatible Device Type
                        // Any earlier incompatibility message is closed first, so the field
                        // references at most one.
                        if (ResultIncompatibleDevType != null)
                        { ResultIncompatibleDevType.Close(); ResultIncompatibleDevType = null; }

                        // The text names the file's device type and the kind of Connect derived
                        // from ConfigFirmwareConn.
                        ResultIncompatibleDevType = new MessageBoxSimpleWindow(fileDeviceTypeName + " "
                            + CompanyNameOEM.OEMLanguageString("Global_Error_Configuration_DeviceType_Incompatible") + " "
                            + (FirmwareFlash.GetFirmwareType.GetKindOfConnect((int)ConfigVersion.ConfigFirmwareConn)),
                            CompanyNameOEM.OEMProductName, MessageShowProperties.DelayTimeInSeconds);
                        ResultIncompatibleDevType.Focus();
                        ResultIncompatibleDevType.Topmost = true;
                        ResultIncompatibleDevType.BringIntoView();
                        #endregion
                    }
                }
            }
            #region catch
            catch (Exception exc)
            {
                // Logged and swallowed at whatever point the load had reached. The incompatibility
                // message is closed and the cursor stopped.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. SaveCurrentConfig()", exc.Message);
                if (ResultIncompatibleDevType != null)
                { ResultIncompatibleDevType.Close(); ResultIncompatibleDevType = null; }
                waitCursor.Stop();
            }
            #endregion
        }
        /// <summary>
        /// Reloads the current saved item from storage, but only when its firmware ID differs from
        /// ConfigVersion.ConfigFirmware. It runs no device type check and no baud rate check,
        /// unlike m_OpenConfigTask. It ends by enabling the sync button and rebuilding the tree
        /// when a configuration is loaded, or by disabling the button and clearing the tree.
        /// </summary>
        void m_OpenCurrentConfig()
        {
            var waitCursor = new Common.WaitCursor();
            try
            {
                StopBGWorker();

                var manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);


                // With no current item, loading is skipped and only the final button and tree
                // update runs.
                if (CurrentSavedContentItem != null)
                {
                    var firmwareInfo = manager.LoadFirmwareInfo(m_CurrentSavedContentItem, true);
                    // Enabled as soon as an item exists, before any reload. On success it is
                    // recomputed, and at the end it is set again.
                    Button_SyncPCToDeviceButton.IsEnabled = true;
                    // If the item's firmware ID is 12 and ConfigFirmware is 12, nothing is
                    // reloaded. With ConfigFirmware 15 the item is reloaded. A null firmware info
                    // also skips the reload.
                    if (firmwareInfo != null && firmwareInfo.FirmwareID != (long)ConfigVersion.ConfigFirmware)
                    {
                        if (ConfigWasLoaded)
                        {
                            ReBuildTreeView(TreeNodeIdentifier.DeviceOverView);
                        }


                        // Offline, the connected type takes the configuration's type. When
                        // connected, it is left as it is and no mismatch check follows.
                        if (!m_EnsureIsConnected())
                        {
                            ConfigVersion.DeviceTypeConnected = ConfigVersion.DeviceTypeConfiguration;
                        }
                        waitCursor.Start();

                        var data = manager.LoadData(m_CurrentSavedContentItem);

                        //überschreibt aktuelle firmware wenn geladen.
                        if (data != null)
                        {
                            // Same sequence as in m_OpenConfigTask: set up from the firmware info,
                            // clear the tree and panel, then apply the XML.
                            SetupInterfaceAndRegisterPlan(firmwareInfo, null);
                            m_NavigationTreeView.Items.Clear();
                            m_MainComponentsHolder.Children.Clear();
                            m_VirtualDevice.FromPersistanceXml(data, m_CurrentSavedContentItem.ContainsStateMachine);
                            CanShowWindow = true;
                            // CurrentSavedContentItem is not reassigned on this path, so the
                            // status label is not refreshed.
                            HasStateMashine = m_CurrentSavedContentItem.ContainsStateMachine;
                            HasIxrozoTemplate = m_CurrentSavedContentItem.ContainsIxrozoTemplate;

                            newConfigWasLoaded = true;
                            ConfigWasLoaded = true;
                            OpenFileConfigWasLoaded = true;


                            #region restrictions
                            // prüfung auf restriction ids
                            if (CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex)
                            {
                                if (companySettings.OEMUserRights != UserRights.AllPermissions)
                                {
                                    foreach (RestrictedValues device in RestrictedRegistersIds.ListRestrictedValues())
                                    {
                                        RestrictionIDStatus restrictionStatus = new RestrictionIDStatus(m_VirtualDevice, device);
                                    }
                                }
                            }
                            #endregion
                            ConfigWasLoadedfromDevice = false;
                            Button_SyncPCToDeviceButton.IsEnabled = m_EnsureIsConnected() && ConfigWasLoaded;
                            m_VirtualDevice.IsDefaultForced(DeviceValueId.FileNameTemplate, CurrentSavedContentItem.Title, true);
                            // IsRestartNeeded is forced to 1, as after a file load in
                            // m_OpenConfigTask.
                            m_VirtualDevice.IsDefaultForced(DeviceValueId.IsRestartNeeded, Convert.ToUInt16(true), true);
                            m_VirtualDevice.initialStateMachine(HasStateMashine);

                            if ((CompanyNameOEM.OEMIxrozoModeIsActive && ConfigVersion.DeviceTypeConnected == DeviceType.Connect) 
                                || ((ConfigVersion.DeviceTypeConnected == DeviceType.nConnect) && ConfigVersion.Is844214EnableParams))
                            {
                                InitializeLanguageTemplates aqvLang = new InitializeLanguageTemplates(m_VirtualDevice);
                                IxrozoMCCList.InitializeListFromConfiguration(m_VirtualDevice);
                            }
                            #region Ixrozo Custom Register List and Client Info
                            // Same Ixrozo register check and reset as in m_OpenConfigTask.
                            var value = m_VirtualDevice.GetCurrentValue(DeviceValueId.SRO);
                            ushort ValueSRO = 0;
                            ushort ValueNumberTLG = 0;
                            ushort ValueUsingCustReg = 0;
                            if (value != null)
                            {
                                if (ushort.TryParse(value.ToString(), out ValueSRO))
                                {
                                    if (ValueSRO == 7)
                                    {
                                        var valueNumberTLG = m_VirtualDevice.GetCurrentValue(DeviceValueId.NoStatusTLG);
                                        var valueUsingCustReg = m_VirtualDevice.GetCurrentValue(DeviceValueId.CustomizedRegisterlisteYesNo);
                                        if (valueNumberTLG != null && ushort.TryParse(valueNumberTLG.ToString(), out ValueNumberTLG))
                                        {
                                            if ((valueUsingCustReg != null && ushort.TryParse(valueUsingCustReg.ToString(), out ValueUsingCustReg) && (ValueNumberTLG != 0 || ValueUsingCustReg != 0)))
                                            {
                                                m_VirtualDevice.RebuildTree = false;
                                                m_VirtualDevice.IsDefaultForced(DeviceValueId.NoStatusTLG, (ushort)0, true);
                                                m_VirtualDevice.IsDefaultForced(DeviceValueId.CustomizedRegisterlisteYesNo, (ushort)0, true);
                                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(App.UICulture);
                                                string ixrozoWrongMessage = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_1") + "\n"
                                                + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_Config") + "\n"
                                                + CompanyNameOEM.OEMLanguageString("SRO_NumberStatusTelegram") + " " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_2")
                                                + "\n" + CompanyNameOEM.OEMLanguageString("SRO_UseCustomRegister") + " " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_3");
                                                checkForNewUpdatesAreStartedWindow = new MessageBoxSimpleWindow(ixrozoWrongMessage, CompanyNameOEM.OEMProductName, 10);
                                                checkForNewUpdatesAreStartedWindow.Focus();
                                                checkForNewUpdatesAreStartedWindow.Topmost = true;
                                                checkForNewUpdatesAreStartedWindow.BringIntoView();
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            // Set after the checks, so these values override whatever the forced
                            // writes did to them.
                            ConfigVersion.IsConfigSaved = true;
                            ConfigVersion.IsConfigChanged = false;
                        }
                        waitCursor.Stop();
                    }
                }

                // Runs on every path that did not throw, including no current item and no reload.
                if (ConfigWasLoadedfromDevice || ConfigWasLoaded)
                {
                    Button_SyncPCToDeviceButton.IsEnabled = true;
                    ReBuildTreeView(TreeNodeIdentifier.DeviceOverView);
                }
                else
                {
                    Button_SyncPCToDeviceButton.IsEnabled = false;
                    TreeViewClear();
                }
            }
            #region catch



            catch (Exception exc)
            {
                // Logged and swallowed, as in the other load path.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. SaveCurrentConfig()", exc.Message);
                if (ResultIncompatibleDevType != null)
                { ResultIncompatibleDevType.Close(); ResultIncompatibleDevType = null; }
                waitCursor.Stop();
            }
            #endregion
        }

        /// <summary>
        /// Used by both load paths, for adopting the device type and for the sync button state.
        /// </summary>
        bool m_EnsureIsConnected()
        {
            INetworkConnectable device = this.m_VirtualDevice;
            return device.IsConnectedToNetwork;
        }

        /// <summary>
        /// Every click is marked handled, and only a double click opens the website from the
        /// company settings.
        /// </summary>
        void m_LogoMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            if (e.ClickCount == 2)
            {
                // UseShellExecute lets the operating system open the address with its default
                // handler. On .NET Core and later it defaults to false, and without it starting a
                // URL fails.
                var psi = new ProcessStartInfo(companySettings.OEMCompanyInfo["Website"]) { UseShellExecute = true };
                Process.Start(psi);
            }
        }

        /// <summary>
        /// In App mode this goes straight to the live view connection dialog. Otherwise a modal
        /// StartupSelection picks between opening a configuration and opening a connection, and any
        /// other choice does nothing.
        /// </summary>
        void m_StartUpWindow()
        {
            if (companySettings.OEMAppTabletMode == OEMState.App)
            {
                m_OpenLieViewConnectionDialog(null, null);
            }
            else
            {
                StartupSelection startupSelection = new StartupSelection(companySettings);
                startupSelection.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                startupSelection.Owner = this;
                startupSelection.ShowDialog();
                switch (startupSelection.GetTaskChoice)
                {
                    case StarUpTask.OpenConfiguration: { m_OpenConfigTask(); break; }
                    // MainStateMode runs before the connection dialog opens.
                    case StarUpTask.OpenConnection: { MainStateMode(); m_OpenConnectionDialog(null, null); break; }
                    default: break;
                }
            }
        }

        /// <summary>
        /// Shows the language dialog modally, centred on this window. This handler does nothing
        /// with its result.
        /// </summary>
        void m_SelectLanguage(object sender, RoutedEventArgs e)
        {
            var language = new Language();
            language.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            language.Owner = this;
            language.ShowDialog();
        }

        /// <summary>
        /// Switches between the main configuration view and the online view. Over USB the firmware
        /// check runs first with the target: from MainConfiguration it asks for ChangeToOnline,
        /// from any other state for ChangeToMain. Other connections, or none, toggle directly, and
        /// any exception is swallowed.
        /// </summary>
        void m_ToggleOnlineView(object sender, RoutedEventArgs e)
        {
            try
            {
                // Buttons are disabled before either branch, and this method does not re-enable
                // them.
                DisableAllButtons();

                INetworkConnectable device = this.m_VirtualDevice;
                if (device != null && device.IsConnectedToNetwork)
                {
                    if (device.CommunicationType == CommunicationScheme.DorderexUsb)
                    {
                        if (ShowConfigTreeView == MainWindowState.MainConfiguration)
                        {
                            checkCurrentConnectedFw(USBcheckActions.ChangeToOnline);
                        }
                        else
                        {
                            checkCurrentConnectedFw(USBcheckActions.ChangeToMain);
                        }
                    }
                    else
                    {

                        m_ToggleOnlineViewTask();
                    }
                }
                else
                {
                    m_ToggleOnlineViewTask();
                }
            }
            catch { }
        }
    }
}

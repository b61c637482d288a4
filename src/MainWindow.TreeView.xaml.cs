/*
 * Handles the main window's connection status, baud-rate check, navigation tree and window sizing.
 * Device events such as value changes, rebuild requests and connection changes can arrive on
 * another thread, so most methods here re-invoke themselves through the Dispatcher before they
 * touch any control. The navigation tree and the content panel m_MainComponentsHolder are shared
 * state: rebuilds clear both, TreeViewMenu then refills the tree based on ShowConfigTreeView, user
 * rights and device type, and picking a tagged node passes it to m_MainHolderChild. A Win32
 * message hook keeps the maximized window inside the work area of its monitor.
 */
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
namespace Dorderex.InstrumentLink
{
	using Dorderex.InstrumentLink.Base;
	using Dorderex.InstrumentLink.Common.Permission;
	using Dorderex.InstrumentLink.DeviceCommunication;
	using Dorderex.InstrumentLink.DeviceInfo;
	using Dorderex.InstrumentLink.Devices;
	using Dorderex.InstrumentLink.SavedConfig;
	using Dorderex.InstrumentLink.UIComponents;
	using Dorderex.InstrumentLink.UIComponents.Connect;
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO.Ports;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Interop;

	// Class for MainWindow of Connect Link software
	// Class inherits from Window base class
	// IUICompanyLanguages inherit interface UI CompanyLanguages class
	public partial class MainWindow : Window, IUICompanyLanguages
	{
		// Function prototype: A method to validate device baudrate before connection
		private void CheckSetBaudrate(object sender, EventArgs ea)
		{
			// The same pattern recurs below: off the UI thread, the method calls itself again
			// synchronously through the Dispatcher and does nothing else, so the real work always
			// runs on the UI thread.
			if (Dispatcher.Thread != Thread.CurrentThread)
			{
				Dispatcher.Invoke(new Action<object, EventArgs>(CheckSetBaudrate), sender, ea);
			}
			else
			{
				INetworkConnectable iLNetwork = m_VirtualDevice;
				// The flag is cleared before the check, so a true value read later can only have
				// been set after this point, for example during the register write below.
				ConfigVersion.IsRestartRequested = false;

				// sender carries a boxed Boolean. The check runs only when it is true and the
				// device is on the network.
				if (sender != null && (Boolean)sender && iLNetwork.IsConnectedToNetwork == true)
				{
					ushort baudRateAllowedMin = ConfigVersion.BaudRateMinConnected;
					ushort baudRateAllowedMax = ConfigVersion.BaudRateMaxConnected;
					ushort baudRateIsSet = ConfigVersion.BaudRateConnected;

					// Example: if the connected rate is 2 and the allowed range is 4 to 8, the
					// rate is out of range and the dialog is shown. A rate of 4, 8 or anything in
					// between shows nothing.
					if (baudRateIsSet < baudRateAllowedMin || baudRateIsSet > baudRateAllowedMax)
					{
						// Sets the UI culture to the application's culture so that the localized
						// strings built below match the rest of the interface.
						Thread.CurrentThread.CurrentUICulture = new CultureInfo(global::InstrumentLink.App.UICulture);
						string msg1 = CompanyNameOEM.OEMLanguageString("Global_Baudrate_ExtCom_Modem") + " " + EnumResolver.GetUIText((DeviceValueEnums.BaudRate)baudRateIsSet) + " " + CompanyNameOEM.OEMLanguageString("Global_BaudRate");
						string msg2 = CompanyNameOEM.OEMLanguageString("Global_Baudrate_Wrong_Message_1") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Baudrate_Wrong_Message_2") + " " + EnumResolver.GetUIText((DeviceValueEnums.BaudRate)baudRateAllowedMin) + "-" + EnumResolver.GetUIText((DeviceValueEnums.BaudRate)baudRateAllowedMax) + "\n" + CompanyNameOEM.OEMLanguageString("Global_Baudrate_Wrong_Message_3");
						string str = msg1 + msg2;

						MessageBoxYesNoRestartCheckBox box = new MessageBoxYesNoRestartCheckBox(str, true);

						// Focus is used both after ShowDialog() and Activated() in case the main window is active/focused
						box.Focus();

						// Topmost and BringIntoView is used to ensure visibility if main window got focus
						box.Topmost = true;
						box.BringIntoView();

						box.WindowStartupLocation = WindowStartupLocation.CenterScreen;
						box.ShowDialog();

						if (box.Result == DeviceValueEnums.YesNo.Yes)
						{
							// On Yes, the device is set to the lowest allowed rate (4 in the
							// example above), not to the rate it had before.
							m_VirtualDevice.WriteOneRegister(64388, baudRateAllowedMin, DeviceValueDataType.UInt16);
							// A restart is triggered only if the flag became true after it was
							// cleared at the top, and the flag is cleared again first so the same
							// request is not handled twice.
							if (ConfigVersion.IsRestartRequested)
							{
								ConfigVersion.IsRestartRequested = false;
								SelectedDeviceSetting(DeviceValueEnums.SettingsTasks.Device_Restart);
							}
						}
						else
						{
							// On No, no register is written and any pending restart request is
							// dropped.
							ConfigVersion.IsRestartRequested = false;
						}
					}
				}
			}
		}

		// Function prototype: Use to set connected textblock in card_infoBar of Connect link
		// Will set the device as connected in window controls user control where you can disconnect from
		// network, set language, reset panel, zoom, min window, close window for program
		private void SetConnectedView(object sender, EventArgs ea)
		{
			#region Dispatcher invoke if requested from separate thread to main thread

			if (Dispatcher.Thread != Thread.CurrentThread)
			{
				Dispatcher.Invoke(new Action<object, EventArgs>(SetConnectedView), sender, ea);
			}
			else

			#endregion Dispatcher invoke if requested from separate thread to main thread
			{
				INetworkConnectable iLNetwork = m_VirtualDevice;

				WindowControls.SetConnectedObject(iLNetwork);

				// Sync-to-PC and the online view only need a live connection.
				Button_SyncDeviceToPCButton.IsEnabled =
					Button_ToggleOnlineViewBotton.IsEnabled = iLNetwork.IsConnectedToNetwork;

				// Sync-to-device also needs a loaded configuration, because without one there is
				// nothing to send.
				Button_SyncPCToDeviceButton.IsEnabled =
					iLNetwork.IsConnectedToNetwork && ConfigWasLoaded;

				if (!ConfigWasLoaded)
				{
					// Clears the current saved content whenever no configuration is loaded, so no
					// stale entry stays selected.
					CurrentSavedContentItem = null;
				}

				if (iLNetwork.IsConnectedToNetwork == true)
				{
					// Set info about connected
					m_ConnectedStatusRun.Text = CompanyNameOEM.OEMLanguageString("Connected_Label") + " " + ConfigVersion.ConfigFirmwareConn + "-" + ConfigVersion.ConfigFirmwareRevConn;

					// Yellow = Online
					m_ConnectedStatusEllipse.Fill = System.Windows.Media.Brushes.Yellow;
				}
				else
				{
					// Set info about not connected
					m_ConnectedStatusRun.Text = CompanyNameOEM.OEMLanguageString("Disconnected_Label");

					// DarkGray: Missing connection
					m_ConnectedStatusEllipse.Fill = System.Windows.Media.Brushes.DarkGray;
				}
			}
		}

		// Function prototype: Used for boundary corrctions for MainWindow of Connect Link
		private void win_SourceInitialized(object sender, EventArgs e)
		{
			// The window handle exists only once SourceInitialized has fired, which is why the
			// hook is attached here and not in the constructor.
			IntPtr handle = new WindowInteropHelper(this).Handle;
			HwndSource.FromHwnd(handle).AddHook(new HwndSourceHook(WindowProc));
		}

		#region Boundary Correction

		// Function prototype: WindowProc function used for boundary correction
		// for Connect Link MainWindow
		private static IntPtr WindowProc(
			  IntPtr hwnd,
			  int msg,
			  IntPtr wParam,
			  IntPtr lParam,
			  ref Boolean handled)
		{
			switch (msg)
			{
				// Only WM_GETMINMAXINFO is marked handled. Every other message keeps handled false
				// and goes on to normal processing, and the return value is 0 in all cases.
				case 0x0024:  /* WM_GETMINMAXINFO */
				WmGetMinMaxInfo(hwnd, lParam);
				handled = true;

				break;
			}
			return (IntPtr)0;
		}

		// Function prototype: WmGetMinMaxInfo function used for boundary correction
		// for Connect Link MainWindow
		private static void WmGetMinMaxInfo(IntPtr hwnd, IntPtr lParam)
		{
			// Copies the structure out of the unmanaged buffer, edits the copy, and writes it back
			// at the end. Without the write-back, none of the changes would take effect.
			MINMAXINFO mmi = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));

			// Adjust the maximized size and position to fit the work area of the correct monitor
			const int MONITOR_DEFAULTTONEAREST = 0x00000002;
			// If the window spans several monitors, the one nearest the window is used.
			IntPtr monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);

			if (monitor != IntPtr.Zero)
			{
				MONITORINFO monitorInfo = new MONITORINFO();
				GetMonitorInfo(monitor, monitorInfo);
				RECT rcWorkArea = monitorInfo.rcWork;
				RECT rcMonitorArea = monitorInfo.rcMonitor;
				// The maximized position is relative to the monitor's origin. Example: with a
				// 40-pixel taskbar on the left, work.left is 40 and monitor.left is 0, so the
				// window maximizes at x = 40.
				mmi.ptMaxPosition.x = Math.Abs(rcWorkArea.left - rcMonitorArea.left);
				mmi.ptMaxPosition.y = Math.Abs(rcWorkArea.top - rcMonitorArea.top);
				// The maximized size is the work area's size, so the window never covers the
				// taskbar.
				mmi.ptMaxSize.x = Math.Abs(rcWorkArea.right - rcWorkArea.left);
				mmi.ptMaxSize.y = Math.Abs(rcWorkArea.bottom - rcWorkArea.top);
			}

			// If no monitor was found, the structure goes back unchanged.
			Marshal.StructureToPtr(mmi, lParam, true);
		}

		#endregion Boundary Correction

		#region UIEvents

		// Function prototype: LoadInitial calls on page to load for MainWindow of Connect Link
		private void LoadInitial(object sender, RoutedEventArgs e)
		{
			try
			{
				m_InstrumentLinkLogo.Visibility = Visibility.Visible;

				// The start-up window opens only when the program was started without arguments.
				if (false == HasProgramArguments())
				{
					m_StartUpWindow();
				}
			}
			catch (Exception ex)
			{
				// Errors are logged, not rethrown, so a start-up failure does not end the load.
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. LoadInitial()", ex.Message);
			}
		}

		// Function prototype: After connection or if a register has changed during
		// an instance or changed by user MainWindow of Connect Link
		// this func. is called and the changed device values are deliverd as parameter
		private void VirtualDeviceValueChanged(object sender, DeviceValuesChangedEventArgs ea)
		{
			// Only the device values that changed are passed on, not the whole device state.
			UpdateUI(ea.ChangedDeviceValues);
		}

		private void m_VirtualDevice_RebuildTreeNeeded(object sender, RebuildTreeNeededArgs ea)
		{
			// The node in the event args is passed along so the rebuilt tree can select it again.
			ReBuildTreeView(ea.RebuildTreeNode);
		}

		#endregion UIEvents

		#region Methods for Calling from main thread

		private void TreeViewClear()
		{
			if (Dispatcher.Thread != Thread.CurrentThread)
			{
				Dispatcher.Invoke(new Action(TreeViewClear));
			}
			else
			{
				// The content panel is cleared with the tree, because what it shows belongs to
				// nodes that no longer exist.
				m_NavigationTreeView.Items.Clear();
				m_MainComponentsHolder.Children.Clear();
			}
		}

		/// <summary>
		/// ids is a path of header strings, walked one level down per match. Example: with
		/// ["A","B"], a top-level item whose child "A" has child "B" ends with "B" selected.
		/// </summary>
		private void SelectNodeTreeView(List<String> ids)
		{
			if (Dispatcher.Thread != Thread.CurrentThread)
			{
				Dispatcher.Invoke(new Action<List<String>>(SelectNodeTreeView), ids);
			}
			else
			{
				try
				{
					// Starts from the current selection, so a top-level item in which nothing
					// matches selects that item again, or the last match found.
					TreeViewItem lastTreeViewItem = m_NavigationTreeView.SelectedItem as TreeViewItem;
					if (m_NavigationTreeView.HasItems == true)
					{
						ItemCollection treeViewItems;

						foreach (TreeViewItem treeViewItem in m_NavigationTreeView.Items)
						{
							if (treeViewItem.HasItems == true)
							{
								treeViewItems = treeViewItem.Items;

								foreach (string str in ids)
								{
									// An id with no match at the current level is skipped, and the
									// next id is searched at that same level.
									foreach (TreeViewItem temp in treeViewItems)
									{
										if (temp.Header != null)
										{
											if (temp.Header.ToString() == str)
											{
												if (temp.HasItems == true)
												{
													treeViewItems = temp.Items;
												}
												lastTreeViewItem = temp;
												break;
											}
										}
									}
								}
								if (lastTreeViewItem == null)
								{
									continue;
								}
								// Selection is applied once per top-level item with children, so a
								// match under a later top-level item wins.
								lastTreeViewItem.IsSelected = true;

								if (lastTreeViewItem.Tag != null)
								{
									// The item is also passed on directly here, as well as through
									// the selection-changed handler.
									m_MainHolderChild(lastTreeViewItem);
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. SelectNodeTreeView()", ex.Message);
				}
			}
		}

		private void ChangeHeaderTreeView(TreeViewItem item, TreeNodeIdentifier id, int nb, String newHeader, String currentHeader, Boolean isChild)
		{
			if (Dispatcher.Thread != Thread.CurrentThread)
			{
				Dispatcher.Invoke(new Action<TreeViewItem, TreeNodeIdentifier, int, String, String, Boolean>(ChangeHeaderTreeView), item, id, nb, newHeader, currentHeader, isChild);
			}
			else
			{
				try
				{
					// Child nodes are identified by a Tag holding this exact (identifier, number)
					// pair.
					KeyValuePair<TreeNodeIdentifier, int> kvp = new KeyValuePair<TreeNodeIdentifier, int>(id, nb);
					if (m_NavigationTreeView.HasItems == true)
					{
						foreach (TreeViewItem lastTreeViewItem in m_NavigationTreeView.Items)
						{
							// Top-level items match when their header contains currentHeader as a
							// substring. In child mode only the first child with a matching tag is
							// renamed.
							if (isChild == true && lastTreeViewItem.Header.ToString().Contains(currentHeader) == true)
							{
								if (lastTreeViewItem.HasItems == true)
								{
									foreach (TreeViewItem temp in lastTreeViewItem.Items)
									{
										// A child whose Tag is not such a pair makes the cast
										// throw, which ends up in the log below.
										KeyValuePair<TreeNodeIdentifier, int> kvp1 = (KeyValuePair<TreeNodeIdentifier, int>)temp.Tag;
										if (kvp1.Value == kvp.Value && kvp1.Key == kvp.Key)
										{
											temp.Header = newHeader;
											break;
										}
									}
								}
							}
							else if (isChild == false && lastTreeViewItem.Header.ToString().Contains(currentHeader) == true)
							{
								// In parent mode every top-level item whose header contains the
								// text is renamed, not just the first.
								lastTreeViewItem.Header = newHeader;
							}
						}
					}
				}
				catch (Exception ex)
				{
					ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. ChangeHeaderTreeView()", ex.Message);
				}
			}
		}

		private void RemoveAdminFunction()
		{
			if (Dispatcher.Thread != Thread.CurrentThread)
			{
				Dispatcher.Invoke(new Action(RemoveAdminFunction));
			}
			else
			{
				// Remove menu node state machine
				TreeViewItem stateMachineMenuItem = null;
				// The three admin nodes are found by their localized header text. If several items
				// share a header, the last one found is kept.
				TreeViewItem stateMachineMenuController = null;
				TreeViewItem stateMachineRegisters = null;
				if (m_NavigationTreeView.HasItems == true)
				{
					foreach (TreeViewItem temp in m_NavigationTreeView.Items)
					{
						if (temp.Header.ToString() == CompanyNameOEM.OEMLanguageString("StateMachine").ToString())
						{
							stateMachineMenuItem = temp;
						}

						if (temp.Header.ToString() == CompanyNameOEM.OEMLanguageString("Global_Statemachine_Plural").ToString())
						{
							stateMachineMenuController = temp;
						}

						if (temp.Header.ToString() == CompanyNameOEM.OEMLanguageString("Global_Registers_Read_Write").ToString())
						{
							stateMachineRegisters = temp;
						}
					}
					// Removal waits until the loop is done, because changing Items during the
					// foreach would throw.
					if (stateMachineMenuItem != null)
					{
						m_NavigationTreeView.Items.Remove(stateMachineMenuItem);
						// The content panel is cleared in case it shows the page of the removed
						// node.
						m_MainComponentsHolder.Children.Clear();
					}

					if (stateMachineMenuController != null)
					{
						m_NavigationTreeView.Items.Remove(stateMachineMenuController);
						m_MainComponentsHolder.Children.Clear();
					}

					if (stateMachineRegisters != null)
					{
						m_NavigationTreeView.Items.Remove(stateMachineRegisters);
						m_MainComponentsHolder.Children.Clear();
					}
				}
			}
		}

		private void AddAdminFunctionNode()
		{
			if (Dispatcher.Thread != Thread.CurrentThread)
			{
				Dispatcher.Invoke(new Action(AddAdminFunctionNode));
			}
			else
			{
				if (m_NavigationTreeView.HasItems == true)
				{
					if (ShowConfigTreeView == DeviceValueEnums.MainWindowState.MainConfiguration)
					{
						// A reported count of more than 32 digital inputs is treated as no IO
						// board, and the tree is emptied after the message.
						if (Int32.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()) > 32)
						{
							MessageBox.Show(CompanyNameOEM.OEMLanguageString("No_IO_Board_Detected"), CompanyNameOEM.OEMProductName);
							m_NavigationTreeView.Items.Clear();
						}
						else if (ConfigVersion.DeviceTypeConfiguration == DeviceType.Connect)
						{
							m_TreeNodeDeviceValueContainer = new UIDeviceValuesContainerHelper(m_VirtualDevice);
							TreeViewMenu.StatemachineDataViewMenu(m_VirtualDevice, m_NavigationTreeView);
						}
					}
					else
					{
						// Every other window state gets the live admin menu.
						m_TreeNodeDeviceValueContainer = new UIDeviceValuesContainerHelper(m_VirtualDevice);
						TreeViewMenu.LiveAdminDataViewMenu(m_VirtualDevice, m_NavigationTreeView);
					}
				}
			}
		}
		#endregion Methods for Calling from main thread

		#region Recycled Functions

		private void ReBuildTreeView(TreeNodeIdentifier selectedNode)
		{
			if (Dispatcher.Thread != Thread.CurrentThread)
			{
				Dispatcher.Invoke(new Action<TreeNodeIdentifier>(ReBuildTreeView), selectedNode);
			}
			else
			{
				// Both panel and tree are emptied before refilling, so nodes from the old state
				// never stay in the tree.
				m_MainComponentsHolder.Children.Clear();
				m_NavigationTreeView.Items.Clear();
				switch (ShowConfigTreeView)
				{
					case DeviceValueEnums.MainWindowState.StatemachineConfiguration:
						// In state machine mode only a new value container is made, and no menu is
						// built here.
						m_TreeNodeDeviceValueContainer = new UIDeviceValuesContainerHelper(m_VirtualDevice);
						break;

					// USB MODE
					case DeviceValueEnums.MainWindowState.OnlineConfiguration:
						m_TreeNodeDeviceValueContainer = new UIDeviceValuesContainerHelper(m_VirtualDevice);
						TreeViewMenu.LiveDataTreeViewMenu(productID, m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
						// The admin menu is added only for ReadAndWrite or AllPermissions rights.
						if (companySettings.OEMUserRights == UserRights.ReadAndWrite || companySettings.OEMUserRights == UserRights.AllPermissions)
						{
							TreeViewMenu.LiveAdminDataViewMenu(m_VirtualDevice, m_NavigationTreeView);
						}
						break;
					default:
						// The main tree is built only when CanShowWindow is set. Otherwise the
						// tree stays empty after the clear above.
						if (CanShowWindow)
						{
							if (Int32.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()) > 32)
							{
								MessageBox.Show(CompanyNameOEM.OEMLanguageString("No_IO_Board_Detected"), CompanyNameOEM.OEMProductName);
								m_NavigationTreeView.Items.Clear();
							}
							else
							{
								m_TreeNodeDeviceValueContainer = new UIDeviceValuesContainerHelper(m_VirtualDevice);

								// Makes the Main Tree View
								TreeViewMenu.TreeViewMenuBuild(productID, m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
							}
						}
						break;
				}
			}
		}

		// Function prototype: Used for reload Admin mode
		private void ReloadAdminPage()
		{
			//Removes the admin pages in navigation tree view
			TreeViewItem lastTreeViewItem = m_NavigationTreeView.SelectedItem as TreeViewItem;
			// The selection is read before removal because the selected node may be one of the
			// removed admin nodes. This method itself does not dispatch, so it must be called on
			// the UI thread.
			RemoveAdminFunction();
			// Admin pages come back only with write rights and a connected device of type Connect.
			if ((companySettings.OEMUserRights == UserRights.ReadAndWrite || companySettings.OEMUserRights == UserRights.AllPermissions) && (ConfigVersion.DeviceTypeConnected == DeviceType.Connect))
			{
				// Adds the admin pages in navigation tree view if admin has been activated
				AddAdminFunctionNode();
			}

			// If admin state Off
			// overwrite the old view
			if (lastTreeViewItem != null)
			{
				if (lastTreeViewItem.Tag != null)
				{
					m_MainHolderChild(lastTreeViewItem);

					// If the old selection was an admin node that has just been removed, its
					// content is cleared instead of being shown.
					if ((lastTreeViewItem.HasHeader == true) && ((lastTreeViewItem.Header.ToString() == CompanyNameOEM.OEMLanguageString("StateMachine").ToString()) || (lastTreeViewItem.Header.ToString() == CompanyNameOEM.OEMLanguageString("Global_Statemachine_Plural").ToString()) || (lastTreeViewItem.Header.ToString() == CompanyNameOEM.OEMLanguageString("Global_Registers_Read_Write").ToString())))
					{
						m_MainComponentsHolder.Children.Clear();
					}
					else
					{
						// A top-level node's parent is the TreeView, not a TreeViewItem, so only
						// nested nodes get past this check.
						if (lastTreeViewItem.Parent.GetType() == typeof(TreeViewItem))
						{
							TreeViewItem parent = (TreeViewItem)lastTreeViewItem.Parent;
							if (parent.Header.ToString() == CompanyNameOEM.OEMLanguageString("StateMachine").ToString())
							{
								m_MainComponentsHolder.Children.Clear();
							}
						}
					}
				}
			}

		}

		// Function prototype: Used for reload page in a MainWindow instance
		// of Connect Link
		private void ReloadPage()
		{
			TreeViewItem lastTreeViewItem = m_NavigationTreeView.SelectedItem as TreeViewItem;
			if (lastTreeViewItem != null)
			{
				if (lastTreeViewItem.Tag != null)
				{
					// Passing the same selected item again refreshes its content. Untagged nodes
					// are ignored.
					m_MainHolderChild(lastTreeViewItem);
				}
			}
		}

		// Function prototype: Allow to drag a MainWindow instance in Connect Link
		// by holding left button on the header in user control IUIHeader
		private void DragTheWindow(object sender, MouseButtonEventArgs e)
		{
			try
			{

				if (e.ClickCount >= 2)
				{
					// A double-click toggles maximized and normal, except when it starts on a
					// StackPanel.
					if (e.Source.GetType() != typeof(System.Windows.Controls.StackPanel))
					{
						WindowState = WindowState == WindowState.Maximized ?
							WindowState.Normal : WindowState.Maximized;
					}
				}

				if (e.Source != WindowControls)
				{
					// Drags do not start from the window controls, so their buttons keep working.
					// Exceptions from DragMove are caught and logged.
					DragMove();
				}
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. DragTheWindow()", ex.Message);
			}
		}

		// Function prototype: Edit view and main view on a MainWindow of Connect Link
		private void m_NavigationTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// The content panel may still be null when this event fires, so both it and the
			// selection are checked first.
			if ((m_MainComponentsHolder != null) && (m_NavigationTreeView.SelectedItem != null))
			{
				TreeViewItem lastTreeViewItem = m_NavigationTreeView.SelectedItem as TreeViewItem;
				// Untagged nodes are group headers with no page of their own, so choosing one
				// leaves the current content as it is.
				if (lastTreeViewItem.Tag == null)
				{
					return;
				}
				m_MainHolderChild(lastTreeViewItem);
			}
		}

		#endregion Recycled Functions
	}
}

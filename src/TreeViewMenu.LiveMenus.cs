/*
 * Builds the navigation tree for the online data views: each method adds TreeViewItem nodes to the
 * given TreeView, with a localized header from CompanyNameOEM.OEMLanguageString and a Tag pairing
 * a TreeNodeIdentifier with an int index. Which nodes appear depends on the static ConfigVersion
 * flags, the connected device type and the firmware number, and in one case on a live value read
 * from the VirtualDevice. The methods keep no state of their own and never clear the tree, so a
 * second call appends a second set of nodes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;




namespace Dorderex.InstrumentLink
{
    public static partial class TreeViewMenu
    {
        /// <summary>
        /// Setup Data view Menu
        /// </summary>
        public static void LiveDataTreeViewMenu(ProductID m_productID, VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNodes)
        {


            // Pump Control / Monitor 1
            var keyPC1 = TreeNodeIdentifier.LiveDataPC1;

            // Pump Control / Monitor 2
            var keyPC2 = TreeNodeIdentifier.LiveDataPC2;
            // keyAutoAll tags the energy-optimized monitor node; like keyPC1 and keyPC2 it starts
            // at a default and may be swapped below before any node is built.
            var keyAutoAll = TreeNodeIdentifier.LiveDataEOPump;
            var companyName = companySettings; /* Company Name */

            //Online
            var rootOnline = new TreeViewItem();
            // The online root has no Tag, so it only groups its children.
            rootOnline.Header = CompanyNameOEM.OEMLanguageString("OnlineData");
            m_NavigationTreeView.Items.Add(rootOnline);
            rootOnline.IsExpanded = true; // open it
            // These flag checks must run before the pump nodes are created, because each Tag
            // copies the key value at creation; when is844015ConnData is set, both pump monitors
            // switch to their IO identifiers.
            if (ConfigVersion.is844015ConnData)
            {
                keyPC1 = TreeNodeIdentifier.LiveDataIOPC1;
                keyPC2 = TreeNodeIdentifier.LiveDataIOPC2;
                
            }
            // is844014ConnData changes only the key for the energy-optimized node, independently
            // of the 844015 flag.
            if (ConfigVersion.is844014ConnData)
            {
                keyAutoAll = TreeNodeIdentifier.LiveDataEOIOPump;
            }


            //PC1
            var tvPC1 = new TreeViewItem();
            tvPC1.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Monitor_1");
            // Index 0 is used for every single-instance node in this file; only the state machine
            // list in StatemachineDataViewMenu uses a non-zero index.
            tvPC1.Tag = new KeyValuePair <TreeNodeIdentifier, int>(keyPC1, 0);
            rootOnline.Items.Add(tvPC1);

            TreeViewItem tvPC2, tvAllAutoGeneric, tvSmRun;
            // PC1 is always added; PC2, SmartRun and the energy-optimized node are considered only
            // for a Connect device.
            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                // From firmware 844011 upward, PC2 is shown and the third pump node depends on a
                // live device value; below that, the energy-optimized node is added
                // unconditionally.
                if (ConfigVersion.ConfigFirmwareConn >= 844011)
                {
                    // PC2
                    tvPC2 = new TreeViewItem();
                    tvPC2.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Monitor_2");
                    tvPC2.Tag = new KeyValuePair<TreeNodeIdentifier, int>(keyPC2, 0);
                    rootOnline.Items.Add(tvPC2);
                    // The value is read once, while the menu is being built.
                    var currValue = m_VirtualDevice.GetCurrentValue(DeviceValueId.SmartRunVFDInUse);
                    int currValueString;
                    var valIsSmRun = 6;

                    if (currValue != null)
                    {
                        // Parsing the value's string form accepts any boxed number or numeric
                        // text; if the value is null or does not parse, neither the SmartRun nor
                        // the energy-optimized node is added, so PC1 and PC2 are the only pump
                        // nodes.
                        var cvResultString = int.TryParse(currValue.ToString(), out currValueString);
                        if (cvResultString)
                        {
                            // Only an exact value of 6 selects the SmartRun monitor; any other
                            // integer, for example 0 or 7, falls through to the energy-optimized
                            // node tagged with keyAutoAll.
                            if (currValueString == valIsSmRun)
                            {
                                // SmartRun
                                tvSmRun = new TreeViewItem();
                                tvSmRun.Header = CompanyNameOEM.OEMLanguageString("Global_SmartRun_Monitor");
                                tvSmRun.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveDataSmartrun, 0);
                                rootOnline.Items.Add(tvSmRun);
                            }
                            else
                            {
                                tvAllAutoGeneric = new TreeViewItem();
                                tvAllAutoGeneric.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Monitor_Energyoptimized");
                                tvAllAutoGeneric.Tag = new KeyValuePair<TreeNodeIdentifier, int>(keyAutoAll, 0);
                                rootOnline.Items.Add(tvAllAutoGeneric);
                            }

                        }
                    }

                    
                }
                else 
                {
                    // AUTO ALL
                    tvAllAutoGeneric = new TreeViewItem();
                    tvAllAutoGeneric.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Monitor_Energyoptimized");
                    tvAllAutoGeneric.Tag = new KeyValuePair<TreeNodeIdentifier, int>(keyAutoAll, 0);
                    rootOnline.Items.Add(tvAllAutoGeneric);
                }
  
            }




            // The interlock node is added only when the same 844015 flag that switched the pump
            // keys is set.
            if (ConfigVersion.is844015ConnData)
            {
                // Interlock/Safety
                var tvInterlock = new TreeViewItem();
                tvInterlock.Header = CompanyNameOEM.OEMLanguageString("Global_Interlock");
                tvInterlock.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveInterlock, 0);
                rootOnline.Items.Add(tvInterlock);
            }
           

            // I/O Signals
            var tvIo = new TreeViewItem();
            tvIo.Header = CompanyNameOEM.OEMLanguageString("IOSignals");
            // The I/O Signals entry is tagged with the overview identifier; the individual signal
            // groups follow as siblings rather than as its children.
            tvIo.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveDataOverview, 0);
            rootOnline.Items.Add(tvIo);

            // Digital Input
            var tvDI = new TreeViewItem();
            tvDI.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            tvDI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveDataDI, 0);
            rootOnline.Items.Add(tvDI);

            // Digital Output
            var tvDO = new TreeViewItem();
            tvDO.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            tvDO.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveDataDO, 0);
            rootOnline.Items.Add(tvDO);

            // Analog Input
            var tvAI = new TreeViewItem();
            tvAI.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            tvAI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveDataAI, 0);
            rootOnline.Items.Add(tvAI);

            // Analog output
            TreeViewItem tvAO;
            // Analog outputs are listed only for a Connect device, whatever its firmware.
            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                tvAO = new TreeViewItem();
                tvAO.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
                tvAO.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveDataAO, 0);
                rootOnline.Items.Add(tvAO);
            }



            // Virtual Analog Output
            var tvVAo = new TreeViewItem();
            // Despite the variable name, both the header text and the LiveDataVAI tag refer to
            // virtual analog inputs.
            tvVAo.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            tvVAo.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveDataVAI, 0);
            rootOnline.Items.Add(tvVAo);

            // Logical functions
            var tvLF = new TreeViewItem();
            tvLF.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            tvLF.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveDataIF, 0);
            rootOnline.Items.Add(tvLF);

            // The slave operation node needs both a Connect device and firmware 844011 or higher.
            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                // Slaves Operation
                if (ConfigVersion.ConfigFirmwareConn >= 844011)
                {
                    var tvSlvOp = new TreeViewItem();
                    tvSlvOp.Header = CompanyNameOEM.OEMLanguageString("Global_Modbus_Slave_Operation");
                    tvSlvOp.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveModbusSlavesOperation, 0);
                    rootOnline.Items.Add(tvSlvOp);
                }
                

             
            }

            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                // INET devices
                var tvInetDevices = new TreeViewItem();
                tvInetDevices.Header = CompanyNameOEM.OEMLanguageString("Global_INET_Devices");
                tvInetDevices.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveINETScanning, 0);
                rootOnline.Items.Add(tvInetDevices);
            }

            // Alarm Status
            var tvAlarm = new TreeViewItem();
            tvAlarm.Header = CompanyNameOEM.OEMLanguageString("Global_Alarm_Status");
            tvAlarm.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmStatus, 0);
            rootOnline.Items.Add(tvAlarm);


            // Communication
            if ((ConfigVersion.DeviceTypeConnected == DeviceType.Connect) ||
                (ConfigVersion.ConfigFirmwareConn >= 844214))
            {
                // The condition is an OR: a Connect device gets this node at any firmware, and any
                // other device gets it once its firmware number reaches 844214.
                var tvComm = new TreeViewItem();
                tvComm.Header = CompanyNameOEM.OEMLanguageString("Global_Communication");
                tvComm.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveCommStatus, 0);
                rootOnline.Items.Add(tvComm);
            }

            //live System Information
            if ((ConfigVersion.DeviceTypeConnected == DeviceType.Connect) &&
                (ConfigVersion.ConfigFirmwareConn >= 844014))
            {
                // "System Information" has no children otherwise but would be select...
                var rootSysInfo = new TreeViewItem();
                // The system information root is a second top-level node beside the online root;
                // it has no Tag and is not expanded, and its only child is the INET transactions
                // node.
                rootSysInfo.Header = CompanyNameOEM.OEMLanguageString("Global_System_Information");
                m_NavigationTreeView.Items.Add(rootSysInfo);
                var tvInetTrans = new TreeViewItem();
                tvInetTrans.Header = CompanyNameOEM.OEMLanguageString("Global_INET_Transactions");
                tvInetTrans.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveINETTransactions, 0);
                rootSysInfo.Items.Add(tvInetTrans);
            }
        }

        /// <summary>
        /// Setup Administration Data view Menu
        /// </summary>
        public static void LiveAdminDataViewMenu(VirtualDevice m_DVD, TreeView m_NavigationTreeView)
        {
            // Statemachine
            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                // The admin nodes go straight to the tree's top level with no grouping root; the
                // state machine status node appears only for a Connect device, while register
                // read/write is always added.
                var tvStStatus = new TreeViewItem();
                tvStStatus.Header = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Plural");
                tvStStatus.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveStatemchineStatus, 0);
                m_NavigationTreeView.Items.Add(tvStStatus);
            }

            // Register Read Write
            var tvRegisReadWrite = new TreeViewItem();
            tvRegisReadWrite.Header = CompanyNameOEM.OEMLanguageString("Global_Registers_Read_Write");
            tvRegisReadWrite.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveRegisteReadWriteFunction, 0);
            m_NavigationTreeView.Items.Add(tvRegisReadWrite);

        }
        /// <summary>
        /// Setup Live Data View Menu 
        /// </summary>
        public static void LiveViewDataViewMenu(TreeView m_NavigationTreeView)
        {
            // A reduced variant of the online tree with a single PC1 node, tagged LiveViewDataPC1
            // rather than LiveDataPC1.
            var rootOnline = new TreeViewItem();
            rootOnline.Header = CompanyNameOEM.OEMLanguageString("OnlineData");
            m_NavigationTreeView.Items.Add(rootOnline);
            rootOnline.IsExpanded = true; // open it

            var tvPC1 = new TreeViewItem();
            tvPC1.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Monitor_1");
            tvPC1.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LiveViewDataPC1, 0);
            rootOnline.Items.Add(tvPC1);
            // Marking PC1 as selected makes it the tree's current item as soon as the menu is
            // built.
            tvPC1.IsSelected = true; // select this element
        }

        /// <summary>
        /// Builds a collapsed StateMachine root tagged StateMachineAllFunction, with ten children
        /// for state machines 1 to 10, each marked as in use or not in use from a live device
        /// value.
        /// </summary>
        public static void StatemachineDataViewMenu(VirtualDevice m_DVD, TreeView m_NavigationTreeView)
        {
            var tvRoot = new TreeViewItem();
            tvRoot.Header = CompanyNameOEM.OEMLanguageString("StateMachine");
            tvRoot.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StateMachineAllFunction, 0);
            m_NavigationTreeView.Items.Add(tvRoot);
            tvRoot.IsExpanded = false;
            for (int i = 1; i <= 10; ++i)
            {
                string isUsedString = CompanyNameOEM.OEMLanguageString("Global_NotInUse");
                // The id name is composed and then parsed into DeviceValueId, for example i = 4
                // gives StateMachine4Command2; the returned object is unboxed as uint, and any
                // non-zero value marks that state machine as in use.
                var valUsedinSM = (uint)m_DVD.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("StateMachine{0}Command{1}", i, 2)));
                if (valUsedinSM != 0)
                {
                    isUsedString = CompanyNameOEM.OEMLanguageString("Global_InUse");
                }


                string itemName = "SM {0} {1} :";
                // For i = 3 with the not-in-use text, the header reads "SM 3", then that text,
                // then a colon.
                itemName = String.Format(itemName, i, isUsedString).Replace(@"{{1}}", "{0}");

                var tvStateMachine = new TreeViewItem();
                tvStateMachine.Header = itemName;
                // The state machine number 1 to 10 travels in the Tag's int, so children that
                // share StateMachineFunction stay distinguishable.
                tvStateMachine.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StateMachineFunction, i);
                tvRoot.Items.Add(tvStateMachine);
            }
        }

    }
}

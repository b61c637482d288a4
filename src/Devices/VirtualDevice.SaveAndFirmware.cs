/*
 * Builds XML snapshots of the device's virtual memory for saving, and schedules Modbus reads and
 * writes for firmware details, baud rate and resets. The three snapshot methods that read memory
 * take m_VMLockObj, look values up by DeviceValueId in m_VirtualMemory, and emit a flat
 * deviceValueCells element with one deviceValueCell (id, value) per entry. The firmware, baud-rate
 * and reset methods each build their register descriptions locally, replace m_AutoResetEvent with
 * a fresh unsignaled event, and hand both to m_CommunicationManager together with a callback.
 * Because each of those calls overwrites m_AutoResetEvent, only the event from the most recent
 * call is reachable through the field.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.DeviceCommunication;
using System.Linq;
using Dorderex.InstrumentLink.Devices.ValueVirtualizers;
using System.Threading;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.Base;
using System.Xml.Linq;
using Dorderex.InstrumentLink.Base.XML;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Microsoft.Win32;

namespace Dorderex.InstrumentLink.Devices
{
    /// <summary>
    /// Communicate with a connected device.
    /// </summary>
    
    public partial class VirtualDevice : INetworkConnectable, IDeviceValueSupplier, ITaskProgressManager
    {
        /// <summary>
        /// this function is called with method saving project including aqviewtemplates
        /// </summary>
        public XElement ToPersistanceXml(bool _SaveStateMachine, bool _SaveIxrozoTemplate, System.String filename)
        {
            // Root element shared by all snapshot methods here; it stays empty, with no children,
            // when no described id is present in virtual memory.
            XElement val = new XElement("deviceValueCells");
            // The whole walk runs under m_VMLockObj, so no other holder of that lock can change
            // virtual memory halfway through and leave the snapshot mixing old and new values.
            lock (m_VMLockObj)
            {
                    // Groups are written in a fixed order: device values, logs, CLink values, then
                    // state machine and Ixrozo templates only when their flags are set. No
                    // de-duplication is done, so an id described in two groups produces two cells.
                    foreach (DeviceValueDescription dvd in m_DeviceDescription.DeviceValueDescriptions)
                    {
                        // Descriptions with no entry in virtual memory are skipped silently. A
                        // description whose value was never stored therefore leaves no cell at
                        // all, rather than an empty one.
                        if (m_VirtualMemory.Keys.Contains(dvd.Id))
                        {
                            IValueVirtualizer virtualizer = dvd.ValueVirtualizer;
                            try
                            {
                                // The stored value goes through the description's own virtualizer
                                // to get its physical form, which is then turned into text. If
                                // that result is null, ToString throws, and the catch below drops
                                // just this cell.
                                System.String s = virtualizer.ToPhysicalRepresentation(m_VirtualMemory[dvd.Id].GetCurrentValue()).ToString();

                                // Characters that cannot appear in XML 1.1 are removed before the
                                // text becomes an attribute. The id and the file name are passed
                                // along with the text.
                                String value = Dorderex.InstrumentLink.Base.XML.XMLStringClass.StripNonPrintableXMLChars(s, dvd.Id.ToString(), filename, XMLStringClass.XMLVersion.V1_1); //to delet not pritable xml Characters or not asci 

                                XElement singleVal = new XElement("deviceValueCell",
                                             new XAttribute("id", dvd.Id.ToString()),
                                             new XAttribute("value", value));
                                val.Add(singleVal);
                            }

                            catch (Exception ex)
                            {
                                // A failure on one value is logged and skipped; the loop goes on,
                                // so the snapshot still holds every other value that converted.
                                ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in VirtualDevice and func. ToPersistanceXml() " + dvd.Id.ToString(), ex.Message);
                            }
                        }
                    }
                    #region AddLogs

                    // Log values follow the same lookup, convert, strip, and add steps as the
                    // device values above, and are appended after them.
                    foreach (DeviceValueDescription dvd in m_Logs.DeviceValueDescriptions)
                    {
                        if (m_VirtualMemory.Keys.Contains(dvd.Id))
                        {
                            IValueVirtualizer virtualizer = dvd.ValueVirtualizer;

                            try
                            {

                                System.String s = virtualizer.ToPhysicalRepresentation(m_VirtualMemory[dvd.Id].GetCurrentValue()).ToString();

                                String value = Dorderex.InstrumentLink.Base.XML.XMLStringClass.StripNonPrintableXMLChars(s, dvd.Id.ToString(), filename, XMLStringClass.XMLVersion.V1_1); //to delet not pritable xml Characters or not asci 

                                XElement singleVal = new XElement("deviceValueCell",
                                             new XAttribute("id", dvd.Id.ToString()),
                                             new XAttribute("value", value));
                                val.Add(singleVal);
                            }

                            catch (Exception ex)
                            {
                                ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in VirtualDevice and func. ToPersistanceXml() " + dvd.Id.ToString(), ex.Message);
                            }

                        }
                    }
                    #endregion

                    #region AddCLinkValue
                    // CLink values are handled in the same way and are always written, whatever
                    // the two flags say.
                    foreach (DeviceValueDescription dvd in m_CLinkValues.DeviceValueDescriptions)
                    {
                        if (m_VirtualMemory.Keys.Contains(dvd.Id))
                        {
                            IValueVirtualizer virtualizer = dvd.ValueVirtualizer;

                            try
                            {

                                System.String s = virtualizer.ToPhysicalRepresentation(m_VirtualMemory[dvd.Id].GetCurrentValue()).ToString();

                                String value = Dorderex.InstrumentLink.Base.XML.XMLStringClass.StripNonPrintableXMLChars(s, dvd.Id.ToString(), filename, XMLStringClass.XMLVersion.V1_1); //to delet not pritable xml Characters or not asci 

                                XElement singleVal = new XElement("deviceValueCell",
                                             new XAttribute("id", dvd.Id.ToString()),
                                             new XAttribute("value", value));
                                val.Add(singleVal);
                            }

                            catch (Exception ex)
                            {
                                ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in VirtualDevice and func. ToPersistanceXml() " + dvd.Id.ToString(), ex.Message);
                            }

                        }
                    }
                    #endregion

                    // State machine values are written only when the caller asks for them; with
                    // false, none of m_StateMachine's ids show up in the result even if they are
                    // in memory.
                    if (_SaveStateMachine)
                    {
                        #region ADDStatemachine
                        foreach (DeviceValueDescription dvd in m_StateMachine.DeviceValueDescriptions)
                        {
                            if (m_VirtualMemory.Keys.Contains(dvd.Id))
                            {
                                IValueVirtualizer virtualizer = dvd.ValueVirtualizer;
                                try
                                {
                                    // Unlike the three groups above, this text goes straight into
                                    // the attribute without StripNonPrintableXMLChars.
                                    String value = virtualizer.ToPhysicalRepresentation(m_VirtualMemory[dvd.Id].GetCurrentValue()).ToString();
                                    XElement singleVal = new XElement("deviceValueCell",
                                                 new XAttribute("id", dvd.Id.ToString()),
                                                 new XAttribute("value", value));
                                    val.Add(singleVal);
                                }
                                catch (Exception ex)
                                {
                                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in VirtualDevice and func. ToPersistanceXml() SM " + dvd.Id.ToString(), ex.Message);           
                                }
                                
                            }
                        }

                        #endregion
                    }
                    // Ixrozo template values are gated by their own flag and, like the state
                    // machine values, skip the character stripping.
                    if (_SaveIxrozoTemplate)
                    {
                        #region AddIxrozoTemplates
                        foreach (DeviceValueDescription dvd in m_IxrozoTemplates.DeviceValueDescriptions)
                        {
                            if (m_VirtualMemory.Keys.Contains(dvd.Id))
                            {
                                IValueVirtualizer virtualizer = dvd.ValueVirtualizer;
                                try
                                {
                                    String value = virtualizer.ToPhysicalRepresentation(m_VirtualMemory[dvd.Id].GetCurrentValue()).ToString();
                                    XElement singleVal = new XElement("deviceValueCell",
                                                 new XAttribute("id", dvd.Id.ToString()),
                                                 new XAttribute("value", value));
                                    val.Add(singleVal);
                                }
                                catch (Exception ex)
                                {
                                    // The log text for this group carries the same "SM" tag as the
                                    // state machine group.
                                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in VirtualDevice and func. ToPersistanceXml() SM " + dvd.Id.ToString(), ex.Message);
                                }
                                
                            }
                        }

                        #endregion
                    }
            }
            // Example result with two values present: <deviceValueCells><deviceValueCell id="A"
            // value="1"/><deviceValueCell id="B" value="x"/></deviceValueCells>, with cells in
            // group order.
            return val;
        }
        /// <summary>
        /// saves the aq strings of the virtual memory (operational stati like uv, ht, led, stromzt)
        /// </summary>
        public XElement ToPersistanceAQVStringsXml()
        {

            // Same element layout as ToPersistanceXml, but limited to the ids that
            // DVDGroup.ToDeviceValueIdGroup returns for GetDataAqStrings.
            XElement val = new XElement("deviceValueCells");
            lock (m_VMLockObj)
            {
                    // The id list is rebuilt from ConnectDescriptionOperations on every call, so
                    // it always follows the current connect description.
                    foreach (DeviceValueId dvd in DVDGroup.ToDeviceValueIdGroup(ConnectDescriptionOperations.GetDataAqStrings()))
                    {
                        if (m_VirtualMemory.Keys.Contains(dvd))
                        {

                            try
                            {
                                // The raw current value is written with ToString alone: no
                                // virtualizer, no stripping. A null current value throws here and
                                // is logged, and that cell is skipped.
                                String value = m_VirtualMemory[dvd].GetCurrentValue().ToString();
                                XElement singleVal = new XElement("deviceValueCell",
                                             new XAttribute("id", dvd.ToString()),
                                             new XAttribute("value", value));
                                val.Add(singleVal);
                            }
                            catch (Exception ex)
                            {
                                ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in VirtualDevice and func. ToPersistanceAQVStringsXml() " + dvd.ToString(), ex.Message);
                            }

                        }
                    }
            }
            return val;
        }

        /// <summary>
        /// Writes one cell with an empty value for every id in the same AQ string group that
        /// ToPersistanceAQVStringsXml uses. Every id is included, whether or not virtual memory
        /// holds it, so saving this blanks all of those strings.
        /// </summary>
        public XElement ToPersistanceAQVStringsResetXml()
        {

            XElement val = new XElement("deviceValueCells");
            lock (m_VMLockObj)
            {
                    // Virtual memory is never read in this loop; the ids come only from the group
                    // list.
                    foreach (DeviceValueId dvd in DVDGroup.ToDeviceValueIdGroup(ConnectDescriptionOperations.GetDataAqStrings()))
                    {


                        try
                        {
                            // The empty string is a valid attribute value, so this step only
                            // throws if the id itself does.
                            XElement singleVal = new XElement("deviceValueCell",
                                         new XAttribute("id", dvd.ToString()),
                                         new XAttribute("value", ""));
                            val.Add(singleVal);

                        }
                        catch (Exception ex)
                        {
                            ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in VirtualDevice and func. ToPersistanceAQVStringsResetXml() " + dvd.ToString(), ex.Message);
                        }

                     
                    }
            }
            return val;
        }

        /// <summary>
        /// Serializes the caller's items rather than virtual memory: each item gives its
        /// description's id and its own value. An empty array gives an empty deviceValueCells
        /// element.
        /// </summary>
        public XElement ToPersistanceOneFunctionXml(DeviceValueDataItem[] oneFunction)
        {

            XElement val = new XElement("deviceValueCells");
            lock (m_VMLockObj)
            {
                    foreach (DeviceValueDataItem dvd in oneFunction) 
                    {
                        try
                        {
                            // XAttribute rejects a null value with an exception, so an item whose
                            // Value is null is logged and left out, and the rest are still
                            // written.
                            XElement singleVal = new XElement("deviceValueCell",
                                         new XAttribute("id", dvd.Description.Id),
                                         new XAttribute("value", dvd.Value));
                            val.Add(singleVal);

                        }
                        catch (Exception ex)
                        {
                            ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in VirtualDevice and func. ToPersistanceAQVStringsResetXml() " + dvd.ToString(), ex.Message);
                        }


                    }
            }
            return val;
        }

        //NetworkDescription Access

        /// <summary>
        /// Returns a list of possible communication schemes, which can be used.
        /// </summary>
        public CommunicationScheme[] AvailableCommunicationSchemes { get { return m_NetworkDescription.AvailableCommunicationSchemes; } }


        //Communication

        public Dictionary<string, string> CheckIfThereWhereBadData(){
            // Collects, keyed by id text, the bad data of each memory entry that reports it was
            // cleaned. The result is an empty dictionary when no entry was cleaned.
            Dictionary<string, string> retValue = new Dictionary<string, string>();
            // Every key in virtual memory is checked, not just one description group, and this
            // loop does not take m_VMLockObj.
            foreach (DeviceValueId devID in m_VirtualMemory.Keys)
            {
                try
                {
                    // Only entries whose wasCleaned returns true add anything; returnBadData
                    // supplies the stored text for that entry.
                    if (m_VirtualMemory[devID].wasCleaned())
                    {
                        retValue.Add(devID.ToString(), m_VirtualMemory[devID].returnBadData());
                    }
                }
                catch (Exception ex) 
                {
                    // An exception on one key is logged and the loop moves on to the next key.
                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in VirtualDevice and func. AvailableCommunicationSchemes() ", ex.Message);
                }
            }

            return retValue;
        }

        // ------------------------FIRMWARENUMBER-------------------------------

        public void GetFirmwareNumber()
        {
            // Blocks the calling thread for 300 ms before anything is built or scheduled.
            System.Threading.Thread.Sleep(300);
           
            DeviceValueDescription[] deviceValues;
            List<DeviceValueDescription> retValue = new List<DeviceValueDescription>();

            // One virtualizer instance of each kind is shared by all descriptions built below.
            IValueVirtualizer defaultVirtualizer = new DefaultValueVirtualizer();
            IValueVirtualizer timeVirtualizer = new SecondsFrom1970Virtualizer();

            DeviceValueDescription dVD_FirmwareDeviceType = new DeviceValueDescription();
            DeviceValueDescription dVD_FirmwareDetailsNumber = new DeviceValueDescription();
            DeviceValueDescription dVD_FirmwareDetailsRevision = new DeviceValueDescription();
            DeviceValueDescription dVD_FirmwareDetailsCompileTime = new DeviceValueDescription();

            DeviceValueDescription dVD_StateMachine1Command2= new DeviceValueDescription();
            DeviceValueDescription dVD_StateMachine2Command2= new DeviceValueDescription();
            DeviceValueDescription dVD_StateMachine3Command2= new DeviceValueDescription();
            DeviceValueDescription dVD_StateMachine4Command2= new DeviceValueDescription();
            DeviceValueDescription dVD_StateMachine5Command2= new DeviceValueDescription();
            DeviceValueDescription dVD_StateMachine6Command2= new DeviceValueDescription();
            DeviceValueDescription dVD_StateMachine7Command2= new DeviceValueDescription();
            DeviceValueDescription dVD_StateMachine8Command2= new DeviceValueDescription();
            DeviceValueDescription dVD_StateMachine9Command2= new DeviceValueDescription();
            DeviceValueDescription dVD_StateMachine10Command2 = new DeviceValueDescription();



           // A new, unsignaled event replaces the field before the read is scheduled, and it is
           // passed to ScheduleReadTask along with the callback.
           m_AutoResetEvent = new AutoResetEvent(false);

            //FirmwareDeviceType 
            dVD_FirmwareDeviceType.Id = DeviceValueId.FirmwareDeviceType;                         //< id
            // Firmware descriptions are read-only and sit at registers 0, 2, 40 and 53. A UInt32
            // value covers two 16-bit Modbus registers, so the number at register 2 also uses
            // register 3.
            dVD_FirmwareDeviceType.StartRegister = 0;                                             //< startRegister
            dVD_FirmwareDeviceType.DataType = DeviceValueDataType.UInt16;                         //< daten typen
            dVD_FirmwareDeviceType.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly; 
            dVD_FirmwareDeviceType.ValueVirtualizer = defaultVirtualizer;


            //FirmwareNumber
            dVD_FirmwareDetailsNumber.Id = DeviceValueId.FirmwareDetailsNumber;                         //< id
            dVD_FirmwareDetailsNumber.StartRegister = 2;                                             //< startRegister
            dVD_FirmwareDetailsNumber.DataType = DeviceValueDataType.UInt32;                         //< daten typen
            dVD_FirmwareDetailsNumber.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly; 
            dVD_FirmwareDetailsNumber.ValueVirtualizer = defaultVirtualizer;

            //FirmwareDetailsRevision
            dVD_FirmwareDetailsRevision.Id = DeviceValueId.FirmwareDetailsRevision;                         //< id
            dVD_FirmwareDetailsRevision.StartRegister = 40;                                             //< startRegister
            dVD_FirmwareDetailsRevision.DataType = DeviceValueDataType.UInt16;                         //< daten typen
            dVD_FirmwareDetailsRevision.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly; 
            dVD_FirmwareDetailsRevision.ValueVirtualizer = defaultVirtualizer;

           //dVD_FirmwareDetailsCompileTime
            dVD_FirmwareDetailsCompileTime.Id = DeviceValueId.FirmwareDetailsCompileTime;                         //< id
            dVD_FirmwareDetailsCompileTime.StartRegister = 53;                                             //< startRegister
            dVD_FirmwareDetailsCompileTime.DataType = DeviceValueDataType.UInt32;                         //< daten typen
            dVD_FirmwareDetailsCompileTime.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly; 
            // The compile time is the one value here that goes through SecondsFrom1970Virtualizer
            // instead of the default virtualizer.
            dVD_FirmwareDetailsCompileTime.ValueVirtualizer = timeVirtualizer;

            // Set to false before the read is scheduled, so a true left over from an earlier call
            // does not survive unless something sets it again later.
            HasDeviceStatemachine = false;
            
               //dVD_StateMachine1Command2
               
                dVD_StateMachine1Command2.Id = DeviceValueId.StateMachine1Command2;                         //< id
                // The ten state machine Command2 registers start at 40004 and are spaced 400
                // apart: 40004, 40404, and so on up to 43604. Each is a read-write UInt32 but is
                // only read here.
                dVD_StateMachine1Command2.StartRegister = 40004;                                             //< startRegister
                dVD_StateMachine1Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine1Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine1Command2.ValueVirtualizer = defaultVirtualizer;

           

               //dVD_StateMachine2Command2
            
                dVD_StateMachine2Command2.Id = DeviceValueId.StateMachine2Command2;                         //< id
                dVD_StateMachine2Command2.StartRegister = 40404;                                             //< startRegister
                dVD_StateMachine2Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine2Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine2Command2.ValueVirtualizer = defaultVirtualizer;
           

               //dVD_StateMachine3Command2
               
                dVD_StateMachine3Command2.Id = DeviceValueId.StateMachine3Command2;                         //< id
                dVD_StateMachine3Command2.StartRegister = 40804;                                             //< startRegister
                dVD_StateMachine3Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine3Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine3Command2.ValueVirtualizer = defaultVirtualizer;
          

               //dVD_StateMachine4Command2
               
                dVD_StateMachine4Command2.Id = DeviceValueId.StateMachine4Command2;                         //< id
                dVD_StateMachine4Command2.StartRegister = 41204;                                             //< startRegister
                dVD_StateMachine4Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine4Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine4Command2.ValueVirtualizer = defaultVirtualizer;
          

               //dVD_StateMachine5Command2
               
                dVD_StateMachine5Command2.Id = DeviceValueId.StateMachine5Command2;                         //< id
                dVD_StateMachine5Command2.StartRegister = 41604;                                             //< startRegister
                dVD_StateMachine5Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine5Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine5Command2.ValueVirtualizer = defaultVirtualizer;
         

               //dVD_StateMachine6Command2
               
                dVD_StateMachine6Command2.Id = DeviceValueId.StateMachine6Command2;                         //< id
                dVD_StateMachine6Command2.StartRegister = 42004;                                             //< startRegister
                dVD_StateMachine6Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine6Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine6Command2.ValueVirtualizer = defaultVirtualizer;
         

           
                //dVD_StateMachine7Command2
               
                dVD_StateMachine7Command2.Id = DeviceValueId.StateMachine7Command2;                         //< id
                dVD_StateMachine7Command2.StartRegister = 42404;                                             //< startRegister
                dVD_StateMachine7Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine7Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine7Command2.ValueVirtualizer = defaultVirtualizer;
             
               
                //dVD_StateMachine8Command2
               
                dVD_StateMachine8Command2.Id = DeviceValueId.StateMachine8Command2;                         //< id
                dVD_StateMachine8Command2.StartRegister = 42804;                                             //< startRegister
                dVD_StateMachine8Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine8Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine8Command2.ValueVirtualizer = defaultVirtualizer;
           
          
                //dVD_StateMachine9Command2
               
                dVD_StateMachine9Command2.Id = DeviceValueId.StateMachine9Command2;                         //< id
                dVD_StateMachine9Command2.StartRegister = 43204;                                             //< startRegister
                dVD_StateMachine9Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine9Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine9Command2.ValueVirtualizer = defaultVirtualizer;
           

               
                //dVD_StateMachine10Command2
               
                dVD_StateMachine10Command2.Id = DeviceValueId.StateMachine10Command2;                         //< id
                dVD_StateMachine10Command2.StartRegister = 43604;                                             //< startRegister
                dVD_StateMachine10Command2.DataType = DeviceValueDataType.UInt32;                         //< daten typen
                dVD_StateMachine10Command2.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite; 
                dVD_StateMachine10Command2.ValueVirtualizer = defaultVirtualizer;
            // The list keeps this order (four firmware values, then state machines 1 to 10) and is
            // handed to the read task in that order.
            retValue.Add(dVD_FirmwareDeviceType);
            retValue.Add(dVD_FirmwareDetailsNumber);
            retValue.Add(dVD_FirmwareDetailsRevision);
            retValue.Add(dVD_FirmwareDetailsCompileTime);


            retValue.Add(dVD_StateMachine1Command2);
            retValue.Add(dVD_StateMachine2Command2);
            retValue.Add(dVD_StateMachine3Command2);
            retValue.Add(dVD_StateMachine4Command2);
            retValue.Add(dVD_StateMachine5Command2);
            retValue.Add(dVD_StateMachine6Command2);
            retValue.Add(dVD_StateMachine7Command2);
            retValue.Add(dVD_StateMachine8Command2);
            retValue.Add(dVD_StateMachine9Command2);
            retValue.Add(dVD_StateMachine10Command2);
            
            
            
            // The ServiceMode register (138, UInt16) is added only when the connection is TCP and
            // ConfigVersion.is844015ConnData is true; otherwise the read holds 14 descriptions
            // instead of 15.
            if (CommunicationIPAddressPort.IsTCPConn && ConfigVersion.is844015ConnData)
            {

                DeviceValueDescription dVD_Location = new DeviceValueDescription();
                dVD_Location.Id = DeviceValueId.ServiceMode;                         //< id
                dVD_Location.StartRegister = 138;                                             //< startRegister
                dVD_Location.DataType = DeviceValueDataType.UInt16;                         //< daten typen
                dVD_Location.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly;
                dVD_Location.ValueVirtualizer = defaultVirtualizer;
                
                // if we are connected to the modem with the TCP/IP protocol we also need the register for the service mode status
                retValue.Add(dVD_Location);
            }

            // A snapshot array is made from the list and passed to ScheduleReadTask.
            deviceValues = retValue.ToArray();

            // Schedules a register read for CommunicationGralSettings.DeviceID with
            // GetFirmwareFromResult as the callback. This method handles no result values itself.
            m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, ModbusReadWrite.ReadRegister, deviceValues,
                         GetFirmwareFromResult,
                         m_AutoResetEvent);

        }


        // ------------------------BAUDRATE-------------------------------

        public void GetBaudrate()
        {
            // Same 300 ms blocking pause as GetFirmwareNumber before the read is built.
            System.Threading.Thread.Sleep(300);

            DeviceValueDescription[] deviceValues;
            List<DeviceValueDescription> retValue = new List<DeviceValueDescription>();

            IValueVirtualizer defaultVirtualizer = new DefaultValueVirtualizer();
            IValueVirtualizer timeVirtualizer = new SecondsFrom1970Virtualizer();

            DeviceValueDescription dVD_BaudRateMin = new DeviceValueDescription();
            DeviceValueDescription dVD_BaudRateMax = new DeviceValueDescription();
            DeviceValueDescription dVD_BaudRate = new DeviceValueDescription();

            // Replaces the shared event field, so any caller still holding the event of an earlier
            // call will not be signaled through this one.
            m_AutoResetEvent = new AutoResetEvent(false);

            //BaudRateMin 
            dVD_BaudRateMin.Id = DeviceValueId.BaudRateMin;                         //< id
            // The three baud-rate registers are next to each other: 64388 is the current rate,
            // 64389 the minimum, and 64390 the maximum. All three are read-only UInt16 values.
            dVD_BaudRateMin.StartRegister = 64389;                                             //< startRegister
            dVD_BaudRateMin.DataType = DeviceValueDataType.UInt16;                         //< daten typen
            dVD_BaudRateMin.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly;
            dVD_BaudRateMin.ValueVirtualizer = defaultVirtualizer;


            //BaudRateMax
            dVD_BaudRateMax.Id = DeviceValueId.BaudRateMax;                         //< id
            dVD_BaudRateMax.StartRegister = 64390;                                             //< startRegister
            dVD_BaudRateMax.DataType = DeviceValueDataType.UInt16;                         //< daten typen
            dVD_BaudRateMax.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly;
            dVD_BaudRateMax.ValueVirtualizer = defaultVirtualizer;

            //BaudRate
            dVD_BaudRate.Id = DeviceValueId.BaudRate;                         //< id
            dVD_BaudRate.StartRegister = 64388;                                             //< startRegister
            dVD_BaudRate.DataType = DeviceValueDataType.UInt16;                         //< daten typen
            dVD_BaudRate.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly;
            dVD_BaudRate.ValueVirtualizer = defaultVirtualizer;

         
            // The list order (minimum, maximum, current) is not the register order; the
            // descriptions are handed over in this list order.
            retValue.Add(dVD_BaudRateMin);
            retValue.Add(dVD_BaudRateMax);
            retValue.Add(dVD_BaudRate);

            deviceValues = retValue.ToArray();

            // Same scheduling pattern as the firmware read, with GetBaudrateFromResult as the
            // callback.
            m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, ModbusReadWrite.ReadRegister, deviceValues,
                         GetBaudrateFromResult,
                         m_AutoResetEvent);

        }

        // ------------------------RESET-------------------------------

        public void ResetDevice()

      {

            // Builds a one-item write. A single UInt16 1 goes to register 5120 under the
            // ResetDevice id.
            List<DeviceValueDataItem> args = new List<DeviceValueDataItem>();

            IValueVirtualizer defaultVirtualizer = new DefaultValueVirtualizer();


            DeviceValueDescription dVD_ResetDevice = new DeviceValueDescription();



          
            // A fresh unsignaled event is stored and passed to the write task, as in the read
            // methods.
            m_AutoResetEvent = new AutoResetEvent(false);

            //FirmwareRestart 
            dVD_ResetDevice.Id = DeviceValueId.ResetDevice;                         //< id
            dVD_ResetDevice.StartRegister = 5120;                                             //< startRegister
            dVD_ResetDevice.DataType = DeviceValueDataType.UInt16;                         //< daten typen
            dVD_ResetDevice.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite;
            dVD_ResetDevice.ValueVirtualizer = defaultVirtualizer;


            // The value is cast to ushort so its type matches the UInt16 data type of the
            // description.
            DeviceValueDataItem itemRestart = new DeviceValueDataItem
            {
                Description = dVD_ResetDevice,
                Value = (ushort)1
            };
            args.Add(itemRestart);

            // write the items to the communication manager

            DeviceValueDataItem[] items = args.ToArray();
            // Schedules the write for CommunicationGralSettings.DeviceID with nullSolution as the
            // callback, and does not wait here.
            m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, items,
                                                         nullSolution,
                      m_AutoResetEvent);

        }

        /// <summary>
        /// Mirrors ResetDevice but writes the UInt16 value 1 to register 122 under the ModemStatus
        /// id. The local variable keeps the name dVD_ResetDevice.
        /// </summary>
        public void ResetModem()
        {

            List<DeviceValueDataItem> args = new List<DeviceValueDataItem>();

            IValueVirtualizer defaultVirtualizer = new DefaultValueVirtualizer();


            DeviceValueDescription dVD_ResetDevice = new DeviceValueDescription();




            // As in the other methods, this overwrites m_AutoResetEvent with a new unsignaled
            // event.
            m_AutoResetEvent = new AutoResetEvent(false);

            //ModemStatus 
            dVD_ResetDevice.Id = DeviceValueId.ModemStatus;                         //< id
            dVD_ResetDevice.StartRegister = 122;                                             //< startRegister
            dVD_ResetDevice.DataType = DeviceValueDataType.UInt16;                         //< daten typen
            dVD_ResetDevice.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite;
            dVD_ResetDevice.ValueVirtualizer = defaultVirtualizer;


            DeviceValueDataItem itemRestart = new DeviceValueDataItem
            {
                Description = dVD_ResetDevice,
                Value = (ushort)1
            };
            args.Add(itemRestart);

            // write the items to the communication manager

            DeviceValueDataItem[] items = args.ToArray();
            // Scheduled the same way as ResetDevice, with nullSolution as the callback and the new
            // event.
            m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, items,
                                                         nullSolution,
                      m_AutoResetEvent);

        }
    }
}

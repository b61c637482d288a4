/*
 * Builds a device description either from value descriptions supplied by firmware or from an XML
 * file in the directory of the executing assembly. The firmware path flattens group entries into
 * one entry per register. The XML path does one of two things, chosen by kind: it reads
 * deviceValueCell elements into value descriptions, or it reads communication schemes and creates
 * each scheme's encoders, register protocol and transport. Afterwards the value array can be
 * prepended to, appended to, filtered and searched by id. Protocol and transport lookups read
 * dictionaries that are filled only when a communication description is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceCommunication.Modbus;
using Dorderex.InstrumentLink.Devices.ValueVirtualizers;
using System.Xml.Linq;
using System.IO;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.DeviceCommunication.RS232;
using Dorderex.InstrumentLink.DeviceCommunication.Usb;
using Dorderex.InstrumentLink.DeviceCommunication.ModbusTCP;
using Dorderex.InstrumentLink.DeviceCommunication.Modem;

namespace Dorderex.InstrumentLink.DeviceInfo
{
    public class DeviceDescription
    {
        /// <summary>
        /// Flat array of value descriptions that have no groups left in them; lookups, additions
        /// and removals all work on it; it is only set by the firmware path or a StateMachineType
        /// load.
        /// </summary>
        private DeviceValueDescription[] m_DeviceValues;

        private DeviceValueDescription[] m_DeviceConfiguration;

        /// <summary>
        /// Per scheme, maps a dataType attribute string to the encoder instance created from its
        /// handler type name.
        /// </summary>
        private Dictionary<CommunicationScheme, Dictionary<string, object>> m_valueEncoders;
        private Dictionary<CommunicationScheme, IRegisterProtocol> m_RegisterProtocols;
        private Dictionary<CommunicationScheme, ITransport> m_Transports;

        /// <summary>
        /// This constructor is dedicated to Firmware DeviceDescriptions
        /// </summary>
        /// <param name="deviceConfiguration"></param>
        private DeviceDescription(DeviceValueDescription[] deviceConfiguration)
        {
            // Any failure during expansion is logged and then rethrown to the caller.
            // No instance with a null m_DeviceValues array is returned.
            try
            {
                List<DeviceValueDescription> Dvdl = new List<DeviceValueDescription>(); // DVD List
                // Output order follows input order, and each group is replaced in place by its
                // expansion, e.g. ObjectTotal 3 yields entries for c = 1, 2, 3 in sequence.
                foreach (DeviceValueDescription x in deviceConfiguration)
                {
                    DeviceValueDescription Dvd = x;                                     // My DVD
                    var DefValue = Dvd.DefaultValue;

                    if (GroupType.IsGroupID(Dvd.Id))                                    // This is a Group, expand it to DVD's
                    {
                        // Counters start at 1, so ObjectTotal 0 or negative makes a group vanish
                        // with no entries.
                        for (int c = 1; c <= Dvd.ObjectTotal; c++)
                        {

                            // For a double group, c is the outer loop and b the inner, so
                            // ObjectTotal 3 and Object2Total 2 give 6 entries ordered
                            // (1,1),(1,2),(2,1)…; every entry for one c gets the same DataName,
                            // because the name is built from c only.
                            if (GroupType.IsDoubleGroupID(Dvd.Id))
                            {
                                // Expand a group of groups

                                string SingName = GroupType.ToSingleString(Dvd.Id, Dvd.ObjectStart, c);
                                for (int b = 1; b <= Dvd.Object2Total; b++)
                                {
                                    Dvdl.Add(DVDInit.ToSingle(GroupType.ToDoubleRegister(Dvd.StartRegister, Dvd.ObjectOffset,
                                        c, Dvd.Object2Offset, b), GroupType.ToDoubleSingle(SingName, Dvd.ObjectStart, b),
                                        Dvd.DataType, Dvd.AllowedAccessDirection, Dvd.ValueVirtualizer,
                                        GroupType.ToSingleName(Dvd.DataName, Dvd.ObjectStart, c), Dvd.EnumType, DefValue));
                                }
                            }
                            else
                            {
                                // Do a standard expand of DVD

                                Dvdl.Add(DVDInit.ToSingle(GroupType.ToRegister(Dvd.StartRegister, Dvd.ObjectOffset,
                                    c), GroupType.ToSingle(Dvd.Id, Dvd.ObjectStart, c),
                                    Dvd.DataType, Dvd.AllowedAccessDirection, Dvd.ValueVirtualizer,
                                    GroupType.ToSingleName(Dvd.DataName, Dvd.ObjectStart, c), Dvd.EnumType, DefValue));
                            }
                        }
                    }
                    else
                    {
                        Dvdl.Add(Dvd);                                                  // No group. Just a DVD
                    }
                }
                m_DeviceValues = Dvdl.ToArray();


            }

            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceDescription and func. DeviceDescription(DeviceValueDescription[] deviceConfiguration)", ex.Message);
                throw;
            }
        }

        private DeviceDescription(string[] uri, KindOfDeviceDescription kind)
        {
            // Paths are taken relative to the assembly folder, e.g. uri "dev.xml" loads
            // "<assemblyDir>\dev.xml".
            string szPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";

            try
            {
                // Only the first element of uri is read here; the whole load sits inside one try,
                // so any parse error surfaces as an ApplicationException with the original
                // exception inside it.
                XElement di = XElement.Load(szPath + uri[0]);

                XElement[] allElem = new XElement[uri.Length];

                // Only use description of register mapping if relevant
                if (kind == KindOfDeviceDescription.StateMachineType)
                {
                    try
                    {
                        // One default virtualizer instance is shared by every cell that has no
                        // valueVirtualizer attribute.
                        IValueVirtualizer defVal = new DefaultValueVirtualizer();
                        List<DeviceValueDescription> dvdl = new List<DeviceValueDescription>(); // DVD List
                        foreach (XElement deviceValueCells in di.Element("deviceValueCells").Elements("deviceValueCell"))
                        {
                            DeviceValueDescription currentDevice = new DeviceValueDescription();
                            // A missing attribute returns null from Attribute, so .Value throws;
                            // an unknown enum name or a non-numeric startRegister also throws, and
                            // all of these end the whole load.
                            currentDevice.Id = DeviceValueIdFunction.ToID(deviceValueCells.Attribute("id").Value);
                            currentDevice.DataType = (DeviceValueDataType)Enum.Parse(typeof(DeviceValueDataType), deviceValueCells.Attribute("dataType").Value);
                            currentDevice.StartRegister = int.Parse(deviceValueCells.Attribute("startRegister").Value);
                            currentDevice.AllowedAccessDirection = (DeviceValueAllowedAccessDirection)Enum.Parse(typeof(DeviceValueAllowedAccessDirection), deviceValueCells.Attribute("allowedAccessDirection").Value);
                            var exp_valueVirtualizer = deviceValueCells.Attribute("valueVirtualizer");
                            if (exp_valueVirtualizer != null)
                            {
                                // Substring match: any attribute value containing this text
                                // selects the 1970 virtualizer, and every other value present
                                // falls to the online-time virtualizer.
                                if (exp_valueVirtualizer.Value.Contains("SecondsFrom1970Virtualizer"))
                                {
                                    currentDevice.ValueVirtualizer = new SecondsFrom1970Virtualizer();
                                } 
                                else
                                {
                                    currentDevice.ValueVirtualizer = new SecondsToTimeOnlineVirtualizer();
                                }
                                    
                            }
                            else
                            {
                                currentDevice.ValueVirtualizer = defVal;
                            }
                            
                            dvdl.Add(currentDevice);
                        }
                        m_DeviceValues = dvdl.ToArray();
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                // The dictionaries and AvailableCommunicationSchemes stay null unless this kind is
                // loaded, so the protocol and transport getters need a communication description.
                if (kind == KindOfDeviceDescription.CommunicationType)
                {
                    //Communication stuff;
                    m_RegisterProtocols = new Dictionary<CommunicationScheme, IRegisterProtocol>();
                    m_Transports = new Dictionary<CommunicationScheme, ITransport>();
                    m_valueEncoders = new Dictionary<CommunicationScheme, Dictionary<string, object>>();
                    List<CommunicationScheme> cslist = new List<CommunicationScheme>();

                    foreach (XElement scheme in di.Element("communication").Elements("scheme"))
                    {
                        // Enum.Parse throws on a type value that isn't a CommunicationScheme name;
                        // a repeated scheme type fails further on at m_valueEncoders.Add with a
                        // duplicate key.
                        CommunicationScheme cs = (CommunicationScheme)
                        Enum.Parse(typeof(CommunicationScheme), scheme.Attribute("type").Value);

                        cslist.Add(cs);
                        Dictionary<string, object> encoders = new Dictionary<string, object>();
                        foreach (var encoder in scheme.Element("encoders").Elements("encoder"))
                        {
                            var dataType = encoder.Attribute("dataType").Value;
                            var fullnametype = encoder.Attribute("handler").Value;
                            // Type.GetType needs a resolvable type name and returns null
                            // otherwise, which makes Activator.CreateInstance throw; each handler
                            // type needs a parameterless constructor.
                            Type CustomType = Type.GetType(fullnametype);
                            var myobj = Activator.CreateInstance(CustomType);
                            // A dataType repeated within one scheme makes Dictionary.Add throw.
                            encoders.Add(encoder.Attribute("dataType").Value,
                            Activator.CreateInstance(Type.GetType(encoder.Attribute("handler").Value)));
                        }

                        m_valueEncoders.Add(cs, encoders);

                        switch (cs)
                        {
                            case CommunicationScheme.DorderexChatterModbus:
                            {
                                // The scheme's encoders are already registered, but this throw
                                // aborts the whole load, wrapped as an ApplicationException.
                                throw new Exception("Chatter is not supported");
                            }
                            case CommunicationScheme.DorderexModbusOverRS232:
                            {
                                m_RegisterProtocols.Add(cs, new DorderexModbusProtocol());
                                m_Transports.Add(cs, new RS232Transport());
                                break;
                            }
                            case CommunicationScheme.DorderexUsb:
                            {
                                m_RegisterProtocols.Add(cs, new DorderexUsbProtocol() );
                                m_Transports.Add(cs, new DorderexUsbTransport() );
                                break;
                            }
                                case CommunicationScheme.ModbusOverModem:
                                {
                                    m_RegisterProtocols.Add(cs, new DorderexModbusProtocol());
                                    m_Transports.Add(cs, new ModemTransport());
                                    break;
                                }
                            case CommunicationScheme.ModbusTcp:
                            {
                                m_RegisterProtocols.Add(cs, new TCPModbusProtocol());
                                    m_Transports.Add(cs, new TCPTransport());
                                    break;
                            }
                            // Wi-Fi uses the same protocol and transport types as plain TCP, each
                            // scheme getting its own instances.
                            case CommunicationScheme.ModbusTcpWifi:
                            {
                                    m_RegisterProtocols.Add(cs, new TCPModbusProtocol());
                                    m_Transports.Add(cs, new TCPTransport());
                                    break;
                            }
                        }
                    }

                    // Schemes are listed in the order they appear in the XML.
                    AvailableCommunicationSchemes = cslist.ToArray();
                }
                
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error in parsing DeviceDescription xml file ", ex);
            }
        }

        /// <summary>
        /// Generate a DeviceDescription from an xml file
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static DeviceDescription LoadFrom(string uri, KindOfDeviceDescription kind)
        {
            return new DeviceDescription(new string[] { uri }, kind);
        }

        public static DeviceDescription LoadFromFW(DeviceValueDescription[] devicesConfiguration)
        {
            return new DeviceDescription(devicesConfiguration);
        }

        public static DeviceDescription LoadFrom(string[] uriArray, KindOfDeviceDescription kind)
        {
            return new DeviceDescription(uriArray, kind);
        }

        /// <summary>
        /// Puts the new entries ahead of the existing ones, so GetSingleDVD finds an added entry
        /// before an older one with the same Id; m_DeviceValues must be non-null.
        /// </summary>
        public void addToList(DeviceValueDescription[] ToBeAdded)
        {
            List<DeviceValueDescription> Dvdl = new List<DeviceValueDescription>(); // DVD List

            foreach (DeviceValueDescription Dvd in ToBeAdded)
            {
                Dvdl.Add(Dvd);
            }

            foreach (DeviceValueDescription Dvd in m_DeviceValues)
            {
                Dvdl.Add(Dvd);
            }

            m_DeviceValues = Dvdl.ToArray();
        }

        public DeviceValueDescription[] DeviceValueDescriptions
        {
            get
            {
                return m_DeviceValues;
            }
        }

        /// <summary>
        /// Unlike addToList, this appends to the end, so existing entries with the same Id keep
        /// priority in GetSingleDVD.
        /// </summary>
        public void AddExtraRegisters(DeviceValueDescription[] RegToAdd)
        {
            m_DeviceValues = (m_DeviceValues.Concat(RegToAdd)).ToArray();
        }

        public void RemoveExtraRegisters(DeviceValueId[] RegToAdd)
        {
            // Removes every entry whose Id equals any given id, including duplicates; ids that
            // aren't present are ignored.
            DeviceValueDescription[] See = m_DeviceValues.Where(x => !(RegToAdd.Any(z => z == x.Id))).ToArray();
            m_DeviceValues = (See).ToArray();
        }

        /// <summary>
        /// Linear scan that returns the first match in array order, or null if no entry has this
        /// Id.
        /// </summary>
        public DeviceValueDescription GetSingleDVD(DeviceValueId Id)
        {
            foreach (DeviceValueDescription a in m_DeviceValues)
            {
                if (a.Id == Id)
                    return a;
            }

            return null;
        }

        public CommunicationScheme[] AvailableCommunicationSchemes
        {
            get;
            private set;
        }

        public IRegisterProtocol GetRegisterProtocol(CommunicationScheme scheme)
        {
            // Dictionary indexer: throws KeyNotFoundException for a scheme that wasn't loaded.
            return m_RegisterProtocols[scheme];
        }

        public ITransport GetTransport(CommunicationScheme scheme)
        {
            var time = new CommunicationSchemeTime(scheme);
            // Returns the single transport instance created at load, so repeated calls for one
            // scheme share it; unknown schemes throw KeyNotFoundException.
            return m_Transports[scheme];
        }




    }
}

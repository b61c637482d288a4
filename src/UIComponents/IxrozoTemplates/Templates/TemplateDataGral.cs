/*
 * Reads device configuration values through an injected IDeviceValueSupplier and turns them into
 * counts and labels used to size templates. Each property queries the supplier again on every get,
 * so results follow the current device values and nothing is cached. Most counts come from parsing
 * the string form of the supplied object and fall back to 0 when the value is null or not an
 * integer. A few depend on ConfigVersion.DeviceTypeConfiguration instead, and the pump-control and
 * SR counts are only read once their in-use flags match. The two WGS page values each pack two
 * 16-bit fields into one unsigned number.
 */
using System;
using System.Linq;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates
{
    public class TemplateDataGral
    {
        /// <summary>
        /// The supplier is stored without a null check. Every supplier-backed property dereferences
        /// it, so a null here only surfaces on the first read.
        /// </summary>
        public TemplateDataGral(IDeviceValueSupplier deviceValueSupplier)
        {
            m_DeviceValueSupplier = deviceValueSupplier;
        }
        public int AIAmount
        {
            get
            {
                int val = 0;
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI );
                if (tempVal != null)
                {
                    // The empty branch is intended: TryParse sets val to 0 on failure, so a
                    // non-integer value still yields 0.
                    if (int.TryParse(tempVal.ToString(), out val))
                    {
                    }
                }
                return val;
            }
        }
        public int DIAmount
        {
            get
            {
                int val = 0;
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI);
                if (tempVal != null)
                {
                    if (int.TryParse(tempVal.ToString(), out val))
                    {
                    }
                }
                return val;
            }
        }
        public int IFAmount
        {
            get
            {
                int val;
                // No device value is read here: nConnect gives 8 and every other device type gives
                // 16. VAIAmount uses the same rule.
                if (ConfigVersion.DeviceTypeConfiguration == DeviceType.nConnect)
                {
                    val = 8;
                }
                else
                {
                    val = 16;
                }
                return val;
            }
        }
        public int MCCAmount
        {
            get
            {
                int val = 0;
                //MCC
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.MCCAmount);
                if (tempVal != null)
                {
                    if (int.TryParse(tempVal.ToString(), out val))
                    {

                    }
                }
                return val;
            }
        }
        /// <summary>
        /// Counts MCC entries from the device's MCCAmountAqT value, checked against the static MCC
        /// list.
        /// </summary>
        public int MCCaqvAmount
        {
            get
            {
                int val = 0;
                // The static MCC list length is the expected count; it is computed first so it can
                // be compared with the parsed device value.
                int valListCountStatic = MCCList.MCC_ValuesList.Count();
                //MCC
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.MCCAmountAqT);
                if (tempVal != null)
                {
                    if (int.TryParse(tempVal.ToString(), out val))
                    {
						// A mismatch is only logged with both numbers, for example "id12 and
						// list10". The device value is still returned, not the list length.
						if (val != valListCountStatic)
						{
							ProgramLogCSVFileClass.AddToProgramLogFile(
							true, 
							"Error in TemplatesGeneration and func. MCCaqvAmount()", 
							"id" + val.ToString() + " and list" + valListCountStatic);
						}
					}
                }
                return val;
            }
        }
        public int ParameterAmount
        {
            get
            {
                int val = 0;
                //Parameter
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.ParameterNumberOf);
                if (tempVal != null)
                {
                    if (int.TryParse(tempVal.ToString(), out val))
                    {

                    }
                }
                return val;
            }
        }
        public int RemoteControlAmount
        {
            get
            {
                int val = 0;
                //RemoteControl
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.RemoteControlNumberOf);
                if (tempVal != null)
                {
                    if (int.TryParse(tempVal.ToString(), out val))
                    {

                    }
                }
                return val;
            }
        }
        public int VAIAmount
        {
            get
            {
                int val;
                if (ConfigVersion.DeviceTypeConfiguration == DeviceType.nConnect)
                {
                    val = 8;
                }
                else
                {
                    val = 16;
                }
                return val;
            }
        }
        public int WGDSignalAmount
        {
            get
            {
                int val = 0;
                //WGDSignal
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.WGDAmount);
                if (tempVal != null)
                {
                    if (int.TryParse(tempVal.ToString(), out val))
                    {

                    }
                }
                return val;
            }
        }
        public int WGHLogAmount
        {
            get
            {
                int val = 0;
                //WGHLog
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.WGHAmount);
                if (tempVal != null)
                {
                    if (int.TryParse(tempVal.ToString(), out val))
                    {

                    }
                }
                return val;
            }
        }
        public string WGSProductID
        {
            get
            {
                string val = "";
                //WGS
                uint uval;
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.WGSPage1Amount);
                if (tempVal != null)
                {
                    if (uint.TryParse(tempVal.ToString(), out uval))
                    {
                        // The upper 16 bits of the WGSPage1Amount value become the product ID
                        // string, so 0x00030005 gives "3". The result is an empty string when the
                        // value is missing or is not an unsigned integer.
                        val = (uval >> 16).ToString();
                    }
                }
                return val;
            }
        }
        public int WGSPage1amount
        {
            get
            {
                int val = 0;
                //WGS
                uint uval;
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.WGSPage1Amount);
                if (tempVal != null)
                {
                    if (uint.TryParse(tempVal.ToString(), out uval))
                    {
                        // Takes the lower 16 bits of the same value that WGSProductID reads, so
                        // 0x00030005 gives 5. The result is always in 0..65535.
                        val = (int)uval & 0xFFFF;
                    }
                }
                return val;
            }
        }
        public int WGSPage2amount
        {
            get
            {
                int val = 0;
                //WGS
                uint uval;
                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.WGSPage2Amount);
                if (tempVal != null)
                {
                    if (uint.TryParse(tempVal.ToString(), out uval))
                    {
                        // Same low-16-bit extraction as page 1, but applied to the page 2 device
                        // value.
                        val = (int)uval & 0xFFFF;
                    }
                }
                return val;
            }
        }
        public int PC1Amount
        {
            get
            {
                int val = 0;
                // Both flags are fetched before the null check, so both reads happen even when one
                // of them is missing.
                object tempUse = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl1InUseYesNo);

                object tempMon = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl1MonitoringInUse);

                // Both flags must be present before they are unboxed. The pump count is only read
                // when both flags equal 1; otherwise 0 is returned.
                if (tempUse != null && tempMon != null)
                {
                    // These casts are unboxing conversions, so the supplier must return both flags
                    // as a boxed ushort; any other boxed type throws InvalidCastException.
                    bool UF = (ushort)tempUse == 1;
                    bool UP = (ushort)tempMon == 1;
                    if (UF == true && UP == true)
                    {
                        object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount);
                        if (tempVal != null)
                        {
                            if (int.TryParse(tempVal.ToString(), out val))
                            {

                            }
                        }
                    }
                }
                return val;
            }
        }
        public int PC2Amount
        {
            get
            {
                int val = 0;
                // Pump control 2 is not read at all for nConnect, which always gets 0. For other
                // device types the rules match PC1Amount.
                if (ConfigVersion.DeviceTypeConfiguration != DeviceType.nConnect)
                {
                    object tempUse = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2InUseYesNo);

                    object tempMon = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2MonitoringInUse);

                    if (tempUse != null && tempMon != null)
                    {
                        bool UF = (ushort)tempUse == 1;
                        bool UP = (ushort)tempMon == 1;
                        if (UF == true && UP == true)
                        {
                            object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount);
                            if (tempVal != null)
                            {
                                if (int.TryParse(tempVal.ToString(), out val))
                                {

                                }
                            }
                        }
                    }
                }
                return val;
            }
        }
        public int SRamount
        {
            get
            {
                int val = 0;
                // nConnect devices skip the check entirely and report 0.
                if (ConfigVersion.DeviceTypeConfiguration != DeviceType.nConnect)
                {
                    //Check if 850015 is used
                    object tempUse = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.SmartRunVFDInUse);
                    int intVal = 0;
                    // The SR amount is only read when the in-use value parses to exactly 6. Any
                    // other value, or one that does not parse, leaves 0.
                    int value850015 = 6;
                    if (tempUse != null)
                    {
                        if (int.TryParse(tempUse.ToString(), out intVal))
                        {
                            if (intVal == value850015)
                            {
                                object tempVal = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.SmartRunVFDAmount);
                                if (tempVal != null)
                                {
                                    // Unlike the other properties this uses ushort.Parse, so a
                                    // present value that is not a number in 0..65535 throws
                                    // instead of falling back to 0.
                                    val = ushort.Parse(tempVal.ToString());
                                }
                            }
                        }

                    }
                }
                return val;
            }
        }

        /// <summary>
        /// Returns every CustomDataLabels value via EnumHelper when
        /// ConfigVersion.Is844015EnableParams is set, and an empty array otherwise, never null.
        /// </summary>
        public EnumValueWithRawValue[] EnumLabels
        {
            get
            {
                if (ConfigVersion.Is844015EnableParams)
                {
                    return EnumHelper.GetAllValues(typeof(CustomDataLabels));
                }
                else
                {
                    return new EnumValueWithRawValue[] { };
                }
            }
        }
        #region Variables
        /// <summary>
        /// Set once by the constructor and read by every supplier-backed property.
        /// </summary>
        IDeviceValueSupplier m_DeviceValueSupplier;
        #endregion Variables
    }
}

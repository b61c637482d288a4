/*
 * Shows one device slot as a row of labels: the slot id, the device type and, for supported types,
 * the primary and secondary name, value and unit. The constructor fills the labels and turns
 * numeric unit codes into display text through per-type unit enums. A code that no enum defines is
 * shown as its number. Working out the primary unit also sets a suffix for SuSix devices, which
 * the constructor then appends to the device type label. Failures in the helper methods are logged
 * and yield empty text.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.INETScanning
{
    /// <summary>
    /// Interaction logic for INETScanningItem.xaml
    /// </summary>
    public partial class INETScanningItem : UserControl
    {
        /// <summary>
        /// Device type cast from the raw number; it is used only after the check stored in
        /// m_IsDeviceType passes.
        /// </summary>
        private INETDevices m_currentDevice;
        /// <summary>
        /// Second line for the type label, naming which quantity a SuSix unit code belongs to; it
        /// is set only as a side effect of GetDevicePUnit.
        /// </summary>
        private string m_SusixType = "";
        private bool m_IsDeviceType = false;

        public INETScanningItem(INETDeviceData INETData)
        {
            InitializeComponent();

            m_DeviceID.Content = INETData.DeviceID.ToString();
            // An undefined type number skips all measurement labels and gives an empty type text.
            m_IsDeviceType = (Enum.IsDefined(typeof(INETDevices), (int)INETData.DeviceType));
            m_currentDevice = (INETDevices)INETData.DeviceType;

            if (m_IsDeviceType)
            {
                // Other defined types leave the measurement labels as the markup sets them.
                if (m_currentDevice == INETDevices.SuSix || m_currentDevice == INETDevices.Magflux || m_currentDevice == INETDevices.Oxix)
                {
                    m_DeviceNamePrimary.Content = INETData.PrimaryDeviceName.ToString();
                    m_DeviceValuePrimary.Content = INETData.PrimaryValue.ToString();
                    // This call must run before the type label below is set, because it fills
                    // m_SusixType.
                    m_DeviceUnitPrimary.Content = GetDevicePUnit(INETData.DeviceType, INETData.PrimaryUnit);
                    
                    if (m_currentDevice == INETDevices.Magflux || m_currentDevice == INETDevices.Oxix)
                    {
                        m_DeviceNameSecondary.Content = INETData.SecondaryDeviceName.ToString();
                        m_DeviceValueSecondary.Content = INETData.SecondaryValue.ToString();
                        m_DeviceUnitSecondary.Content = GetDeviceSUnit(INETData.DeviceType, INETData.SecondaryUnit);
                    }
                }
            }
            
            // For a SuSix turbidity unit the label reads the device name, a line break, then the
            // turbidity text.
            m_DeviceType.Content = GetDeviceType(typeof(INETDevices), INETData.DeviceType) + m_SusixType;
        }

        /// <summary>
        /// Returns the display text for a defined type number and an empty string otherwise. The
        /// cast always uses INETDevices, so enumDev is expected to be that type.
        /// </summary>
        private string GetDeviceType(Type enumDev, UInt16 typeNr)
        {
            string retVal = "";
            try
            {
                Boolean IsDeviceType = (Enum.IsDefined(enumDev, (int)typeNr));
                if (IsDeviceType)
                {
                    retVal = EnumResolver.GetUIText((INETDevices)typeNr);
                }
                return retVal;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in GetDeviceType and func. GetDevicePUnit()", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Chooses the unit enum by device type: FlowUnit for Magflux, DissolvedOxygen for Oxix,
        /// and Turbidity or SuspendedSolid for SuSix. For example, a Magflux unit code that
        /// FlowUnit does not define, such as 7, is shown as "7". A type number that is not defined
        /// returns an empty string.
        /// </summary>
        private string GetDevicePUnit(UInt16 typeNr, UInt16 unit)
        {
            string retVal = "";
            try
            {
                Boolean IsDeviceType = (Enum.IsDefined(typeof(INETDevices), (int)typeNr));
                if (IsDeviceType)
                {
                    switch ((INETDevices)typeNr)
                    {

                        case (INETDevices.NotInUse):
                            // A slot marked NotInUse shows a placeholder instead of a unit.
                            retVal = "_";
                            break;
                        case INETDevices.Magflux:
                            if (Enum.IsDefined(typeof(FlowUnit), (int)unit))
                            {
                                retVal = EnumResolver.GetUIText((FlowUnit)unit);
                            }
                            else
                            {
                                retVal = unit.ToString();
                            }
                            break;
                        case INETDevices.Oxix:
                            if (Enum.IsDefined(typeof(DissolvedOxygen), (int)unit))
                            {
                                retVal = EnumResolver.GetUIText((DissolvedOxygen)unit);
                            }
                            else
                            {
                                retVal = unit.ToString();
                            }
                            break;
                        case INETDevices.SuSix:
                            // Turbidity is tested first, so a code defined in both enums is shown
                            // as a turbidity unit.
                            if (Enum.IsDefined(typeof(Turbidity), (int)unit))
                            {
                                retVal = EnumResolver.GetUIText((Turbidity)unit);
                                m_SusixType = "\n" + CompanyNameOEM.OEMLanguageString("Global_Turbidity");
                            }
                            else if (Enum.IsDefined(typeof(SuspendedSolid), (int)unit))
                            {
                                retVal = EnumResolver.GetUIText((SuspendedSolid)unit);
                                m_SusixType = "\n" + CompanyNameOEM.OEMLanguageString("Global_Suspended_Solids");
                            }
                            else
                            {
                                retVal = unit.ToString();
                                // Clearing the suffix keeps an unknown code from showing a
                                // measurement kind.
                                m_SusixType = "";
                            }
                            break;
                        default:
                            // Defined types with no unit enum show the raw code.
                            retVal = unit.ToString();
                            break;
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in INETScanningItem and func. GetDevicePUnit()", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Same pattern as GetDevicePUnit for the secondary measurement: VolumeUnit for Magflux and
        /// Temperature for Oxix. This method never changes m_SusixType.
        /// </summary>
        private string GetDeviceSUnit(UInt16 typeNr, UInt16 unit)
        {
            string retVal = "";
            try
            {
                Boolean IsDeviceType = (Enum.IsDefined(typeof(INETDevices), (int)typeNr));
                if (IsDeviceType)
                {
                    switch ((INETDevices)typeNr)
                    {
                        case (INETDevices.NotInUse):
                            retVal = "_";
                            break;
                        case INETDevices.Magflux:
                            if (Enum.IsDefined(typeof(VolumeUnit), (int)unit))
                            {
                                retVal = EnumResolver.GetUIText((VolumeUnit)unit);
                            }
                            else
                            {
                                retVal = unit.ToString();
                            }
                            break;
                        case INETDevices.Oxix:
                            if (Enum.IsDefined(typeof(Temperature), (int)unit))
                            {
                                retVal = EnumResolver.GetUIText((Temperature)unit);
                            }
                            else
                            {
                                retVal = unit.ToString();
                            }
                            break;
                        default:
                            retVal = unit.ToString();
                            break;
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in INETScanningItem and func. GetDeviceSUnit()", ex.Message);
                return "";
            }
        }

    }
}

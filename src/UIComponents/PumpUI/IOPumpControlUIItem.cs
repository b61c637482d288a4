/*
 * Shows one pump control's level value and its unit in two labels, bound through a
 * UIDeviceValuesContainerHelper. The constructor picks the device value IDs from the pump control
 * number: the energy-optimizing control uses fixed IDs, while PumpControl1 and PumpControl2 build
 * the enum name from the number, so a control whose numeric value is 2 uses OnlinePC2LevelValue,
 * OnlinePC2LevelValueUnitCode and OnlinePC2LevelValuePrecision. GetLiveElements and
 * GetElementsOnce return the same IDs the constructor registers, so the owner can request exactly
 * those values and feed them back through ProcessUpdatedValues.
 */
namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    using Dorderex.InstrumentLink.Base;
    using Common.Reflection;
    using DeviceInfo;
    using Dorderex.InstrumentLink.Devices;
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using UIComponents.Connect.DeviceValueEnums;

    public partial class IOPumpControlUIItem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public IOPumpControlUIItem(IDeviceValueSupplier deviceValueSupplier, string nameLabel, PumpControlNumber pumpControlNumber)
        {
            InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Raised events are re-sent with this control as sender, so listeners see the item
            // rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_IONameLabel.Content = nameLabel;

            // Number of decimals for the level label; int.TryParse sets it to 0 when the stored
            // precision text does not parse.
            int precision = 0;

            // Any other pump control number registers nothing, leaving the level and unit labels
            // with their XAML content.
            switch (pumpControlNumber)
            {
                case PumpControlNumber.PumpControlEnergyOptimizing:
                    {
                        var precisionResult = deviceValueSupplier.GetCurrentValue(DeviceValueId.OnlinePEOLevelValuePrecision);
                        if (int.TryParse(precisionResult.ToString(), out precision))
                        {
                        }

                        // The level is shown as a 32-bit float with precision decimals, and the
                        // unit code as a 16-bit value translated through AllUnitType.
                        m_ContainerHelper.RegisterUILiveDataLabel(m_IONiveau, DeviceValueId.OnlinePEOLevelValue, DeviceValueVirtualDataType.F32, precision);
                        m_ContainerHelper.RegisterUILiveDataLabelEnums(m_IOUnit, DeviceValueId.OnlinePEOLevelValueUnitCode, DeviceValueVirtualDataType.UInt16, typeof(Connect.DeviceValueEnums.AllUnitType));
                        break;
                    }

                case PumpControlNumber.PumpControl1:
                case PumpControlNumber.PumpControl2:
                    {
                        // EnumHelper.Parse maps the formatted name onto a DeviceValueId, so the
                        // name, including the number taken from pumpControlNumber, must match an
                        // enum member.
                        var precisionResult = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("OnlinePC{0}LevelValuePrecision", (ushort)pumpControlNumber)));
                        if (int.TryParse(precisionResult.ToString(), out precision))
                        {
                        }

                        m_ContainerHelper.RegisterUILiveDataLabel(m_IONiveau, EnumHelper.Parse<DeviceValueId>(String.Format("OnlinePC{0}LevelValue", (ushort)pumpControlNumber)), DeviceValueVirtualDataType.F32, precision);
                        m_ContainerHelper.RegisterUILiveDataLabelEnums(m_IOUnit, EnumHelper.Parse<DeviceValueId>(String.Format("OnlinePC{0}LevelValueUnitCode", (ushort)pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(Connect.DeviceValueEnums.AllUnitType));

                        break;
                    }
            }
        }

        /// <summary>
        /// Passes the values to the helper, which holds the two label registrations made in the
        /// constructor.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Returns the level and unit IDs, in that order; it must be called with the same number
        /// passed to the constructor, or the list will not match the registered labels. Other
        /// numbers give an empty array.
        /// </summary>
        public DeviceValueId[] GetLiveElements(PumpControlNumber pumpControlNumber)
        {
            List<DeviceValueId> results = new List<DeviceValueId>();

            try
            {
                switch (pumpControlNumber)
                {
                    case PumpControlNumber.PumpControlEnergyOptimizing:
                       results.Add(DeviceValueId.OnlinePEOLevelValue);
                       results.Add(DeviceValueId.OnlinePEOLevelValueUnitCode);
                            break;

                    case PumpControlNumber.PumpControl1:
                    case PumpControlNumber.PumpControl2:
                        {
                            results.Add(EnumHelper.Parse<DeviceValueId>(String.Format("OnlinePC{0}LevelValue", (ushort)pumpControlNumber)));
                            results.Add(EnumHelper.Parse<DeviceValueId>(String.Format("OnlinePC{0}LevelValueUnitCode", (ushort)pumpControlNumber)));
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // If building an ID throws, the error is logged and whatever was added before it
                // is still returned, so the array may hold only the level ID or nothing.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "IOPumpControlUIItem in GetLiveElements()! ", ex.Message);
            }
            return results.ToArray();
        }

        /// <summary>
        /// Returns only the precision ID, which the constructor reads once to fix the number of
        /// decimals.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(PumpControlNumber pumpControlNumber)
        {
            List<DeviceValueId> results = new List<DeviceValueId>();

            try
            {
                switch (pumpControlNumber)
                {
                    case PumpControlNumber.PumpControlEnergyOptimizing:
                        results.Add(DeviceValueId.OnlinePEOLevelValuePrecision);
                        break;

                    case PumpControlNumber.PumpControl1:
                    case PumpControlNumber.PumpControl2:
                        {
                            results.Add(EnumHelper.Parse<DeviceValueId>(String.Format("OnlinePC{0}LevelValuePrecision", (ushort)pumpControlNumber)));
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "IOPumpControlUIItem in GetElementsOnce()!", ex.Message);
            }
            return results.ToArray();
        }

        /// <summary>
        /// Replaces the name passed to the constructor with the translated level heading; the
        /// constructor never calls this, so the caller decides whether the given name or the
        /// translation is shown.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Niveau
                m_IONameLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Niveau");

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOPumpControlUIItem and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}

/*
 * Builds a WPF view of one pump control: a well graphic showing the water level, one item per
 * pump, and info boxes, all fed by an IDeviceValueSupplier. The constructor reads the pump count,
 * analog input number and two YesNo flags for the chosen control type, and builds child controls
 * only when all four pass. Each child's DeviceValuesChanged is re-raised from this control. Each
 * child's value ids are collected into LiveElements and ElementsOnce. ProcessUpdatedValues passes
 * each update down to the children and rescales the water height from the level input's value.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    /// <summary>
    /// Interaction logic for PumpControlUI.xaml
    /// </summary>
    public partial class PumpControlUI : UserControl, IUIDeviceValuesContainer
    {


        #region Members

        /// <summary>
        /// Helper that receives the updates passed to ProcessUpdatedValues before the children do.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Scaled values of the level analog input at 4 mA and 20 mA, the ends of the water-height
        /// range. They stay 0 unless the constructor's setup condition passes.
        /// </summary>
        private float m_4mA = 0;
        private float m_20mA = 0;
        private PumpControlNumber m_pumpControlNumber;
        /// <summary>
        /// Filled by PumpControlType or PumpEnergyOptimizingType. They stay at their defaults when
        /// neither runs, so the constructor's setup condition fails and nothing is built.
        /// </summary>
        private int m_NumberOfPumps = 0;
        private int m_PumpControlAnalogInputNumber = 0;
        private YesNo m_PumpControlControlWordInUse;
        private YesNo m_PumpControlControlInUse;
        private CompanyNameOEM m_companySettings;

        #endregion Members

        #region Constructors

        public PumpControlUI(IDeviceValueSupplier deviceValueSupplier, PumpControlNumber pumpControlNumber, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            this.m_companySettings = companySettings;
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            m_pumpControlNumber = pumpControlNumber;
            this.m_DisplayImage.Visibility = Visibility.Collapsed;
            this.m_BorderVisible.Visibility = Visibility.Collapsed;
            // Starting split of the well before any level value arrives: 20 parts back wall to 80
            // parts water.
            this.m_BackWallHight.Height = new GridLength(0.2, GridUnitType.Star);
            this.m_WaterHight.Height = new GridLength(0.8, GridUnitType.Star);
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);

            try
            {
                // The type method must run before the check below, because it sets the four fields
                // the check reads. A PumpControlNumber not named here leaves those fields at their
                // defaults and the view empty.
                switch (m_pumpControlNumber)
                {
                    case PumpControlNumber.PumpControl1:
                    case PumpControlNumber.PumpControl2:
                        // The numeric value of the enum member is spliced into device value id
                        // names such as "PumpControl" + n + "PumpsCount".
                        PumpControlType(deviceValueSupplier, (UInt16)pumpControlNumber);
                        break;
                    case PumpControlNumber.PumpControlEnergyOptimizing:
                        PumpEnergyOptimizingType(deviceValueSupplier);
                        break;
                }
                // Same four-part condition the type methods use, so the well graphic appears only
                // when the info boxes were also built.
                if (m_NumberOfPumps > 0 && m_PumpControlAnalogInputNumber > 0 && m_PumpControlControlWordInUse == YesNo.Yes && m_PumpControlControlInUse == YesNo.Yes)
                {
                    // The id names are built from the analog input number, for example
                    // "AnalogInput" + 3 + "Scaling4mA" when the input number is 3.
                    m_4mA = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AnalogInput" + m_PumpControlAnalogInputNumber + "Scaling4mA"));
                    m_20mA = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AnalogInput" + m_PumpControlAnalogInputNumber + "Scaling20mA"));

                    m_DisplayImage.Visibility = Visibility.Visible;
                    m_BorderVisible.Visibility = Visibility.Visible;

                    PumpControlUIItem pumpControlUIItem = new PumpControlUIItem(deviceValueSupplier, m_PumpControlAnalogInputNumber);
                    pumpControlUIItem.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

                    LiveElements.Add(pumpControlUIItem.GetLiveElements());
                    ElementsOnce.Add(pumpControlUIItem.GetElementsOnce());

                    m_AINiveau.Children.Add(pumpControlUIItem);

                    // Pump indexes run from 1 to m_NumberOfPumps, and each item gets its own live
                    // ids.
                    for (int i = 1; i <= m_NumberOfPumps; i++)
                    {
                        PumpUIItem pumpUIItem = new PumpUIItem(deviceValueSupplier, m_pumpControlNumber, i);
                        pumpUIItem.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                        m_PumpsInWell.Children.Add(pumpUIItem);
                        LiveElements.Add(pumpUIItem.GetLiveElements(m_pumpControlNumber, i));
                    }

                    // With exactly one pump, a second PumpUIItem with index 0 is added to the
                    // well. Its events are not forwarded and it adds no live ids.
                    if (m_NumberOfPumps == 1)
                    {
                        PumpUIItem pumpUIItem = new PumpUIItem(deviceValueSupplier, m_pumpControlNumber, 0);
                        m_PumpsInWell.Children.Add(pumpUIItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during setup is logged, and the control stays with whatever children
                // were added before the failure.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControlUI and func. PumpControlUI()", ex.Message);
            }
        }

        #endregion Constructors

        #region IUIDeviceValuesContainer

        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check even when nothing
        /// has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        /// <summary>
        /// Pushes one batch of changed values to the helper and to every child of each panel. Then,
        /// if the batch holds the level input's scaled value, it resizes the two grid rows that
        /// draw the water.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            try
            {
                IUIDeviceValuesContainer container;
                // Each child must implement IUIDeviceValuesContainer. A child that does not makes
                // the cast throw, and the outer catch then skips the remaining panels and the
                // water-height update.
                foreach (var element in m_PumpsInWell.Children)
                {
                    container = (IUIDeviceValuesContainer)element;
                    container.ProcessUpdatedValues(values);
                }

                foreach (var element in m_PumpInfoBoxes.Children)
                {
                    container = (IUIDeviceValuesContainer)element;
                    container.ProcessUpdatedValues(values);
                }

                foreach (var element in m_AINiveau.Children)
                {
                    container = (IUIDeviceValuesContainer)element;
                    container.ProcessUpdatedValues(values);
                }

                foreach (var element in m_Colum1.Children)
                {
                    container = (IUIDeviceValuesContainer)element;
                    container.ProcessUpdatedValues(values);
                }

                foreach (var element in m_Colum2.Children)
                {
                    container = (IUIDeviceValuesContainer)element;
                    container.ProcessUpdatedValues(values);
                }

                foreach (var element in m_LevelSetpoints.Children)
                {
                    container = (IUIDeviceValuesContainer)element;
                    container.ProcessUpdatedValues(values);
                }

                foreach (var element in m_Data.Children)
                {
                    container = (IUIDeviceValuesContainer)element;
                    container.ProcessUpdatedValues(values);
                }

                //Water hight in well scaling
                if (m_PumpControlAnalogInputNumber > 0)
                {
                    if (values.ContainsKey(EnumHelper.Parse<DeviceValueId>("OnlineAI" + m_PumpControlAnalogInputNumber + "ScalledValue")) == true)
                    {
                        // The unboxing cast needs a boxed float. Any other type throws, and the
                        // outer catch logs it.
                        float actual = (float)values[EnumHelper.Parse<DeviceValueId>("OnlineAI" + m_PumpControlAnalogInputNumber + "ScalledValue")];
                        // Position as a percent of the 4 to 20 mA range. Example: with m_4mA 0,
                        // m_20mA 5 and actual 2, IFPosition is 2 / 5 × 100 = 40, giving 40 parts
                        // water to 60 parts wall.
                        float IFPosition = ((actual - m_4mA) / (m_20mA - m_4mA) * 100);
                        try
                        {
                            // GridLength rejects negative, NaN and infinite values. A reading
                            // above the 20 mA value makes the wall part negative, and one below
                            // the 4 mA value makes the water part negative. Either way control
                            // falls into the catch below.
                            m_WaterHight.Height = new GridLength(IFPosition, GridUnitType.Star);
                            m_BackWallHight.Height = new GridLength(100 - IFPosition, GridUnitType.Star);
                        }
                        catch (Exception)
                        {
                            // Above 100, including +infinity when both scaling values are equal,
                            // the well is drawn full. Anything else that threw, such as a negative
                            // value or NaN, is drawn empty.
                            if (IFPosition > 100)
                            {
                                m_WaterHight.Height = new GridLength(100, GridUnitType.Star);
                                m_BackWallHight.Height = new GridLength(0, GridUnitType.Star);
                            }
                            else
                            {
                                m_WaterHight.Height = new GridLength(0, GridUnitType.Star);
                                m_BackWallHight.Height = new GridLength(100, GridUnitType.Star);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error PumpControlUI in ProcessUpdatedValues() - Foreach!", ex.Message);
            }
        }

        /// <summary>
        /// One array per child, filled during construction. GetLiveElements and GetElementsOnce
        /// flatten these lists.
        /// </summary>
        List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        /// <summary>
        /// Concatenates the live id arrays in the order the children were built. Duplicates are
        /// kept.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> list = new List<DeviceValueId>();
            try
            {
                foreach (DeviceValueId[] dvId in LiveElements)
                {
                    foreach (DeviceValueId dv in dvId)
                    {
                        list.Add(dv);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlUI in GetLiveElements()! ", ex.Message);
            }
            return list.ToArray();
        }

        /// <summary>
        /// The two energy-optimizing volume-flow ids always come first, whatever the control type,
        /// followed by the flattened ids collected from the children.
        /// </summary>
        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> list = new List<DeviceValueId>();
            list.Add(DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputConverterType);
            list.Add(DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputAnalogInputNumber);
            try
            {
                foreach (DeviceValueId[] dvId in ElementsOnce)
                {
                    foreach (DeviceValueId dv in dvId)
                    {
                        list.Add(dv);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error PumpControlUI in GetElementsOnce()!", ex.Message);
            }
            return list.ToArray();
        }

        #endregion IUIDeviceValuesContainer

        #region Functions



        /// <summary>
        /// Turns a unit code into display text. A code defined in AllUnitType gets its UI text from
        /// EnumResolver. Otherwise the code is cast to the enum matching unitType and converted
        /// with ToString, which yields the bare number when that enum has no such member. NotInUse,
        /// or a unitType not listed, returns an empty string.
        /// </summary>
        private string GetUnit(UnitType unitType, UInt16 unit)
        {
            string str = "";
            bool flags = Enum.IsDefined(typeof(AllUnitType), (int)unit);

            if (flags == true)
            {
                AllUnitType aut = (AllUnitType)unit;
                str = EnumResolver.GetUIText(aut);
            }
            else
            {
                switch (unitType)
                {
                    case UnitType.NotInUse:
                        break;

                    case UnitType.Level:
                        str = ((LevelUnit)unit).ToString();
                        break;

                    case UnitType.Flow:
                        str = ((FlowUnit)unit).ToString();
                        break;

                    case UnitType.Volume:
                        str = ((VolumeUnit)unit).ToString();
                        break;

                    case UnitType.Other:
                        str = ((OtherUnit)unit).ToString();
                        break;
                }
            }

            return str;
        }

        /// <summary>
        /// Reads the settings of a numbered pump control into the four shared fields. When they
        /// pass, it adds one PumpUIInfoAndControl per pump to m_PumpInfoBoxes and records that
        /// box's ids.
        /// </summary>
        private void PumpControlType(IDeviceValueSupplier deviceValueSupplier, UInt16 pcNumber)
        {
            try
            {
                // The MonitoringInUse value is stored in m_PumpControlControlWordInUse and
                // InUseYesNo in m_PumpControlControlInUse. The constructor needs both to be Yes.
                m_PumpControlControlWordInUse = (YesNo)(UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("PumpControl" + pcNumber + "MonitoringInUse"));
                m_PumpControlControlInUse = (YesNo)(UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("PumpControl" + pcNumber + "InUseYesNo"));
                // Converting through ToString and int.Parse accepts whichever numeric type the
                // supplier boxes.
                m_NumberOfPumps = int.Parse(deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("PumpControl" + pcNumber + "PumpsCount")).ToString());
                m_PumpControlAnalogInputNumber = int.Parse(deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("PumpControl" + pcNumber + "AnalogInputNumber")).ToString());

                // Level setpoints are only shown by the energy-optimizing type, so they are hidden
                // here even when setup fails.
                m_LevelSetpoints.Visibility = Visibility.Collapsed;

                if (m_NumberOfPumps > 0 && m_PumpControlAnalogInputNumber > 0 && m_PumpControlControlWordInUse == YesNo.Yes && m_PumpControlControlInUse == YesNo.Yes)
                {
                    //One page of info boxes
                    for (int i = 1; i <= m_NumberOfPumps; i++)
                    {
                        // Reads the same analog input unit on every pass; the value does not
                        // depend on i.
                        UInt16 AInSideUnitType = (UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AnalogInput" + m_PumpControlAnalogInputNumber + "Unit"));
                        PumpUIInfoAndControl pumpInfoAndControl = new PumpUIInfoAndControl(deviceValueSupplier, pcNumber, i, m_PumpControlAnalogInputNumber, AInSideUnitType, m_companySettings);
                        ElementsOnce.Add(pumpInfoAndControl.GetElementsOnce(pcNumber, i, m_PumpControlAnalogInputNumber));
                        pumpInfoAndControl.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                        m_PumpInfoBoxes.Children.Add(pumpInfoAndControl);
                        LiveElements.Add(pumpInfoAndControl.GetLiveElements(pcNumber, i));
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControlUI and func. PumpControl1Type()", ex.Message);
            }
        }

        /// <summary>
        /// Energy-optimizing version of PumpControlType. It reads the four fields from fixed
        /// EnergyOptimizingPumpControl1 ids. When they pass, it adds the level setpoints panel, a
        /// data panel, and one PumpEnergyOptzUIInfoAndControl per pump, recording each one's ids.
        /// </summary>
        private void PumpEnergyOptimizingType(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                m_PumpControlControlWordInUse = (YesNo)(UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1MonitoringInUse);
                m_PumpControlControlInUse = (YesNo)(UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1InUse);
                m_NumberOfPumps = int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount).ToString());
                m_PumpControlAnalogInputNumber = int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1LevelAnalogInput).ToString());

                if (m_NumberOfPumps > 0 && m_PumpControlAnalogInputNumber > 0 && m_PumpControlControlWordInUse == YesNo.Yes && m_PumpControlControlInUse == YesNo.Yes)
                {
                    PumpControlLevelSetPoints pumpControlLevelSetPoints = new PumpControlLevelSetPoints(deviceValueSupplier, m_PumpControlAnalogInputNumber, m_companySettings);
                    pumpControlLevelSetPoints.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                    ElementsOnce.Add(pumpControlLevelSetPoints.GetElementsOnce(m_PumpControlAnalogInputNumber));
                    m_LevelSetpoints.Children.Add(pumpControlLevelSetPoints);

                    PumpControlData pumpControlData = new PumpControlData(deviceValueSupplier, m_companySettings);
                    pumpControlData.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                    ElementsOnce.Add(pumpControlData.GetElementsOnce());
                    LiveElements.Add(pumpControlData.GetLiveElements());
                    m_Data.Children.Add(pumpControlData);

                    // Shown only after its child was added, and only on this branch.
                    m_LevelSetpoints.Visibility = System.Windows.Visibility.Visible;

                    //One page of info boxes
                    for (int i = 1; i <= m_NumberOfPumps; i++)
                    {
                        PumpEnergyOptzUIInfoAndControl pumpInfoAndControl = new PumpEnergyOptzUIInfoAndControl(deviceValueSupplier, i, m_PumpControlAnalogInputNumber, m_companySettings);
                        ElementsOnce.Add(pumpInfoAndControl.GetElementsOnce(i, m_PumpControlAnalogInputNumber));
                        pumpInfoAndControl.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                        m_PumpInfoBoxes.Children.Add(pumpInfoAndControl);
                        LiveElements.Add(pumpInfoAndControl.GetLiveElements(i));
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControlUI and func. PumpEnergyOptimizingType()", ex.Message);
            }
        }

        /// <summary>
        /// Opens help for the topic named by the clicked Hyperlink's Tag. The sender must be a
        /// Hyperlink with a Tag set, otherwise the cast or ToString throws.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink h = (Hyperlink)sender;
            string msg = h.Tag.ToString();
            MyHelp.GetHelp(msg);
        }
        #endregion Functions
    }
}

/*
 * Builds and refreshes a WPF pump-well view for pump control 1, pump control 2 or the
 * energy-optimizing pump control. Its configuration is read once through an IDeviceValueSupplier
 * in the constructor. A setup routine chosen by pump control number reads the pump count, the
 * level input number and two in-use flags, and fills the panels with child controls only when all
 * of them are set; for analog, virtual or INET level inputs the constructor then derives a level
 * scale and shows the well image with one item per pump. Change events from every child are
 * re-raised as this control's DeviceValuesChanged, and the device value ids each child needs are
 * gathered into two lists that GetLiveElements and GetElementsOnce flatten. ProcessUpdatedValues
 * pushes each batch of values to every child and turns the level reading into water and back-wall
 * row heights.
 */
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
  using Dorderex.InstrumentLink.Base;
  using Dorderex.InstrumentLink.Devices;
  using Dorderex.InstrumentLink.DeviceInfo;
  using Dorderex.InstrumentLink.HelpFile;
  using Dorderex.InstrumentLink.UIComponents;
  using Dorderex.InstrumentLink.UIComponents.Connect;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using System.Windows.Documents;
  using System.Windows.Controls;

  /// <summary>
  /// Interaction logic for IOPumpControlUI.xaml
  /// </summary>
  public partial class IOPumpControlUI : System.Windows.Controls.UserControl, IUIDeviceValuesContainer
  {
    private UIDeviceValuesContainerHelper m_ContainerHelper;
    /// <summary>
    /// Starts with an empty handler, so the forwarding lambdas can raise it without a null check
    /// even when nobody has subscribed.
    /// </summary>
    public event EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };
    /// <summary>
    /// Pump whose stop level GetStopLevel reads for pump controls 1 and 2.
    /// </summary>
    const ushort m_StopLevelPumpNumber = 1;
    /// <summary>
    /// Percent of the level column where the highest start level (or the energy-optimizing maximum)
    /// is drawn when the scale is derived rather than read from an analog input or output;
    /// MinLevelAt_Pct is where the stop level lands.
    /// </summary>
    const ushort MaxLevelAt_Pct = 75;
    const ushort MinLevelAt_Pct = 10;
    private IDeviceValueSupplier m_DeviceValueSupplier;
    /// <summary>
    /// Level units per percent of the derived scale; see GetScalingAndLabel.
    /// </summary>
    private float m_Slope;
    /// <summary>
    /// Level values drawn at 0 % and 100 % of the water column; only GetScalingAndLabel sets them,
    /// so they stay 0 when no supported level type is configured.
    /// </summary>
    private float m_4mA;
    private float m_20mA;

    /// <summary>
    /// Stays NotInUse if the configured level input type does not parse as a ushort.
    /// </summary>
    DeviceValueEnums.VolumeFlowInputConcerterType m_LevelType = DeviceValueEnums.VolumeFlowInputConcerterType.NotInUse;

    /// <summary>
    /// Caption handed to the level item; built by GetScalingAndLabel.
    /// </summary>
    string m_Namelabel = "";

    DeviceValueEnums.PumpControlNumber m_pumpControlNumber;
    /// <summary>
    /// Pump count and level input number read by the setup routines; both must be above zero, with
    /// both YesNo flags set to Yes, before any child controls are added.
    /// </summary>
    int m_NumberOfPumps;
    int m_PumpControlLevelInputNumber;
    DeviceValueEnums.YesNo m_PumpControlControlWordInUse;
    DeviceValueEnums.YesNo m_PumpControlControlInUse;

    CompanyNameOEM m_companySettings;

    bool isMaxLevel;
    DeviceValueId m_maxLevel;
    DeviceValueId m_minLevel;

    /// <summary>
    /// Id arrays returned by the child controls, split into ids to read continuously and ids to
    /// read once; the Get methods flatten them without removing duplicates.
    /// </summary>
    List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
    List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

    /// <summary>
    /// Configuration is read synchronously from the supplier here; any failure is logged and leaves
    /// the control with whatever panels were filled up to that point.
    /// </summary>
    public IOPumpControlUI(IDeviceValueSupplier deviceValueSupplier, DeviceValueEnums.PumpControlNumber pumpControlNumber, CompanyNameOEM companySettings)
    {
      InitializeComponent();
      m_companySettings = companySettings;

      m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
      m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

      m_pumpControlNumber = pumpControlNumber;
      m_DeviceValueSupplier = deviceValueSupplier;
      m_DisplayImage.Visibility = System.Windows.Visibility.Hidden;    // Level image invisible until valid analog input is used
      m_BorderVisible.Visibility = System.Windows.Visibility.Hidden;    // Level image invisible until valid analog input is used
      // Until the first level value arrives, the column shows 80 % water (a 0.2 : 0.8 star split).
      m_BackWallHight.Height = new GridLength(0.2, GridUnitType.Star);
      m_WaterHight.Height = new GridLength(0.8, GridUnitType.Star);

      m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);


      try
      {
        switch (m_pumpControlNumber)
        {
          case DeviceValueEnums.PumpControlNumber.PumpControl1:
          case DeviceValueEnums.PumpControlNumber.PumpControl2:
            // The numeric value of the pump control enum, not its name, is placed into the id
            // name.
            m_levelValue = Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePC{0}LevelValue", (ushort)pumpControlNumber));
            this.PumpControlType(deviceValueSupplier, (ushort)pumpControlNumber);
            break;
          case DeviceValueEnums.PumpControlNumber.PumpControlEnergyOptimizing:
            m_levelValue = DeviceValueId.OnlinePEOLevelValue;
            this.PumpEnergyOptimizingType(deviceValueSupplier);
            break;
        }

        // Repeats the check made inside the setup routine, so nothing is added here unless the
        // control has pumps, a level input and both flags set to Yes.
        if (m_NumberOfPumps > 0 && m_PumpControlLevelInputNumber > 0 &&
             (m_PumpControlControlWordInUse == DeviceValueEnums.YesNo.Yes && m_PumpControlControlInUse == DeviceValueEnums.YesNo.Yes))
        {
          // Only these five level input types get a drawable scale; for any other type the image
          // stays hidden and no well items are created.
          if (m_LevelType == DeviceValueEnums.VolumeFlowInputConcerterType.Analog_Input_Acronym || m_LevelType == DeviceValueEnums.VolumeFlowInputConcerterType.Analog_Output_Acronym ||
              m_LevelType == DeviceValueEnums.VolumeFlowInputConcerterType.Virtual_Analog_Input_Acronym || m_LevelType == DeviceValueEnums.VolumeFlowInputConcerterType.INET_PV1 ||
              m_LevelType == DeviceValueEnums.VolumeFlowInputConcerterType.INET_PV2)
          {
            // Must run before the level item is built, because it sets m_Namelabel, and it sets
            // the scale that ProcessUpdatedValues uses.
            this.GetScalingAndLabel(m_LevelType, m_PumpControlLevelInputNumber);
            m_DisplayImage.Visibility = System.Windows.Visibility.Visible;    // Level image visible
            m_BorderVisible.Visibility = System.Windows.Visibility.Visible;    // Level image visible

            IOPumpControlUIItem item = new IOPumpControlUIItem(deviceValueSupplier, m_Namelabel, pumpControlNumber);
            item.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            LiveElements.Add(item.GetLiveElements(pumpControlNumber));
            ElementsOnce.Add(item.GetElementsOnce(pumpControlNumber));

            m_AINiveau.Children.Add(item);
            // Pumps are numbered from 1; each item's events are forwarded and its ids join the
            // live list.
            for (int p = 1; p <= m_NumberOfPumps; p++)
            {
              var pump = new PumpUIItem(deviceValueSupplier, m_pumpControlNumber, p);
              pump.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
              m_PumpsInWell.Children.Add(pump);
              LiveElements.Add(pump.GetLiveElements(m_pumpControlNumber, p));
            }
            // With exactly one pump, a further PumpUIItem numbered 0 is added to the well; it has
            // no event subscription and adds no ids.
            if (m_NumberOfPumps == 1)
            {
              var pump = new PumpUIItem(deviceValueSupplier, m_pumpControlNumber, 0);
              m_PumpsInWell.Children.Add(pump);
            }
          }
        }
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOPumpControlUI and func. IOPumpControlUI()", ex.Message);
      }
    }

    /// <summary>
    /// The helper gets the batch first, then each child of the seven panels in a fixed order, and
    /// finally the level column is redrawn.
    /// </summary>
    public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
    {
      m_ContainerHelper.ProcessUpdatedValues(values);

      try
      {
        // Every child of these panels must implement IUIDeviceValuesContainer; a child that does
        // not throws on the cast, and the outer catch then skips the remaining panels and the
        // level redraw for this batch.
        IUIDeviceValuesContainer container;
        foreach (object Child in m_PumpsInWell.Children)
        {
          container = (IUIDeviceValuesContainer)Child;
          container.ProcessUpdatedValues(values);
        }

        foreach (object Child in m_PumpInfoBoxes.Children)
        {
          container = (IUIDeviceValuesContainer)Child;
          container.ProcessUpdatedValues(values);
        }

        foreach (object Child in m_AINiveau.Children)
        {
          container = (IUIDeviceValuesContainer)Child;
          container.ProcessUpdatedValues(values);
        }

        foreach (object Child in m_Colum1.Children)
        {
          container = (IUIDeviceValuesContainer)Child;
          container.ProcessUpdatedValues(values);
        }

        foreach (object Child in m_Colum2.Children)
        {
          container = (IUIDeviceValuesContainer)Child;
          container.ProcessUpdatedValues(values);
        }

        foreach (object Child in m_LevelSetpoints.Children)
        {
          container = (IUIDeviceValuesContainer)Child;
          container.ProcessUpdatedValues(values);
        }

        foreach (object Child in m_Data.Children)
        {
          container = (IUIDeviceValuesContainer)Child;
          container.ProcessUpdatedValues(values);
        }
        if (m_PumpControlLevelInputNumber > 0)
        {
          if (values.ContainsKey(m_levelValue))
          {
            float m_LevelValue;
            {
              // The boxed value must be a float; any other boxed type throws and is logged by the
              // outer catch.
              m_LevelValue = (float)values[m_levelValue];
              // Maps the reading linearly onto 0–100 %: with m_4mA 0.8 and m_20mA 2.8, a reading
              // of 1.8 gives (1.8 − 0.8) / 2.0 × 100 = 50, so water and back wall get 50 star
              // each. Equal scale ends give an infinite or NaN result.
              double CalculatedLevel = (m_LevelValue- m_4mA) / (m_20mA - m_4mA)*100;
              
              // Water level in percentage of full scaling - min.10%   max.75%
              try
              {
                // WPF rejects a negative, NaN or infinite star height. Above 100, the water row is
                // already set when the back-wall row (100 − level) throws, and the catch then
                // overwrites both rows.
                m_WaterHight.Height = new GridLength(CalculatedLevel, GridUnitType.Star);
                m_BackWallHight.Height = new GridLength(100-CalculatedLevel, GridUnitType.Star);
              }
              catch (Exception)
              {
                // Anything above 100 shows a full column; anything else that failed (below 0 or
                // NaN) shows an empty one. Example: level 120 gives 100/0, and level −5 gives
                // 0/100.
                if(CalculatedLevel>100)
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
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error IOPumpControlUI in ProcessUpdatedValues() - Foreach!", ex.Message);
      }
    }

    /// <summary>
    /// Sets m_4mA, m_20mA and m_Namelabel. An analog input or output supplies its own scaling and
    /// label, while virtual and INET inputs get a scale derived from the pump levels. A failure is
    /// logged and leaves the fields as they were at that point.
    /// </summary>
    private void GetScalingAndLabel(DeviceValueEnums.VolumeFlowInputConcerterType leveltype, int levelNr)
    {
      try
      {
        string label = EnumResolver.GetUIText(leveltype);
        string labelValue = "";
        isMaxLevel = false;
        switch (leveltype)
        {
          case DeviceValueEnums.VolumeFlowInputConcerterType.Analog_Input_Acronym:
            // The scaling values are unboxed as float, so the supplier must hold them as float.
            m_4mA = (float)m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Scaling4mA", levelNr)));
            m_20mA = (float)m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Scaling20mA", levelNr)));

            object labelA = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", levelNr)));
            labelValue = ": " + labelA.ToString();
            break;

          case DeviceValueEnums.VolumeFlowInputConcerterType.Analog_Output_Acronym:
            m_4mA = (float)m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Scaling4mA", levelNr)));
            m_20mA = (float)m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Scaling20mA", levelNr)));

            object labelAO = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Label", levelNr)));
            labelValue = ": " + labelAO.ToString();
            break;

          case DeviceValueEnums.VolumeFlowInputConcerterType.Virtual_Analog_Input_Acronym:
          case DeviceValueEnums.VolumeFlowInputConcerterType.INET_PV1:
          case DeviceValueEnums.VolumeFlowInputConcerterType.INET_PV2:
            isMaxLevel = true;

            // GetMaxLevel returns the highest start level (or the energy-optimizing maximum) and
            // GetStopLevel returns the stop level; both rely on m_NumberOfPumps already being set
            // by the setup routine.
            float m_stopLvl = this.GetMaxLevel();
            float m_startLvl = this.GetStopLevel();

            // Places the stop level at 10 % and the max level at 75 %, then extends the line to
            // both ends. Example: stop 1.0 and max 2.3 give slope 1.3 / 65 = 0.02, m_4mA = 1.0 −
            // 0.2 = 0.8 and m_20mA = 0.5 + 2.3 = 2.8. Equal levels give slope 0, so the two ends
            // coincide.
            m_Slope = (m_stopLvl - m_startLvl) / (MaxLevelAt_Pct - MinLevelAt_Pct);

            m_4mA = m_startLvl - (m_Slope * MinLevelAt_Pct);
            m_20mA = (m_Slope * (100 - MaxLevelAt_Pct)) + m_stopLvl;

            if (leveltype == DeviceValueEnums.VolumeFlowInputConcerterType.Virtual_Analog_Input_Acronym)
            {
              object labelVAI = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}", levelNr)));
              labelValue = ": " + labelVAI.ToString();
            }
            else
            {
              // For INET inputs the OEM text is appended to the type label instead, and labelValue
              // stays empty.
              label = label + ": " + CompanyNameOEM.OEMLanguageString("Global_INET");
            }
            break;
        }

        // Joins the type text, the input number and then the ": label" part read above.
        m_Namelabel = label + levelNr + labelValue.ToString();
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOPumpControlUI and func. GetScalingAndLabel()", ex.Message);
      }
    }

    /// <summary>
    /// Reads the configuration of pump control 1 or 2 into the fields the constructor tests
    /// afterwards, and adds one info-and-control box per pump when the control is fully configured.
    /// </summary>
    private void PumpControlType(IDeviceValueSupplier deviceValueSupplier, ushort pcNumber)
    {
      try
      {
        ushort levelType = 0;
        var levelTypeObj = deviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}LevelInputType", pcNumber)));
        if (ushort.TryParse(levelTypeObj.ToString(), out levelType))
        {
          m_LevelType = (DeviceValueEnums.VolumeFlowInputConcerterType)levelType;
        }
        // These values are unboxed straight to ushort, so a different stored type throws, and the
        // rest of the routine is skipped into the catch.
        m_PumpControlControlWordInUse =
            (DeviceValueEnums.YesNo)(ushort)deviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}MonitoringInUse", pcNumber)));
        m_PumpControlControlInUse =
            (DeviceValueEnums.YesNo)(ushort)deviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}InUseYesNo", pcNumber)));
        m_NumberOfPumps =
          int.Parse(deviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}PumpsCount", pcNumber))).ToString());
        m_PumpControlLevelInputNumber =
          int.Parse(deviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}AnalogInputNumber", pcNumber))).ToString());

        // Pump controls 1 and 2 put nothing in the setpoint panel, so it is hidden.
        m_LevelSetpoints.Visibility = System.Windows.Visibility.Hidden;

        if (m_NumberOfPumps > 0 && m_PumpControlLevelInputNumber > 0 &&
             (m_PumpControlControlWordInUse == DeviceValueEnums.YesNo.Yes && m_PumpControlControlInUse == DeviceValueEnums.YesNo.Yes))
        {
          // The level unit code is read once and handed to each pump box.
          ushort LevelValueCode = (ushort)deviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePC{0}LevelValueUnitCode", pcNumber)));

          for (int p = 1; p <= m_NumberOfPumps; p++)
          {
            var pump = new PumpUIInfoAndControl(deviceValueSupplier, pcNumber, p, m_PumpControlLevelInputNumber, LevelValueCode, m_companySettings);
            ElementsOnce.Add(pump.GetElementsOnce(pcNumber, p, m_PumpControlLevelInputNumber));
            pump.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_PumpInfoBoxes.Children.Add(pump);
            LiveElements.Add(pump.GetLiveElements(pcNumber, p));
          }
        }
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControlUI and func. PumpControl1Type()", ex.Message);
      }
    }

    /// <summary>
    /// Energy-optimizing counterpart of PumpControlType that reads fixed ids instead of numbered
    /// ones. When fully configured, it adds the setpoint and data panels, makes the setpoint panel
    /// visible and adds one box per pump.
    /// </summary>
    private void PumpEnergyOptimizingType(IDeviceValueSupplier deviceValueSupplier)
    {
      try
      {
        ushort levelType = 0;
        var levelTypeObj = deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingLevelInputType);
        if (ushort.TryParse(levelTypeObj.ToString(), out levelType))
        {
          m_LevelType = (DeviceValueEnums.VolumeFlowInputConcerterType)levelType;
        }
        m_PumpControlControlWordInUse = (DeviceValueEnums.YesNo)(ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1MonitoringInUse);
        m_PumpControlControlInUse = (DeviceValueEnums.YesNo)(ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1InUse);
        m_NumberOfPumps = int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount).ToString());
        m_PumpControlLevelInputNumber = int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1LevelAnalogInput).ToString());

        if (m_NumberOfPumps > 0 && m_PumpControlLevelInputNumber > 0 &&
             (m_PumpControlControlWordInUse == DeviceValueEnums.YesNo.Yes && m_PumpControlControlInUse == DeviceValueEnums.YesNo.Yes))
        {// Setpoints
          IOPEOLevelSetPoints IOPEOLevels = new IOPEOLevelSetPoints(deviceValueSupplier, m_companySettings);
          IOPEOLevels.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
          ElementsOnce.Add(IOPEOLevels.GetElementsOnce(m_PumpControlLevelInputNumber));
          m_LevelSetpoints.Children.Add(IOPEOLevels);

          // Data
          IOPEOData IOPEOLevelData = new IOPEOData(deviceValueSupplier, m_companySettings);
          IOPEOLevelData.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
          ElementsOnce.Add(IOPEOLevelData.GetElementsOnce());
          LiveElements.Add(IOPEOLevelData.GetLiveElements());
          m_Data.Children.Add(IOPEOLevelData);
          m_LevelSetpoints.Visibility = System.Windows.Visibility.Visible;

          for (int p = 1; p <= m_NumberOfPumps; p++)
          {
            var pump = new PumpEnergyOptzUIInfoAndControl(deviceValueSupplier, p, m_PumpControlLevelInputNumber, m_companySettings);
            ElementsOnce.Add(pump.GetElementsOnce(p, m_PumpControlLevelInputNumber));
            pump.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_PumpInfoBoxes.Children.Add(pump);
            LiveElements.Add(pump.GetLiveElements(p));
          }
        }
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOPumpControlUI and func. PumpEnergyOptimizingType()", ex.Message);
      }
    }

    /// <summary>
    /// Returns the stop level as a float, or 0 when there are no pumps, the value is null or it
    /// does not parse. For pump controls 1 and 2, only pump 1's stop level is used.
    /// </summary>
    private float GetStopLevel()
    {
      float m_StartLvl = 0;
      if (m_NumberOfPumps > 0)
      {
        switch (m_pumpControlNumber)
        {
          case DeviceValueEnums.PumpControlNumber.PumpControlEnergyOptimizing: //PEO Stop
            var m_PEOStart = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1LevelsStop);

            if(m_PEOStart != null)
            {
              if (float.TryParse(m_PEOStart.ToString(), out m_StartLvl))
              {

              }
            }            
            return m_StartLvl;
          case DeviceValueEnums.PumpControlNumber.PumpControl1:
          case DeviceValueEnums.PumpControlNumber.PumpControl2:
            var start = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}StopLevel", (ushort)m_pumpControlNumber, m_StopLevelPumpNumber)));
            if(start != null)
            {
              if (float.TryParse(start.ToString(), out m_StartLvl))
              {

              }
            }
            break;
        }
      }
      return m_StartLvl;
    }

    /// <summary>
    /// For pump controls 1 and 2, returns the highest start level over pumps 1 to m_NumberOfPumps;
    /// for example, 1.2, 1.8 and 1.5 give 1.8. The energy-optimizing control returns its maximum
    /// level. With no pumps it returns 0 without calling Max, which would throw on an empty list.
    /// </summary>
    private float GetMaxLevel()
    {
      List<float> startLvl = new List<float>();
      float m_StartLvl = 0;
      if (m_NumberOfPumps > 0)
      {
        switch (m_pumpControlNumber)
        {
          case DeviceValueEnums.PumpControlNumber.PumpControlEnergyOptimizing: //PEO maximum
            var m_PEOStop = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1LevelsMaximum);
            if(m_PEOStop != null)
            {
              if (float.TryParse(m_PEOStop.ToString(), out m_StartLvl))
              {

              }
            }            
            return m_StartLvl;
          case DeviceValueEnums.PumpControlNumber.PumpControl1:
          case DeviceValueEnums.PumpControlNumber.PumpControl2:
            for (int p = 0; p < m_NumberOfPumps; p++)
            {
              var start = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}StartLevel", (ushort)m_pumpControlNumber, p + 1)));
              // A null value leaves m_StartLvl at the previous pump's value (0 for the first
              // pump), while an unparsable one resets it to 0 through TryParse.
              if(start != null)
              {
                if (float.TryParse(start.ToString(), out m_StartLvl))
                {

                }
              }
              startLvl.Add(m_StartLvl);
            }
            m_StartLvl = startLvl.Max();
            break;
        }
      }
      return m_StartLvl;
    }

    /// <summary>
    /// Flattens the live id arrays collected during construction, in insertion order; a null array
    /// stops the walk, and the ids gathered so far are returned.
    /// </summary>
    public DeviceValueId[] GetLiveElements()
    {
      List<DeviceValueId> elements = new List<DeviceValueId>();
      try
      {
        foreach (DeviceValueId[] dv in LiveElements)
        {
          foreach (DeviceValueId deValue in dv)
          {
            elements.Add(deValue);
          }
        }
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlUI in GetLiveElements()! ", ex.Message);
      }
      return elements.ToArray();
    }

    /// <summary>
    /// Puts the level ids for the given pump control ahead of every id the children asked to read
    /// once. The argument is used as given and need not match the number passed to the constructor.
    /// </summary>
    public DeviceValueId[] GetElementsOnce(DeviceValueEnums.PumpControlNumber pumpControlNumber)
    {
      List<DeviceValueId> elements = new List<DeviceValueId>();

      switch (pumpControlNumber)
      {
        case (DeviceValueEnums.PumpControlNumber.PumpControlEnergyOptimizing):
          elements.Add(DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputConverterType);
          elements.Add(DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputAnalogInputNumber);
          elements.Add(DeviceValueId.OnlinePEOLevelValue);
          break;
        case DeviceValueEnums.PumpControlNumber.PumpControl1:
        case DeviceValueEnums.PumpControlNumber.PumpControl2:
          elements.Add(Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePC{0}LevelValue", (ushort)pumpControlNumber)));
          break;
      }

      try
      {
        foreach (DeviceValueId[] dv in ElementsOnce)
        {
          foreach (DeviceValueId deValue in dv)
          {
            elements.Add(deValue);
          }
        }
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error PumpControlUI in GetElementsOnce()!", ex.Message);
      }

      return elements.ToArray();
    }

    /// <summary>
    /// The sender must be a Hyperlink whose Tag holds the help topic text passed to MyHelp.GetHelp.
    /// </summary>
    private void Help_Click(object sender, RoutedEventArgs e)
    {
      string helptext = ((Hyperlink)sender).Tag.ToString();
      MyHelp.GetHelp(helptext);
    }
    /// <summary>
    /// Id of the online level reading that ProcessUpdatedValues looks up; the constructor replaces
    /// this default for each of the three pump control numbers.
    /// </summary>
    private DeviceValueId m_levelValue = DeviceValueId.OnlinePC1LevelValue;
  }
}

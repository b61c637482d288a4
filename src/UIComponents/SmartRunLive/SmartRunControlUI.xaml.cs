/*
 * Builds and drives a WPF panel that shows up to three SmartRun controllers, their pumps and info
 * boxes, and a water level graphic, and picks which controller's level is shown. The constructor
 * reads the controller count and sensor scaling maxima from the supplier, creates the child items
 * and records each child's live and one-time value IDs; GetLiveElements and GetElementsOnce then
 * flatten those lists for the caller to request. Each ProcessUpdatedValues call checks the three
 * pump control words, moves the active controller in the shared SmartRunControlActive state to one
 * without a communication error, passes the values to every child and resizes the water rows from
 * the active controller's level. Child events are raised again as this panel's
 * DeviceValuesChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.PumpUI;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;
using PumpControlNumber = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.PumpControlNumber;

namespace Dorderex.InstrumentLink.UIComponents.SmartRunLive
{
    /// <summary>
    /// Interaction logic for SmartRunControlUI.xaml
    /// </summary>
    public partial class SmartRunControlUI : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Wraps the value supplier. Its change events are passed on through this panel, and it
        /// updates the communication error labels registered with it in the constructor before any
        /// failover logic runs in ProcessUpdatedValues.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;


        // SmartRun Communication Status bits
        const ushort m_CommErrorMask = 0x0010;
        /// <summary>
        /// Compared against a control word masked with m_CommErrorMask: 0x0003 &amp; 0x0010 gives
        /// 0x0000 (no error), while 0x0013 &amp; 0x0010 gives 0x0010, which counts as a
        /// communication error.
        /// </summary>
        const ushort m_NoError = 0x0000;

        /// <summary>
        /// Shared by every instance of this panel. A controller is marked available only once its
        /// item is built, and each new panel clears all flags before building its items. Failover skips any
        /// controller not marked here.
        /// </summary>
        private static Dictionary<DeviceValueId, bool> m_IsAvaliable = new Dictionary <DeviceValueId, bool>() { { DeviceValueId.OnlinePEO1PumpControlWord, false },{DeviceValueId.OnlinePEO2PumpControlWord, false},{ DeviceValueId.OnlinePEO3PumpControlWord, false } };

        /// <summary>
        /// Holds one ID array per child item, gathered in the constructor and flattened by
        /// GetLiveElements. The order is info boxes, then controller items, then pumps, because
        /// SmartRunPumpInfo runs first.
        /// </summary>
        List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        /// <summary>
        /// Holds one ID array per info box and controller item, flattened by GetElementsOnce after
        /// its four fixed IDs.
        /// </summary>
        List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        /// <summary>
        /// Full-scale level of the controller currently shown. It is copied from one of the three
        /// per-controller maxima on each level update and forced to 1 when zero, so the percentage
        /// never divides by zero.
        /// </summary>
        float m_20mA = 0f;
        /// <summary>
        /// Zero offset of the level scale, so the percentage formula reduces to output divided by
        /// full scale times 100.
        /// </summary>
        const float m_4mA = 0f;

        /// <summary>
        /// Full-scale sensor values for controllers 1 to 3, read once in the constructor. Each
        /// falls back to 1 when the supplier returns null or text that does not parse as a float.
        /// </summary>
        float m_20mA_SR1;
        float m_20mA_SR2;
        float m_20mA_SR3;

        /// <summary>
        /// Number of controllers reported by SmartRunVFDAmount. It stays 0 if that value is null or
        /// fails int.Parse, and then no controller or pump items are built.
        /// </summary>
        int m_NumberOfSmartRun = 0;

        /// <summary>
        /// Passed on to every SmartRunUIInfoAndControl info box.
        /// </summary>
        CompanyNameOEM m_companySettings;

        public SmartRunControlUI(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            // Named XAML elements exist only after this call, so it must run before any of them is
            // touched.
            InitializeComponent();
            m_companySettings = companySettings;
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Raises the helper's change events again with this panel as sender; every child item
            // below is wired the same way.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // The well image and border stay hidden unless at least one controller is reported;
            // they are made visible after the items are built.
            m_DisplayImage.Visibility = Visibility.Hidden;
            m_BorderVisible.Visibility = Visibility.Hidden;

            // With no active controller the well is drawn empty: star sizes of 0 and 100 give the
            // water row no height and the back wall all of it.
            if (SmartRunControlActive.CurrentSmartRunControl == SmartRunControlInUse.None)
            {
                m_WaterHight.Height = new GridLength(0, GridUnitType.Star);
                m_BackWallHight.Height = new GridLength(100, GridUnitType.Star);
            }


            // Any exception in the reads or in building items is logged. Items added before the
            // failure stay in place, and later ones are not built.
            try
            {
                object SRSensorScalingMax1Obj = deviceValueSupplier.GetCurrentValue(DeviceValueId.SmartRun1SensorScalingMaximum);
                object SRSensorScalingMax2Obj = deviceValueSupplier.GetCurrentValue(DeviceValueId.SmartRun2SensorScalingMaximum);
                object SRSensorScalingMax3Obj = deviceValueSupplier.GetCurrentValue(DeviceValueId.SmartRun3SensorScalingMaximum);

                // float.TryParse uses the current culture, so the supplier's text must match it; 1
                // is the fallback full scale.
                if ((SRSensorScalingMax1Obj == null) || !float.TryParse(SRSensorScalingMax1Obj.ToString(),out m_20mA_SR1))
                {
                    m_20mA_SR1 = 1;
                }

                if ((SRSensorScalingMax2Obj == null) || !float.TryParse(SRSensorScalingMax2Obj.ToString(), out m_20mA_SR2))
                {
                    m_20mA_SR2 = 1;
                }

                if ((SRSensorScalingMax3Obj == null) || !float.TryParse(SRSensorScalingMax3Obj.ToString(), out m_20mA_SR3))
                {
                    m_20mA_SR3 = 1;
                }

                // Runs before the flags are cleared and the controller items built. The info
                // boxes' ID arrays therefore come first in both lists, and m_NumberOfSmartRun is
                // set for the checks below.
                SmartRunPumpInfo(deviceValueSupplier);
                m_IsAvaliable[DeviceValueId.OnlinePEO1PumpControlWord] = m_IsAvaliable[DeviceValueId.OnlinePEO2PumpControlWord] = m_IsAvaliable[DeviceValueId.OnlinePEO3PumpControlWord] = false;

                // A count of 0 builds nothing more. Counts above 3 still build at most three
                // controller items, but one pump and one info box per counted controller.
                if (m_NumberOfSmartRun > 0)
                {
                    // Only the level panel of the controller already active in the shared state is
                    // shown at start; the others keep their initial visibility until failover
                    // changes them.
                    switch (SmartRunControlActive.CurrentSmartRunControl)
                    {
                        case SmartRunControlInUse.SRControl1:
                            m_SmartRun1Level.Visibility = Visibility.Visible;
                            break;
                        case SmartRunControlInUse.SRControl2:
                            m_SmartRun2Level.Visibility = Visibility.Visible;
                            break;
                        case SmartRunControlInUse.SRControl3:
                            m_SmartRun3Level.Visibility = Visibility.Visible;
                            break;
                    }



                    // Each controller is marked available as its item is built. Controllers beyond
                    // the count stay false, so ProcessUpdatedValues never fails over to them.
                    m_IsAvaliable[DeviceValueId.OnlinePEO1PumpControlWord] = true;
                    var SRControl1UIItem = new SmartRunControlUIItem(deviceValueSupplier, 1);
                    SRControl1UIItem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    LiveElements.Add(SRControl1UIItem.GetLiveElements());
                    ElementsOnce.Add(SRControl1UIItem.GetElementsOnce());
                    m_SmartRun1Level.Children.Add(SRControl1UIItem);
                    // The error label shows the raw control word as UInt16. The container helper
                    // updates it, not the switching code.
                    m_ContainerHelper.RegisterUILiveDataLabel(m_SRCommError1, DeviceValueId.OnlinePEO1PumpControlWord, DeviceValueVirtualDataType.UInt16);


                    if (m_NumberOfSmartRun > 1)
                    {
                        m_IsAvaliable[DeviceValueId.OnlinePEO2PumpControlWord] = true;
                        var SRControl2UIItem = new SmartRunControlUIItem(deviceValueSupplier, 2);
                        SRControl2UIItem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        LiveElements.Add(SRControl2UIItem.GetLiveElements());
                        ElementsOnce.Add(SRControl2UIItem.GetElementsOnce());
                        m_SmartRun2Level.Children.Add(SRControl2UIItem);
                        m_ContainerHelper.RegisterUILiveDataLabel(m_SRCommError2, DeviceValueId.OnlinePEO2PumpControlWord, DeviceValueVirtualDataType.UInt16);

                    }

                    if (m_NumberOfSmartRun > 2)
                    {
                        m_IsAvaliable[DeviceValueId.OnlinePEO3PumpControlWord] = true;
                        var SRControl3UIItem = new SmartRunControlUIItem(deviceValueSupplier, 3);
                        SRControl3UIItem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        LiveElements.Add(SRControl3UIItem.GetLiveElements());
                        ElementsOnce.Add(SRControl3UIItem.GetElementsOnce());
                        m_SmartRun3Level.Children.Add(SRControl3UIItem);
                        m_ContainerHelper.RegisterUILiveDataLabel(m_SRCommError3, DeviceValueId.OnlinePEO3PumpControlWord, DeviceValueVirtualDataType.UInt16);
                    }



                    m_DisplayImage.Visibility = Visibility.Visible;
                    m_BorderVisible.Visibility = Visibility.Visible;
                    // Adds one pump item per controller, indexed from 1 to match the controller
                    // numbers. Each pump contributes live IDs but no one-time IDs.
                    for (int i = 1; i <= m_NumberOfSmartRun; i++)
                    {
                        PumpUIItem PumpUII = new PumpUIItem(deviceValueSupplier, PumpControlNumber.PumpControlSmartRun, i);
                        PumpUII.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        m_PumpsInWell.Children.Add(PumpUII);
                        LiveElements.Add(PumpUII.GetLiveElements(PumpControlNumber.PumpControlSmartRun, i));
                    }

                    // With a single controller, a second pump item with index 0 is added. Its
                    // events are not passed on and it adds no IDs, yet it still receives
                    // ProcessUpdatedValues through m_PumpsInWell.
                    if (m_NumberOfSmartRun == 1)
                    {
                        PumpUIItem PumpUII2 = new PumpUIItem(deviceValueSupplier, PumpControlNumber.PumpControlSmartRun, 0);
                        m_PumpsInWell.Children.Add(PumpUII2);
                    }


                }


            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControlUI and func. PumpControlUI()", ex.Message);
            }

        }
        /// <summary>
        /// This func will set up the SRMax analog output and pumps in a Smart Run control.
        /// </summary>
        /// <param name="deviceValueSupplier"></param>
        private void SmartRunPumpInfo(IDeviceValueSupplier deviceValueSupplier)
        {

            try
            {
                //Show the PumpInfoBoxes here.
                m_PumpInfoBoxes.Visibility = Visibility.Visible;               

                // The count is parsed from the supplier's current value as text. int.Parse throws
                // on anything non-numeric; the catch below logs it, and the field keeps its value,
                // which is 0 when called from the constructor.
                object obj = deviceValueSupplier.GetCurrentValue(DeviceValueId.SmartRunVFDAmount);
                if (obj != null)
                {
                    m_NumberOfSmartRun = int.Parse(obj.ToString());
                }
                else
                {
                    m_NumberOfSmartRun = 0;
                }

                if (m_NumberOfSmartRun > 0)
                {
                    for (int i = 1; i <= m_NumberOfSmartRun; i++)
                    {
                        // Adds one info box per counted controller, not capped at three, and
                        // records its one-time and live IDs in the lists.
                        var SmartRunUII = new SmartRunUIInfoAndControl(deviceValueSupplier, i, m_companySettings);
                        ElementsOnce.Add(SmartRunUII.GetElementsOnce(i));
                        SmartRunUII.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        m_PumpInfoBoxes.Children.Add(SmartRunUII);
                        LiveElements.Add(SmartRunUII.GetLiveElements(i));
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunControlUI and func. SmartRunPumpInfo()", ex.Message);
            }
        }


        /// <summary>
        /// Open chm-file at Tag - pageID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink whose Tag is set; the Tag's text is passed as the
            // help topic.
            string helpTopic = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);
        }


        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check, as the passing-on
        /// lambdas do.
        /// </summary>
        public event EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        /// <summary>
        /// Handles one batch of updated values in order: the helper updates its labels, the control
        /// words of controllers 1, 2 and 3 pick the active controller, every child container gets
        /// the same batch, and the water level is redrawn. A later block can override a choice made
        /// earlier in the same batch.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {

            m_ContainerHelper.ProcessUpdatedValues(values);


            // Any exception, such as a control word that is not a boxed ushort, is logged and
            // skips every remaining step, including the child updates.
            try
            {
                //switching
                //Known PumpControlWord

                if (values.ContainsKey(DeviceValueId.OnlinePEO1PumpControlWord))
                {
                    // Controller 1 is preferred: whenever its word shows no error it becomes
                    // active, whatever the others' state.
                    ushort ValueCWord1 = (ushort)values[DeviceValueId.OnlinePEO1PumpControlWord];
                    if ((ValueCWord1 & m_CommErrorMask) == m_NoError)
                    {
                        // The error flag for controller 1 is reset only together with this switch;
                        // when controller 1 is already active, the flag keeps its previous value.
                        if (SmartRunControlActive.CurrentSmartRunControl != SmartRunControlInUse.SRControl1)
                        {
                            SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.SRControl1;
                            SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO1PumpControlWord] = false;
                            m_SmartRun1Level.Visibility = Visibility.Visible;
                            m_SmartRun2Level.Visibility = m_SmartRun3Level.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        // After controller 1 fails, the fallback order is 2, then 3, then none. A
                        // controller qualifies only if its last known word had no error and its
                        // item was built. The flags for 2 and 3 still hold values from earlier
                        // batches here, since their words are processed below.
                        SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO1PumpControlWord] = true;
                        if (!SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO2PumpControlWord] && m_IsAvaliable[DeviceValueId.OnlinePEO2PumpControlWord])
                        {
                            if (SmartRunControlActive.CurrentSmartRunControl != SmartRunControlInUse.SRControl2)
                            {
                                SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.SRControl2;
                                m_SmartRun2Level.Visibility = Visibility.Visible;
                                m_SmartRun1Level.Visibility = m_SmartRun3Level.Visibility = Visibility.Collapsed;
                            }
                        }
                        else if (!SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO3PumpControlWord] && m_IsAvaliable[DeviceValueId.OnlinePEO3PumpControlWord])
                        {
                            if (SmartRunControlActive.CurrentSmartRunControl != SmartRunControlInUse.SRControl3)
                            {
                                SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.SRControl3;
                                m_SmartRun3Level.Visibility = Visibility.Visible;
                                m_SmartRun1Level.Visibility = m_SmartRun2Level.Visibility = Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            // This happens when all 3 SmartRuns are in communication error.
                            SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.None;
                            m_SmartRun1Level.Visibility = m_SmartRun2Level.Visibility = m_SmartRun3Level.Visibility = Visibility.Collapsed;
                        }
                    }

                }

                // Worked case: controller 1 is in error, and controller 2 was flagged in error by
                // an earlier batch but now reports clear. The first block skips 2 and may pick 3;
                // this block clears the flag and switches to 2, so 2 wins within the same batch.
                if (values.ContainsKey(DeviceValueId.OnlinePEO2PumpControlWord))
                {
                    ushort ValueCWord2 = (ushort)values[DeviceValueId.OnlinePEO2PumpControlWord];
                    if ((ValueCWord2 & m_CommErrorMask) == m_NoError)
                    {
                        SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO2PumpControlWord] = false;
                        // Controller 2 takes over only while controller 1 is flagged in error,
                        // which keeps controller 1 preferred.
                        if (SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO1PumpControlWord] && m_IsAvaliable[DeviceValueId.OnlinePEO2PumpControlWord])
                        {
                            if (SmartRunControlActive.CurrentSmartRunControl != SmartRunControlInUse.SRControl2)
                            {
                                SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.SRControl2;
                                m_SmartRun2Level.Visibility = Visibility.Visible;
                                m_SmartRun1Level.Visibility = m_SmartRun3Level.Visibility = Visibility.Collapsed;
                            }
                        }
                    }
                    else
                    {
                        SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO2PumpControlWord] = true;

                        // An error on controller 2 triggers failover only when it is the
                        // controller shown, trying 1, then 3, then none; otherwise only its flag
                        // is set.
                        if (SmartRunControlActive.CurrentSmartRunControl == SmartRunControlInUse.SRControl2)
                        {
                            if (!SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO1PumpControlWord] && m_IsAvaliable[DeviceValueId.OnlinePEO1PumpControlWord])
                            {
                                if (SmartRunControlActive.CurrentSmartRunControl != SmartRunControlInUse.SRControl1)
                                {
                                    SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.SRControl1;
                                    m_SmartRun1Level.Visibility = Visibility.Visible;
                                    m_SmartRun2Level.Visibility = m_SmartRun3Level.Visibility = Visibility.Collapsed;
                                }
                            }
                            else if (!SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO3PumpControlWord] && m_IsAvaliable[DeviceValueId.OnlinePEO3PumpControlWord])
                            {
                                if (SmartRunControlActive.CurrentSmartRunControl != SmartRunControlInUse.SRControl3)
                                {
                                    SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.SRControl3;
                                    m_SmartRun3Level.Visibility = Visibility.Visible;
                                    m_SmartRun2Level.Visibility = m_SmartRun1Level.Visibility = Visibility.Collapsed;
                                }
                            }
                            else
                            {
                                SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.None;
                                m_SmartRun1Level.Visibility = m_SmartRun2Level.Visibility = m_SmartRun3Level.Visibility = Visibility.Collapsed;
                            }
                        }
                    }
                }

                if (values.ContainsKey(DeviceValueId.OnlinePEO3PumpControlWord))
                {
                    ushort ValueCWord3 = (ushort)values[DeviceValueId.OnlinePEO3PumpControlWord];
                    if ((ValueCWord3 & m_CommErrorMask) == m_NoError)
                    {
                        SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO3PumpControlWord] = false;
                        // Controller 3 is chosen only as a last resort, when both 1 and 2 are
                        // flagged in error.
                        if (SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO1PumpControlWord] && SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO2PumpControlWord] && m_IsAvaliable[DeviceValueId.OnlinePEO3PumpControlWord])
                        {
                            if (SmartRunControlActive.CurrentSmartRunControl != SmartRunControlInUse.SRControl3)
                            {
                                SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.SRControl3;
                                m_SmartRun3Level.Visibility = Visibility.Visible;
                                m_SmartRun2Level.Visibility = m_SmartRun1Level.Visibility = Visibility.Collapsed;
                            }
                        }
                    }
                    else
                    {
                        SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO3PumpControlWord] = true;

                        // As for controller 2, failover happens only when 3 is the active
                        // controller, trying 1, then 2, then none.
                        if (SmartRunControlActive.CurrentSmartRunControl == SmartRunControlInUse.SRControl3)
                        {
                            if (!SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO1PumpControlWord] && m_IsAvaliable[DeviceValueId.OnlinePEO1PumpControlWord])
                            {
                                SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.SRControl1;
                                m_SmartRun1Level.Visibility = Visibility.Visible;
                                m_SmartRun2Level.Visibility = m_SmartRun3Level.Visibility = Visibility.Collapsed;
                            }
                            else if (!SmartRunControlActive.HasCommError[DeviceValueId.OnlinePEO2PumpControlWord] && m_IsAvaliable[DeviceValueId.OnlinePEO2PumpControlWord])
                            {
                                SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.SRControl2;
                                m_SmartRun2Level.Visibility = Visibility.Visible;
                                m_SmartRun3Level.Visibility = m_SmartRun1Level.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                SmartRunControlActive.CurrentSmartRunControl = SmartRunControlInUse.None;
                                m_SmartRun1Level.Visibility = m_SmartRun2Level.Visibility = m_SmartRun3Level.Visibility = Visibility.Collapsed;
                            }
                        }
                    }
                }



                //Update all the pumps.
                foreach (IUIDeviceValuesContainer container in m_PumpsInWell.Children)
                {
                    // Each child is cast to IUIDeviceValuesContainer, so every child added to
                    // these panels must implement it. The whole batch is passed on unfiltered.
                    container.ProcessUpdatedValues(values);
                }

                //Update all the SmartRunPumpInfoBoxes
                foreach (IUIDeviceValuesContainer container in m_PumpInfoBoxes.Children)
                {
                    container.ProcessUpdatedValues(values);
                }

                //update the Smartruns
                foreach (IUIDeviceValuesContainer container in m_SmartRun1Level.Children)
                {
                    // Children of all three level panels are updated, collapsed ones included, so
                    // hidden controllers stay current.
                    container.ProcessUpdatedValues(values);
                }
                foreach (IUIDeviceValuesContainer container in m_SmartRun2Level.Children)
                {
                    container.ProcessUpdatedValues(values);
                }
                foreach (IUIDeviceValuesContainer container in m_SmartRun3Level.Children)
                {
                    container.ProcessUpdatedValues(values);
                }

                // The two column panels get the same pass.
                foreach (IUIDeviceValuesContainer container in m_Colum1.Children)
                {
                    container.ProcessUpdatedValues(values);
                }
                foreach (IUIDeviceValuesContainer container in m_Colum2.Children)
                {
                    container.ProcessUpdatedValues(values);
                }

                // The level updates only when the batch contains the active controller's level
                // value; without it, the water rows keep their last heights.
                if (SmartRunControlActive.CurrentSmartRunControl != SmartRunControlInUse.None)
                {
                    // The ID name is built from the numeric value of the active enum member, so a
                    // value of 2 gives SmartRunOperation2Level, which EnumHelper.Parse resolves to
                    // a DeviceValueId.
                    if (values.ContainsKey(EnumHelper.Parse<DeviceValueId>("SmartRunOperation" + (ushort)SmartRunControlActive.CurrentSmartRunControl + "Level")))
                    {
                        // The value must be a boxed float for this cast to succeed.
                        float mAOutputs = (float)values[EnumHelper.Parse<DeviceValueId>("SmartRunOperation" + (ushort)SmartRunControlActive.CurrentSmartRunControl + "Level")];
                        switch (SmartRunControlActive.CurrentSmartRunControl)
                        {
                            case SmartRunControlInUse.SRControl1:
                                m_20mA = m_20mA_SR1;
                                break;
                            case SmartRunControlInUse.SRControl2:
                                m_20mA = m_20mA_SR2;
                                break;
                            case SmartRunControlInUse.SRControl3:
                                m_20mA = m_20mA_SR3;
                                break;
                            default:
                                m_20mA = 1;
                                break;
                        }

                        // A scaling maximum of 0 from the supplier is replaced here, because the
                        // constructor replaces only null or unparseable values.
                        if (m_20mA == 0)
                        {
                            m_20mA = 1;
                        }

                        // Worked example: an output of 5 with full scale 20 gives (5 - 0) / (20 -
                        // 0) * 100 = 25, so the water row gets 25 stars and the back wall 75.
                        float percentage = ((mAOutputs - m_4mA) / (m_20mA - m_4mA)) * 100;

                        try
                        {
                            // GridLength throws for negative or non-finite values, which is how
                            // out-of-range levels reach the catch. At 120 percent the water row is
                            // set but the back wall's -20 throws; at -10 percent the water row
                            // itself throws.
                            m_WaterHight.Height = new GridLength(percentage, GridUnitType.Star);
                            m_BackWallHight.Height = new GridLength(100 - percentage, GridUnitType.Star);
                        }
                        catch (Exception)
                        {
                            // Above 100 the well is clamped full; anything else that threw,
                            // negative or NaN, is drawn empty.
                            if (percentage > 100)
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
                else
                {
                    // No active controller means an empty well, the same as the constructor's
                    // starting layout.
                    m_WaterHight.Height = new GridLength(0, GridUnitType.Star); ;
                    m_BackWallHight.Height = new GridLength(100, GridUnitType.Star);
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error SmartRunControlUI in ProcessUpdatedValues() - Foreach!", ex.Message);
            }

        }




        /// <summary>
        /// Returns the three control words first, even when fewer controllers exist, followed by
        /// every child's live IDs in the order they were collected; duplicates are kept.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {


            List<DeviceValueId> LiveDataElements = new List<DeviceValueId>();
            try
            {

                LiveDataElements.Add(DeviceValueId.OnlinePEO1PumpControlWord);
                LiveDataElements.Add(DeviceValueId.OnlinePEO2PumpControlWord);
                LiveDataElements.Add(DeviceValueId.OnlinePEO3PumpControlWord);

                foreach (var temp in LiveElements)
                {
                    foreach (var Element in temp)
                    {
                        LiveDataElements.Add(Element);
                    }
                }

            }

            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlUI in GetLiveElements()! ", ex.Message);
            }
            return LiveDataElements.ToArray();



        }

        /// <summary>
        /// Returns the controller count and the three scaling maxima, then each info box's and
        /// controller item's one-time IDs in collection order.
        /// </summary>
        public DeviceValueId[] GetElementsOnce()
        {

            List<DeviceValueId> ELementsOnce = new List<DeviceValueId>();



            ELementsOnce.Add(DeviceValueId.SmartRunVFDAmount);
            ELementsOnce.Add(DeviceValueId.SmartRun1SensorScalingMaximum);
            ELementsOnce.Add(DeviceValueId.SmartRun2SensorScalingMaximum);
            ELementsOnce.Add(DeviceValueId.SmartRun3SensorScalingMaximum);

            try
            {

                foreach (var temp in ElementsOnce)
                {
                    foreach (var Element in temp)
                    {
                        ELementsOnce.Add(Element);
                    }
                }


            }

            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error PumpControlUI in GetElementsOnce()!", ex.Message);
            }




            return ELementsOnce.ToArray();
        }
    }
}

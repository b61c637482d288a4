/*
 * Draws one pump's pipe images and binds the bottom image to a control word read from the device.
 * The constructor picks the pipe images from the pump number. For a nonzero pump it builds the
 * control-word DeviceValueId by formatting an enum member name from the pump-control number and
 * pump number, then registers m_Bot with the helper. GetLiveElements builds the same ID from the
 * same inputs so the owner can request it, and ProcessUpdatedValues passes returned values to the
 * helper. Lookup and image failures are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    /// <summary>
    /// Interaction logic for PumpUIItem.xaml
    /// </summary>
    public partial class PumpUIItem : System.Windows.Controls.UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Holds the last image built by ImageForPipeTop, which is returned again if building a new
        /// one fails.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage m_ImageForPipeTop=null;

        /// <summary>
        /// Pump-control number 
        /// </summary>
        private ushort m_pCNumber;
        #region IUIDeviceValuesContainer Members

  
        public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate{};

        /// <summary>
        /// ProcessUpdatedValues
        /// </summary>
        public void ProcessUpdatedValues(System.Collections.Generic.Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion


        public PumpUIItem(IDeviceValueSupplier deviceValueSupplier, PumpControlNumber pumpControlNumber, int pumpNumber)
        {

            InitializeComponent();
               
            // Casting stores the enum's numeric value, so the ID strings below format as digits
            // rather than the member name. With a value of 1 and pump 3 the name becomes
            // PumpControl1Pump3MonitorControlWord.
            this.m_pCNumber =(ushort) pumpControlNumber;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            try
            {

                // Pump 0 gets only the top image: no mid image is set and nothing is registered,
                // so m_Bot never changes.
                if (pumpNumber == 0)
                {

                    m_Top.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/WellImages/VandretRoer.png"));
          
                }
                else
                {
               
                   
                       // Pump 1 gets one top image and every other nonzero pump number gets
                       // another (see ImageForPipeTop).
                       m_Top.Source = ImageForPipeTop(pumpNumber);
                       m_Mid.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/WellImages/LodretRoer.png"));

       
                    // A pumpControlNumber not listed here registers nothing, which leaves m_Bot
                    // static.
                    switch (pumpControlNumber)
                    {

                        // PumpControl1 falls through to PumpControl2, so both use the
                        // PumpControl{n}Pump{m}MonitorControlWord name.
                        case PumpControlNumber.PumpControl1:

                        case PumpControlNumber.PumpControl2:

                            DeviceValueId onlinepumpcontroloneworddevicevalueid = EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitorControlWord", m_pCNumber, pumpNumber));

                            m_ContainerHelper.RegisterUILiveDataImage(m_Bot,
                                 EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitorControlWord", m_pCNumber, pumpNumber)));
                            break;

                        // Energy optimizing and smart run share the OnlinePEO{m}PumpControlWord
                        // name, which depends only on the pump number.
                        case PumpControlNumber.PumpControlEnergyOptimizing:

          
                            m_ContainerHelper.RegisterUILiveDataImage(m_Bot, EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", pumpNumber)));
                           
                            break;

                        case PumpControlNumber.PumpControlSmartRun:
                    
                           m_ContainerHelper.RegisterUILiveDataImage(m_Bot,
                                EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", pumpNumber)));

                            break;
                    }

                   

                   

                }

            }
            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpUIItem in PumpUIItem()! ", ex.Message); }
        }


       private BitmapImage ImageForPipeTop(int pumpNumber)
        {

            try
            {
                // If the BitmapImage constructor throws, the field keeps its earlier value, null
                // on the first call, and that value is returned.
                if (pumpNumber ==1)
                {

                    m_ImageForPipeTop =
                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/WellImages/RoerMedBoejning.png"));
                }
                else
                {

                    m_ImageForPipeTop =
                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/WellImages/RoerMedTstykke.png"));
                }
            }

            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpUIItem in ImageForPipeTop()! ", ex.Message); }

 
            return m_ImageForPipeTop;
        
        
        }








  /// <summary>
        /// GetLiveElements
        /// </summary>
        public DeviceValueId[] GetLiveElements(PumpControlNumber pumpControlNumber, int pumpNumber)
        {

            var liveElements = new System.Collections.Generic.List<DeviceValueId>();

            try
            {
                // Must produce the same ID as the constructor for the same arguments, or the value
                // fetched is not the one m_Bot is registered for. Unlike the constructor, pump 0
                // is not handled separately here.
                switch (pumpControlNumber)
                {
                    case PumpControlNumber.PumpControl1:
                    case PumpControlNumber.PumpControl2:

                        liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitorControlWord", (ushort)pumpControlNumber, pumpNumber)));


                        break;

                    case PumpControlNumber.PumpControlEnergyOptimizing:

                        liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", pumpNumber)));

                        break;

                    case PumpControlNumber.PumpControlSmartRun:

                        liveElements.Add(
                             EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", pumpNumber))
                         );


                        break;



                }
            }
            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpUIItem in GetLiveElements()! ", ex.Message); }
            // If parsing throws, the error is logged and an empty array is returned. Control
            // numbers not listed in the switch also give an empty array.
            return liveElements.ToArray();
        }




  
    }
}

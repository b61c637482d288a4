/*
 * A user control built from its XAML layout that takes part in the device-values container
 * interface, offering the change event and update method that interface requires.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;



namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    public partial class OnlineBitValues : UserControl, IUIDeviceValuesContainer
    {

        /// <summary>
        /// Online bit values.
        /// </summary> 
        public OnlineBitValues()
        {
            InitializeComponent();
        }

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Starting with an empty handler means raising the event never finds it null, even when no
        /// one has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, e) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
        }
        #endregion IUIDeviceValuesContainer Members
    }
}

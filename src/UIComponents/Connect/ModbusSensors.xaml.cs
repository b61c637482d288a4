/*
 * Panel that stacks a caption row above sixteen ModbusSensorItem rows and presents them as one
 * device-values container. The constructor builds the rows and re-raises each row's
 * DeviceValuesChanged as its own. ProcessUpdatedValues passes the values to the panel's own helper
 * first, then to every child of each panel in m_cleanHolders. Help hyperlinks open the help topic
 * named by their Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for ModbusSensors.xaml
    /// </summary>
    public partial class ModbusSensors : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Number of sensor rows created. It matches the 1 to 16 range that ModbusSensorItem binds.
        /// </summary>
        private const ushort m_SensorAmountMax = 16;

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Panels whose children get value updates. Only m_Sensor is listed, so the caption row in
        /// m_SensorLabel gets none.
        /// </summary>
        private List<StackPanel> m_cleanHolders;
        private List<StackPanel> m_cleanLabelsHolders;


        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Label Initialization
        /// </summary>
        public ModbusSensors( IDeviceValueSupplier deviceValueSupplier )
        {
            InitializeComponent();
            this.m_cleanHolders = new List<StackPanel>{ this.m_Sensor };
            this.m_cleanLabelsHolders = new List<StackPanel> { this.m_SensorLabel };
            // Dorderex keeps the XAML title. Other OEM companies load a localized one.
            if( CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex )
            {
                LocalLanguageResource_Initialized();
            }
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper( deviceValueSupplier );
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged( this, ea );
            ModbusSensorLabel ucsensorLabel = new ModbusSensorLabel();
            this.m_SensorLabel.Children.Add( ucsensorLabel );

            // Counts from 1 because the number is both shown on the row and used to build its
            // 1-based device value id.
            for( int LoopCount = 1; LoopCount <= m_SensorAmountMax; LoopCount++ )
            {
                ModbusSensorItem ucSensor = new ModbusSensorItem( deviceValueSupplier, LoopCount );
                // Only the event args pass through, with this panel as sender, so listeners cannot
                // tell from the sender which row changed.
                ucSensor.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged( this, ea );
                this.m_Sensor.Children.Add( ucSensor );
            }
        }
        public void ProcessUpdatedValues( Dictionary<DeviceValueId, object> values )
        {
            this.m_ContainerHelper.ProcessUpdatedValues( values );

            for( int loopCount = 1; loopCount <= this.m_cleanHolders.Count; loopCount++ )
            {
                StackPanel stackHolderItem = this.m_cleanHolders[loopCount - 1];
                // The foreach casts each child to IUIDeviceValuesContainer, so any other kind of
                // child added to these panels would throw InvalidCastException here.
                foreach( IUIDeviceValuesContainer ControlItem in stackHolderItem.Children )
                {
                    ControlItem.ProcessUpdatedValues( values );
                }
            }
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                this.m_ModbusSensor.Content = CompanyNameOEM.OEMLanguageString( "Global_Modbus_Sensors" );
            }
            catch( Exception ex )
            {
                // The error is logged and not rethrown, so the constructor goes on to build the
                // rows even if the title lookup fails.
                ProgramLogCSVFileClass.AddToProgramLogFile( true, string.Format( "Error in ModbusSensors and func. LocalLanguageResource_Initialized()"),
                                                                                                                                ex.Message );
            }
        }
        /// <summary>
        /// Handles the Click event of the help "hyperlinks"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click( object sender, RoutedEventArgs e )
        {
            // The hyperlink's Tag must be set. Its string form is the help topic key passed to
            // MyHelp.GetHelp.
            var Item = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp( Item );
        }

    }
}

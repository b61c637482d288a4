/*
 * Carries the data for a line change event: which OperationType is required and which line number
 * it targets, as two settable properties with no checks.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{
    public class LineMCCChangedArgs : EventArgs
    {
        public OperationType OperationRequired { get; set; }
        public int LineNumber { get; set; }
    }
}

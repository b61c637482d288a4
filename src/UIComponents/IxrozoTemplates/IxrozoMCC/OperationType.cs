/*
 * Enum of three operations with Delete as 0; it shares Delete and Insert with OperationTypeGral
 * but has InsertGroup where that enum has Replace.
 */
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{
    public enum OperationType
    {
        Delete,
        Insert,
        InsertGroup
    }
}

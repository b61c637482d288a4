/*
 * Defines small data carriers that are passed with device events: requests to rebuild a tree node,
 * USB firmware check outcomes, single-function read requests and label read state for the data log
 * configuration. Each type is a plain holder of settable properties with no validation or logic,
 * so any value a sender assigns reaches the handler unchanged.
 */
namespace Dorderex.InstrumentLink.Devices
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Dorderex.InstrumentLink.DeviceCommunication;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.UIComponents.Connect;

    /// <summary>
    /// Provides data for the request to rebuild the device tree
    /// </summary>
    public class RebuildTreeNeededArgs : EventArgs
    {
        /// <summary>
        /// Backs NeedtoRebuild and defaults to false, so a handler sees no rebuild request unless
        /// the sender sets one.
        /// </summary>
        private bool _NeedtoRebuild;

        public bool NeedtoRebuild
        {
            get
            {
                return this._NeedtoRebuild;
            }

            set
            {
                this._NeedtoRebuild = value;
            }
        }

        /// <summary>
        /// Identifies which node to rebuild; it stays null unless assigned.
        /// </summary>
        private TreeNodeIdentifier _RebuildTreeNode;

        public TreeNodeIdentifier RebuildTreeNode
        {
            get
            {
                return this._RebuildTreeNode;
            }

            set
            {
                this._RebuildTreeNode = value;
            }
        }
    }

    /// <summary>
    /// Provides data for the USB firmware check
    /// </summary>
    public class USBFirmwareArgs : EventArgs
    {
        /// <summary>
        /// Defaults to false, so no disconnect is requested unless the sender sets it.
        /// </summary>
        private bool _NeedtoDisconnect;

        public bool NeedtoDisconnect
        {
            get
            {
                return this._NeedtoDisconnect;
            }

            set
            {
                this._NeedtoDisconnect = value;
            }
        }

        /// <summary>
        /// Holds the action chosen by the USB check; it starts at the enum's default value.
        /// </summary>
        private USBcheckActions _mainAction;

        public USBcheckActions mainAction
        {
            get
            {
                return this._mainAction;
            }

            set
            {
                this._mainAction = value;
            }
        }
    }

    /// <summary>
    /// Method for when use button to read to only one function -> "sync one function"
    /// </summary>
    public class ReadOneFunctioArgs : EventArgs
    {
        private Common.SyncOneFunctionType _FunctionType;

        public Common.SyncOneFunctionType FunctionType
        {
            get
            {
                return this._FunctionType;
            }

            set
            {
                this._FunctionType = value;
            }
        }

        /// <summary>
        /// Stores the array reference it is given without copying it, so later changes to that
        /// array are visible to whoever reads these args.
        /// </summary>
        private DeviceCommunication.DeviceValueDataItem[] _FunctionData;

        public DeviceCommunication.DeviceValueDataItem[] FunctionData
        {
            get
            {
                return this._FunctionData;
            }

            set
            {
                this._FunctionData = value;
            }
        }
    }

    /// <summary>
    /// For the data log configuration is label written or not
    /// </summary>
    public class labelConfigurationData
    {
        /// <summary>
        /// Unlike the other types here, this class does not derive from EventArgs; it pairs a
        /// label's value id with whether that label has been read.
        /// </summary>
        private DeviceValueId _LabelDeviceId;

        public DeviceValueId LabelDeviceId
        {
            get
            {
                return this._LabelDeviceId;
            }

            set
            {
                this._LabelDeviceId = value;
            }
        }

        /// <summary>
        /// Defaults to false until the sender marks the label as read.
        /// </summary>
        private bool _IsLabelRead;

        public bool IsLabelRead
        {
            get
            {
                return this._IsLabelRead;
            }

            set
            {
                this._IsLabelRead = value;
            }
        }
    }
}

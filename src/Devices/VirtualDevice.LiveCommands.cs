/*
 * Sends the pending device values to a connected device as a scheduled write task, unless a
 * disconnect request is pending. Connection details are read from the communication manager, and
 * node rebuild requests are passed on to subscribers as an event.
 */
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using System.Linq;
using System.Threading;

namespace Dorderex.InstrumentLink.Devices
{
    public partial class VirtualDevice : INetworkConnectable, IDeviceValueSupplier, ITaskProgressManager
    {
        public ITaskProgressManager SendCommandToDeviceLive()
        {
            if(!((INetworkConnectable)this).IsConnectedToNetwork)
            {
                throw new InvalidOperationException("Not connected!");
            }

            // With a disconnect pending, no write is scheduled: the flag and the online-value
            // state are reset, and callers get null instead of a progress manager.
            if (!TryDisconnect)
            {
                lock (m_VMLockObj)
                {
                    // Each write gets a fresh event; m_DVD is copied into the task and then
                    // emptied, so the next call sends only values added since.
                    m_AutoResetEvent = new AutoResetEvent(false);
                    m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, m_DVD.ToArray(), OnlineValueTaskItemResultAvailable, m_AutoResetEvent);
                    m_DVD.Clear();
                }
                return this;
            }
            else
            {
                TryDisconnect = false;
                IsOnlineValueDone = false;
                return null;
            }

        }

        public void AbortConnect()
        {
            ((INetworkConnectable)m_CommunicationManager).AbortConnect();
        }

        public CommunicationScheme CommunicationType
        {
            get
            {
                return ((INetworkConnectable)m_CommunicationManager).CommunicationType;
            }
        }

        public void RebuildSelectedNode(TreeNodeIdentifier selectedNode)
        {
            try
            {
                RebuildTreeNeededArgs args = new RebuildTreeNeededArgs();
                args.RebuildTreeNode = selectedNode;
                // Any exception from raising the event, including when no handler is attached, is
                // caught and ignored.
                RebuildTreeNeeded(this, args);
            }
            catch
            { }
        }
    }
}

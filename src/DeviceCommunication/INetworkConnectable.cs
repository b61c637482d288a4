using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceCommunication
{
    /// <summary>
    /// Something that can be connected to a controller over one of the communication schemes.
    /// </summary>
    public interface INetworkConnectable
    {
        IAsyncTaskController RequestConnectToNetwork(CommunicationScheme communicationScheme, Dictionary<string, object> networkDetails);

        void DisconnectFromNetwork();

        void AbortConnect();

        bool IsConnectedToNetwork { get; }

        CommunicationScheme CommunicationType { get; }

        ConnectMethodType ResolveConnectMethod(CommunicationScheme communicationScheme);

        event EventHandler ConnectedStateChanged;
    }
}

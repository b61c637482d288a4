using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceInfo
{
	/// <summary>
	/// A transport offers both a task-based connect and a synchronous SendRequest; IsConnected
	/// reflects the current link state.
	/// </summary>
	public interface ITransport
	{
		bool IsConnected { get; }
		/// <summary>
		/// This identifies which connection method the transport implements.
		/// </summary>
		ConnectMethodType ConnectMethodType { get; }
		/// <summary>
		/// Request connection with device, or with COM port
		/// </summary>
		/// <returns>task controller of the connection attempt</returns>
		IAsyncTaskController RequestConnectToNetwork(Dictionary<string, object> networkDetails);
		/// <summary>
		/// Close connection
		/// </summary>
		void DisconnectFromNetwork();
		/// <summary>
		/// OLD... but is still here for our automated sending of commands.
		/// </summary>
		byte[] SendRequest(byte[] data);
		/// <summary>
		/// Called by the originator of the Transport.  This should
		/// track both the CONNECTION and the DISCONNECTION.
		/// </summary>
		// Will be received by MainWindow Class.
		event EventHandler ConnectedStateChanged;

		/// <param name="p">byte[]</param>
		object SendFASTRequest(byte[] p);
	}
}

/*
 * Runs a modem test window that finds serial ports answering AT commands, opens one of them, and
 * shows the SIM registration, operator name, signal strength or the reply to a typed command. One
 * SerialPort object, built by setPort, is reused both for probing every port and for the user's
 * session. SendCommandAndReceiveAnswer only writes. The reply arrives through
 * M_SerialPort_DataReceived, which moves to the UI thread and reads and parses according to
 * m_selectedATCommand. Each command button therefore sets m_selectedATCommand and ATCommandSend
 * before sending, and the parser resets the selection to None once it has a usable answer. All
 * traffic is appended to a Tx/Rx transcript shown in the result box.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dorderex.InstrumentLink.Common.ModemHelp.ATCommandsHelp;

namespace Dorderex.InstrumentLink.Common.ModemHelp
{
	/// <summary>
	/// Interaction logic for ModemConfiguration.xaml
	/// </summary>
	public partial class ModemConfiguration: Window, IUICompanyLanguages
	{
		/// <summary>
		/// Shared by probing, the open/close toggle and every command; it exists only after setPort
		/// has run.
		/// </summary>
		SerialPort m_SerialPort = null;
		/// <summary>
		/// Names of the ports that answered "OK" in the last probe, rebuilt from ComportModes at
		/// the end of checkAllCOMPort.
		/// </summary>
		string[] m_comPorts;
		private List<USBandComports.ComportProperties> m_allPortNames = new List<USBandComports.ComportProperties>();
		/// <summary>
		/// Ports from m_allPortNames that answered the probe; the search button lists their
		/// FullName values.
		/// </summary>
		private List<USBandComports.ComportProperties> m_ATPortNames = new List<USBandComports.ComportProperties>();
		private List<string> ComportModes = new List<string>();
		/// <summary>
		/// Tells the DataReceived handler how to read and parse the next reply; None means read
		/// once and only log it.
		/// </summary>
		private ATCommandSelection m_selectedATCommand = ATCommandSelection.None;
		/// <summary>
		/// Running transcript of "Tx:" and "Rx:" lines shown in m_CommandResultTxBx.
		/// </summary>
		private StringBuilder modemComm = new StringBuilder();
		/// <summary>
		/// Text of the last command sent; the handler deletes it from replies to strip the modem's
		/// echo.
		/// </summary>
		private string ATCommandSend = "at";
		private string PredifinedCommandRslt = "";
						
		public ModemConfiguration()
		{
			InitializeComponent();
			// The localized texts replace the XAML defaults only for companies other than
			// Dorderex.
			if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
			{
				this.LocalLanguageResource_Initialized();
			}
						
			// The combo box is filled, the port object is created and the result box is cleared
			// only when CommunicationIPAddressPort.ModemPort is null; otherwise m_SerialPort stays
			// null.
			if (CommunicationIPAddressPort.ModemPort == null)
			{
				m_CommandResultTxBx.Text = "";
				this.PopulateCmbBoxCOM();
				setPort();				
			}
		}		

		public void setPort()
		{
			try
			{
				// PortName is not set here; checkAllCOMPort and CheckandConnectOnePort assign it
				// just before each Open.
				m_SerialPort = new SerialPort();
				// With a threshold of 8, DataReceived is raised once 8 or more bytes are waiting;
				// the handler then drains what is there with ReadExisting.
				m_SerialPort.ReceivedBytesThreshold = 8;
				m_SerialPort.RtsEnable = false;
				m_SerialPort.DtrEnable = false;
				m_SerialPort.BaudRate = 9600;
				m_SerialPort.Parity = Parity.None;
				m_SerialPort.DataBits = 8;
				m_SerialPort.StopBits = StopBits.One;
				m_SerialPort.Handshake = Handshake.RequestToSend;
				// Subscribed once here and removed in m_Close_Click.
				m_SerialPort.DataReceived += M_SerialPort_DataReceived;
			}
			catch (Exception ec)
			{
				if (m_SerialPort != null)
				{
					m_SerialPort.DataReceived -= M_SerialPort_DataReceived;
					m_SerialPort.Close();
				}
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. setPort()", ec.Message);
			}
		}

		/// <summary>
		/// Probes every port from GetAllPortsInfo in turn on the calling thread, each with a 5000
		/// ms read timeout. When this runs from the search button, four silent ports hold the
		/// window for about 20 seconds. The port is left closed, with PortName set to the last port
		/// tried.
		/// </summary>
		public void checkAllCOMPort()
		{
			try
			{
				USBandComports.GetAllPortsInfo RealPorts = new USBandComports.GetAllPortsInfo();
				m_allPortNames = RealPorts.AllPortNames;
								
				for (int k=0;k<m_allPortNames.Count();k++)
				{
					// SerialPort rejects a PortName change while open, so any open port is closed
					// before the next name is assigned.
					if (m_SerialPort.IsOpen)
					{
						m_SerialPort.Close();
						this.m_Calling_ComportOpen.Content = CompanyNameOEM.OEMLanguageString("Global_Open");
						this.m_Calling_ComportRst.Content = "";
					}

					try
					{
						// A port is added to the modem list only when it answers "OK" to "at". A port
						// that throws or does not answer within ReadTimeout is skipped.
						m_SerialPort.PortName = m_allPortNames[k].PortName;
						m_SerialPort.Open();

						// Discarding stale bytes keeps earlier traffic from satisfying ReadTo.
						m_SerialPort.DiscardInBuffer();
						m_SerialPort.DiscardOutBuffer();

						m_SerialPort.WriteTimeout = 5000;
						m_SerialPort.ReadTimeout = 5000;
						m_SerialPort.Write("at\r");

						// ReadTo waits up to ReadTimeout for the "OK" reply and throws otherwise.
						string predefinedAnswer = m_SerialPort.ReadTo("OK");

						ComportModes.Add(m_SerialPort.PortName);
						m_ATPortNames.Add(m_allPortNames[k]);
						m_SerialPort.Close();
					}
					catch (Exception ea)
					{
						if (m_SerialPort.IsOpen)
						{
							this.m_Calling_ComportOpen.Content = CompanyNameOEM.OEMLanguageString("Global_Open");
							this.m_Calling_ComportRst.Content = "";
							m_SerialPort.Close();
						}
					}
				}
				m_comPorts = ComportModes.ToArray();
			}
			catch (Exception ec)
			{
				if (m_SerialPort != null)
				{
					if (m_SerialPort.IsOpen)
					{
						m_SerialPort.Close();
					}
				}
				this.m_Calling_ComportOpen.Content = CompanyNameOEM.OEMLanguageString("Global_Open");
				this.m_Calling_ComportRst.Content = "";
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. setPort()", ec.Message);
			}

		}

		/// <summary>
		/// Opens the named port and sends a bare "at\r" without waiting for the reply.
		/// M_SerialPort_DataReceived handles the reply later, using whatever m_selectedATCommand
		/// and ATCommandSend hold. The labels switch to the open state only after Write succeeds.
		/// </summary>
		public void CheckandConnectOnePort(string comPort)
		{
			if (m_SerialPort != null)
			{
				if (m_SerialPort.IsOpen)
				{
					this.m_Calling_ComportOpen.Content = CompanyNameOEM.OEMLanguageString("Global_Open");
					this.m_Calling_ComportRst.Content = "";
					m_SerialPort.Close();
				}
			}

			try
			{
				m_SerialPort.PortName = comPort;
				m_SerialPort.Open();

				m_SerialPort.DiscardInBuffer();
				m_SerialPort.DiscardOutBuffer();

				m_SerialPort.WriteTimeout = 5000;
				m_SerialPort.ReadTimeout = 5000;
				modemComm.Append("Tx: at\n");
				m_CommandResultTxBx.Text = modemComm.ToString();
				m_SerialPort.Write("at\r");
				this.m_Calling_ComportRst.Content = CompanyNameOEM.OEMLanguageString("Global_Phone_line_Open");
				this.m_Calling_ComportOpen.Content = CompanyNameOEM.OEMLanguageString("Global_Close");
			}
			catch (Exception ea)
			{
				if (m_SerialPort.IsOpen)
				{
					m_SerialPort.Close();
				}
				string strAnswer = "";
				// A message containing "out" is taken as a timeout and shown as the localized
				// no-response text; any other error, such as one from Open, is shown as its raw
				// message.
				if (ea.Message.Contains("out"))
				{
					strAnswer = CompanyNameOEM.OEMLanguageString("Global_Modem_Response_Not");
				}
				else
				{
					strAnswer = ea.Message;
				}

				this.m_Calling_ComportRst.Content = strAnswer;
				this.m_Calling_ComportOpen.Content = CompanyNameOEM.OEMLanguageString("Global_Open");
			}
		}
		
		/// <summary>
		/// Stores each name from SerialPort.GetPortNames as both Tag and Content; the Open button
		/// reads the name back from Tag. Setting index 0 raises SelectionChanged.
		/// </summary>
		public void PopulateCmbBoxCOM()
		{
			try
			{
				string[] ArrayComPortsNames = System.IO.Ports.SerialPort.GetPortNames();
				foreach (var portName in ArrayComPortsNames)
				{
					ComboBoxItem cmbBoxItemCOMPortNames = new ComboBoxItem();
					cmbBoxItemCOMPortNames.Tag = portName;
					cmbBoxItemCOMPortNames.Content = portName;
					this.m_Calling_ComportCmbBox.Items.Add(cmbBoxItemCOMPortNames);
				}
				if (this.m_Calling_ComportCmbBox.HasItems)
				{
					this.m_Calling_ComportCmbBox.SelectedIndex = 0;
				}
			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. PopulateCmbBoxCOM()", ec.Message);
			}

		}

		/// <summary>
		/// Writes only when the port is open; with a closed port nothing is sent and nothing is
		/// logged. timeOut is in seconds and becomes ReadTimeout in milliseconds, so 5 gives 5000.
		/// The text is written unchanged, so any carriage return must already be in it, as
		/// Test_Comm_Click adds.
		/// </summary>
		private void SendCommandAndReceiveAnswer(SerialPort port, string command, int timeOut)
		{
			try
			{
				if (m_SerialPort != null)
				{
					if (m_SerialPort.IsOpen)
					{
						modemComm.Append("Tx: " + command.ToString());
						m_CommandResultTxBx.Text = modemComm.ToString();
						m_SerialPort.DiscardInBuffer();
						m_SerialPort.DiscardOutBuffer();

						m_SerialPort.WriteTimeout = 5000;
						m_SerialPort.ReadTimeout = 1000 * timeOut;
						m_SerialPort.Write(command.ToString());
					}
				}
			}
			catch (Exception ea)
			{
				// A failed write appears in the transcript as an Rx line holding the command and
				// the exception message.
				modemComm.Append("Rx: " + command + " " + ea.Message);
				m_CommandResultTxBx.Text = modemComm.ToString();
			}
		}

		private void M_SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// DataReceived is raised on a worker thread. This re-enters the handler on the UI
			// thread through a non-blocking Dispatcher.BeginInvoke, so everything below runs on
			// the UI thread and can touch the controls directly.
			if (!(this.Dispatcher.Thread == System.Threading.Thread.CurrentThread))
			{
				this.Dispatcher.BeginInvoke(new Action<object, SerialDataReceivedEventArgs>(M_SerialPort_DataReceived), new object[2] { sender, e });
				return;
			}

			string serialInBuffer = "";
			string SignalStrengthString = "";
			string CREGstringResult = "";
			string PredefinedCmd_ExpectedAnswer = "";
			string PredefinedCmd_Command = "";
			string ReadAnswer = "";
			bool DataIncomplete = false;
			int FirstPos = 0;
			int LastPos = 0;
			try
			{
				if (m_SerialPort.IsOpen)
				{
					serialInBuffer = "";
					ReadAnswer = "";
					PredefinedCmd_ExpectedAnswer = "";
					PredefinedCmd_Command = "";
					// Only SignalStrength and SIMReg take their expected answer from
					// ATCommandList; Operators and None wait for "OK".
					switch (m_selectedATCommand)
					{
						case ATCommandSelection.SignalStrength:
							PredefinedCmd_ExpectedAnswer = ATCommandList.ATList["SignalStrength"].ATexpectedCMDRst;
							PredefinedCmd_Command = ATCommandList.ATList["SignalStrength"].AtCommand;
							break;
						case ATCommandSelection.SIMReg:
							PredefinedCmd_ExpectedAnswer = ATCommandList.ATList["SIMReady"].ATexpectedCMDRst;
							PredefinedCmd_Command = ATCommandList.ATList["SIMReady"].AtCommand;
							break;
						default:
							PredefinedCmd_ExpectedAnswer = "OK";
							break;
					}
					if (m_selectedATCommand != ATCommandSelection.None)
					{
						// DataIncomplete serves as the exit flag: it becomes true when
						// ReadExisting returns an empty string or once the buffer contains the
						// expected answer. Each non-empty chunk is followed by a one-second Sleep
						// on the UI thread. A reply that arrives in two chunks without the
						// expected text therefore takes two seconds before the empty read ends the
						// loop.
						while (!DataIncomplete)
						{
							string chunk = m_SerialPort.ReadExisting();
							if (chunk == "")
							{
								DataIncomplete = true;
							}
							else
							{
								serialInBuffer += chunk;
								DataIncomplete = serialInBuffer.Contains(PredefinedCmd_ExpectedAnswer);
								Thread.Sleep(1000);
							}
						}
						ReadAnswer = serialInBuffer;
					}
					else
					{
						// Without a predefined command, only the bytes waiting now are taken;
						// later bytes raise another DataReceived.
						serialInBuffer = m_SerialPort.ReadExisting();
					}				
					// Every occurrence of ATCommandSend is deleted to drop the echo; for a typed
					// command this is the text without its carriage return.
					if (serialInBuffer.Contains(ATCommandSend))
					{
						ReadAnswer = serialInBuffer.Replace(ATCommandSend, "");

					}
					else
					{
						ReadAnswer = serialInBuffer;
					}
					switch (m_selectedATCommand)
					{
						case ATCommandSelection.SIMReg:
							try
							{
								FirstPos = ReadAnswer.IndexOf(",");
							}
							catch
							{ FirstPos = 0; }
							
							// The one character after the first comma is the status digit. For
							// "+CREG: 0,1" the comma is at index 8, Substring(9, 1) gives "1", and
							// that number is cast to CREGResult and turned into UI text. If the
							// comma is the last character, Substring throws and the outer catch
							// takes over.
							if ((FirstPos > 0) && (FirstPos <= ReadAnswer.Length))
							{
								CREGstringResult = ReadAnswer.ToString().Substring(FirstPos + 1, 1);
							
								UInt16 number;
								if (UInt16.TryParse(CREGstringResult, out number))
								{
									string tempStr = ((CREGResult)number).ToString();
									PredifinedCommandRslt = EnumResolver.GetUIText(tempStr);
									// Only a parsed answer clears the selection; otherwise it
									// stays set so the next DataReceived parses again.
									m_selectedATCommand = ATCommandSelection.None;
								}
								else
								{
									PredifinedCommandRslt = CompanyNameOEM.OEMLanguageString("Global_Answer_Unknown_Try_again");
								}									
							}
							else
							{
								PredifinedCommandRslt = CompanyNameOEM.OEMLanguageString("Global_Answer_No_Try_again");
							}
							this.m_Calling_SIM_status.Content = PredifinedCommandRslt;
							break;

						case ATCommandSelection.SignalStrength:
							try
							{
								FirstPos = ReadAnswer.IndexOf(":");
							}
							catch
							{ FirstPos = 0; }

							// Takes six characters starting two after the colon, then trims them.
							// For "+CSQ: 15,99\r\nOK" the colon is at index 4, the six characters
							// from index 6 are "15,99\r", and the label shows "15,99". Fewer than
							// six remaining characters make Substring throw into the outer catch.
							if ((FirstPos > 0) && (FirstPos + 2 < ReadAnswer.Length))
							{
								SignalStrengthString = ReadAnswer.ToString().Substring(FirstPos + 2, 6).Trim();
								PredifinedCommandRslt = SignalStrengthString;
								m_selectedATCommand = ATCommandSelection.None;
							}
							else
							{
								PredifinedCommandRslt = CompanyNameOEM.OEMLanguageString("Global_Answer_No_Try_again");
							}								
							this.m_Calling_SignalStrength.Content = PredifinedCommandRslt;
							break;

						case ATCommandSelection.Operators:
							try
							{
								FirstPos = ReadAnswer.IndexOf("\"");
							}
							catch
							{ FirstPos = 0; }
							try
							{
								LastPos = ReadAnswer.LastIndexOf("\"");
							}
							catch
							{ LastPos = 0; }

							// The span runs from the first quote through the last, with both
							// quotes kept. For "+COPS: 0,0,\"ABC\"" the quotes are at 11 and 15,
							// giving five characters, "\"ABC\"". With a single quote, FirstPos
							// equals LastPos and only that quote is shown.
							if ((FirstPos > 0 ) && (FirstPos + 1 < ReadAnswer.Length))
							{									
								SignalStrengthString = ReadAnswer.ToString().Substring(FirstPos, LastPos + 1 - FirstPos).Trim();
								PredifinedCommandRslt = SignalStrengthString;
								m_selectedATCommand = ATCommandSelection.None;
							}
							else
							{
								PredifinedCommandRslt = CompanyNameOEM.OEMLanguageString("Global_Answer_No_Try_again");
							}
							this.m_Calling_OperatorName.Content = PredifinedCommandRslt;
							break;
						default:
							PredefinedCmd_ExpectedAnswer = "OK";
							break;
					}
					// Replies that are empty or only whitespace after echo removal are not logged.
					if (!string.IsNullOrWhiteSpace(ReadAnswer))
					{
						modemComm.Append("Rx: " + ReadAnswer + "\n");
						m_CommandResultTxBx.Text = modemComm.ToString();
						m_CommandResultTxBx.ScrollToEnd();
					}
				}
			}
			catch (Exception ec)
			{
				// Any failure while reading or parsing drops the pending selection and wipes the
				// whole transcript, not just the failed reply.
				m_selectedATCommand = ATCommandSelection.None;
				modemComm.Clear();
				m_CommandResultTxBx.Text = modemComm.ToString();		
			}
		}

		/// <summary>
		/// Toggles the port: an open port is closed, and a closed one is opened on the port name
		/// held in the selected item's Tag.
		/// </summary>
		private void m_Calling_ComportOpen_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (m_SerialPort != null)
				{
					if (m_SerialPort.IsOpen)
					{
						m_SerialPort.Close();
						this.m_Calling_ComportRst.Content = "";
						this.m_Calling_ComportOpen.Content = CompanyNameOEM.OEMLanguageString("Global_Open");
					}
					else
					{
						if (this.m_Calling_ComportCmbBox.SelectedItem != null)
						{
							string selectedportname = ((ComboBoxItem)this.m_Calling_ComportCmbBox.SelectedItem).Tag.ToString();
							CheckandConnectOnePort(selectedportname);
						}
					}
				}
			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. m_Calling_ComportOpen_Click()", ec.Message);
			}

		}

		/// <summary>
		/// Changing the selection closes the port, so the user must press Open again to use the new
		/// name.
		/// </summary>
		private void m_Calling_ComportCmbBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				if (this.m_Calling_ComportCmbBox.SelectedItem != null)
				{
					if (m_SerialPort.IsOpen)
					{
						m_SerialPort.Close();
					}
					this.m_Calling_ComportRst.Content = "";
					this.m_Calling_ComportOpen.Content = CompanyNameOEM.OEMLanguageString("Global_Open");
				}
			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. m_Calling_ComportCmbBox_SelectionChanged()", ec.Message);
			}
		}

		private void m_Calling_ATComportSearch_Click(object sender, RoutedEventArgs e)
		{
			try
			{				
				// The wait cursor covers the blocking probe in checkAllCOMPort; the list below
				// shows one FullName line for each port that answered.
				WaitCursor waitCurr = new WaitCursor();
				waitCurr.Start();
				this.checkAllCOMPort();
				StringBuilder infoAT = new StringBuilder();
				foreach (var item in m_ATPortNames)
				{
					infoAT.AppendLine(item.FullName);
				}
				// The StringBuilder itself becomes the content, so the label shows its ToString
				// text.
				this.m_Calling_ATComportDescpt.Content = infoAT;
				waitCurr.Stop();
			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. m_Calling_ATComportSearch_Click()", ec.Message);
			}
		}

		

		private void m_Calling_SIM_statusSearch_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// ATCommandSend and m_selectedATCommand are set before sending, because the
				// handler relies on both as soon as a reply arrives.
				ATCommandSend = ATCommandList.ATList["SIMReady"].AtCommand;
				int timeOut = ATCommandList.ATList["SIMReady"].ATcommandtimeout;
				m_selectedATCommand = ATCommandSelection.SIMReg;
				SendCommandAndReceiveAnswer(m_SerialPort, ATCommandSend, timeOut);
			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. m_Calling_SIM_statusSearch_Click()", ec.Message);
			}
		}

		private void m_Calling_OperatorNameSearch_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ATCommandSend = ATCommandList.ATList["SIMOperator"].AtCommand;
				int timeOut = ATCommandList.ATList["SIMOperator"].ATcommandtimeout;
				m_selectedATCommand = ATCommandSelection.Operators;
				SendCommandAndReceiveAnswer(m_SerialPort, ATCommandSend, timeOut);
			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. m_Calling_OperatorNameSearch_Click()", ec.Message);
			}
		}

		private void m_Calling_SignalStrengthSearch_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ATCommandSend = ATCommandList.ATList["SignalStrength"].AtCommand;
				int timeOut = ATCommandList.ATList["SignalStrength"].ATcommandtimeout;
				m_selectedATCommand = ATCommandSelection.SignalStrength;
				SendCommandAndReceiveAnswer(m_SerialPort, ATCommandSend, timeOut);
			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. m_Calling_SignalStrengthSearch_Click()", ec.Message);
			}
		}

		/// <summary>
		/// Sends the typed command only when the command box is non-empty and the timeout box holds
		/// an integer, counted in seconds.
		/// </summary>
		public void Test_Comm_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int timeoutLimit = 5;
				if ((!string.IsNullOrEmpty(this.m_CommandTxtBx.Text)) && 
					(int.TryParse(this.m_timeOutTxtBx.Text,out timeoutLimit)))
				{
					ATCommandSend = this.m_CommandTxtBx.Text.ToString();
					// The carriage return is added here for sending, while ATCommandSend keeps the
					// bare text used for echo removal.
					string strATCommand = ATCommandSend.ToString() + "\r";
					int timeOut = int.Parse(m_timeOutTxtBx.Text.ToString());
					// None makes the handler read once and log the reply without parsing it into a
					// label.
					this.m_selectedATCommand = ATCommandSelection.None;
					this.SendCommandAndReceiveAnswer(m_SerialPort, strATCommand, timeOut);
				}
			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. Test_Comm_Click()", ec.Message);
			}
		}

		private void m_ClearCommandResultBtn_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Empties only the transcript; the port and any pending selection are left as they
				// are.
				this.modemComm.Clear();
				this.m_CommandResultTxBx.Text = this.modemComm.ToString();
			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. m_ClearCommandResultBtn_Click()", ec.Message);
			}
		}

		private void Window_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Dragging with the left button moves the window.
			if (e.ChangedButton == MouseButton.Left)
				this.DragMove();
		}

		private void m_Close_Click(object sender, RoutedEventArgs e)
		{
			if (m_SerialPort != null)
			{
				// Unsubscribing before Close stops new DataReceived calls; any already queued ones
				// find the port closed and skip reading.
				m_SerialPort.DataReceived -= M_SerialPort_DataReceived;
				m_SerialPort.Close();
			}
			
			this.Close();
		}

		/// <summary>
		/// Replaces each label and button text with the OEM language string. If a lookup throws,
		/// the error is logged and the controls not yet reached keep their XAML text.
		/// </summary>
		public void LocalLanguageResource_Initialized()
		{
			try
			{
				// OEM LANGUAGE STRING
				this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Modem_Local_Tool");
				// COM Ports.
				this.m_COMPortsHeader.Header = CompanyNameOEM.OEMLanguageString("Global_COM_Ports");
				this.m_Calling_Comportlb.Content = CompanyNameOEM.OEMLanguageString("Global_COM_Ports");
				this.m_Calling_ComportOpen.Content = CompanyNameOEM.OEMLanguageString("Global_Open");
				this.m_Calling_ATComport.Content = CompanyNameOEM.OEMLanguageString("Global_Modem_COM_Ports");
				this.m_Calling_ATComportSearch.Content = CompanyNameOEM.OEMLanguageString("Global_Search");
				// Local modem
				this.m_LocalModemHeader.Header = CompanyNameOEM.OEMLanguageString("Global_Modem_Local");
				this.m_Calling_SIM_statuslb.Content = CompanyNameOEM.OEMLanguageString("Global_SIM_15");
				this.m_Calling_SIM_statusSearch.Content = CompanyNameOEM.OEMLanguageString("Global_Search");
				this.m_Calling_OperatorNamelb.Content = CompanyNameOEM.OEMLanguageString("Global_SIM_Operator_125");
				this.m_Calling_OperatorNameSearch.Content = CompanyNameOEM.OEMLanguageString("Global_Search");
				this.m_Calling_SignalStrengthlb.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Strength_15s");
				this.m_Calling_SignalStrengthSearch.Content = CompanyNameOEM.OEMLanguageString("Global_Search");

				// AT Port Command
				this.m_ATPortConnectedHeader.Header = CompanyNameOEM.OEMLanguageString("Global_AT_Command");
				this.m_ATCommandlb.Content = CompanyNameOEM.OEMLanguageString("Global_AT_Command");
				this.m_timeOutlb.Content = CompanyNameOEM.OEMLanguageString("Global_Timeout");
				this.m_Commandlb.Content = CompanyNameOEM.OEMLanguageString("Global_Command");
				this.m_Command_Apply.Content = CompanyNameOEM.OEMLanguageString("Global_Apply");
				this.m_CommandResultlb.Content = CompanyNameOEM.OEMLanguageString("Global_AT_Command_Result");
				this.m_ClearCommandResultBtn.Content = CompanyNameOEM.OEMLanguageString("Global_Clear");
				this.m_Close.Content = CompanyNameOEM.OEMLanguageString("Global_Close");

			}
			catch (Exception ec)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemConfiguration and func. LocalLanguageResource_Initialized()", ec.Message);
			}
		}
	}
}

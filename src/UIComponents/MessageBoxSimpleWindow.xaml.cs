/*
 * Shows a modeless, draggable message window that displays itself as soon as it is constructed.
 * The main constructor fills in the text, the optional warning image and the owner. It can also
 * start a timer that closes the window after a number of seconds. It hooks Closed so that every
 * way of closing stops that timer and then raises OnCloseClick. The remaining constructors only
 * forward to it with default values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Timers;
using System.Threading;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Base;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;



namespace Dorderex.InstrumentLink.UIComponents
{	
	public partial class MessageBoxSimpleWindow : Window
{
#region Properties
		public string HeaderText
		{
			set { m_HeaderTitle.Content = value; }
		}
	
	
		public string MessageText
		{
			set { m_Message.Content = value; }
		}
	
#endregion

		/// <summary>
		/// Starts with an empty delegate so it can be raised without a null test. It fires from the
		/// Closed handler after the window is gone, whether OK, the timer or another path closed
		/// it.
		/// </summary>
		public event EventHandler OnCloseClick = delegate { };
		
		private System.Timers.Timer autoCloseTimer = null;
		
#region Init

		public MessageBoxSimpleWindow(string messageText, string headerText,					  
										EventHandler onCloseClick = null, Window owner = null, int autoCloseTimeInSec = 0,												
										DeviceValueEnums.ErrorType showImage = DeviceValueEnums.ErrorType.None,
										bool hideOkbtn = false)												
		{
	
			try
			{
    			InitializeComponent();
				//Warning Image
				if (showImage == DeviceValueEnums.ErrorType.Warning)
				{
					m_warning.Visibility = Visibility.Visible;
				}
				
		
				//text
				MessageText = messageText;
				HeaderText = headerText;
				// The title uses the header when it has text, else the message, else a question
				// mark: header "" and message "Saved" give "Saved", and both null give "?".
				Title = !string.IsNullOrEmpty(headerText) ? headerText : messageText != null ? messageText : "?";
				//show
				m_OkButton.Visibility = Visibility.Visible;
				m_OkButton.Focus();
			
				//on click event
				if (OnCloseClick != null)
				{
					// The field starts with an empty delegate, so this test always passes. The
					// caller's handler is added and raised once the window has closed.
					OnCloseClick += onCloseClick;
				}
				
				
				
				
				//set to owner of all
				this.Owner = owner;
	
				// Owner and startup location are set before Show, so the window first appears
				// centred over the owner when there is one, and otherwise on the screen.
				if (this.Owner != null)
					this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
				else
					this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				

				if (autoCloseTimeInSec>0)
				{
					autoCloseTimer = new System.Timers.Timer();
					// Seconds become milliseconds, so 5 gives 5000. The timer keeps firing at that
					// interval until the Closed handler stops it.
					autoCloseTimer.Interval = autoCloseTimeInSec * 1000;
					autoCloseTimer.Elapsed += autoCloseTimer_Elapsed;
					autoCloseTimer.Enabled = true;
				}
				
				if (hideOkbtn)
				{
					// Hidden, unlike Collapsed, keeps the button's layout space.
					m_OkButton.Visibility = Visibility.Hidden;
				}
				
				
				this.Closed += (s, args) =>
				{
					// The timer exists only when a positive auto-close time was given. It is
					// stopped and released here so it stops firing for a closed window.
					if (autoCloseTimer != null)
					{
						autoCloseTimer.Stop();
						autoCloseTimer.Dispose();
					}
					OnCloseClick(this, EventArgs.Empty);
				};
				
				this.Show();
			}
			catch (Exception ex)
			{
				// Any setup failure, including one from InitializeComponent or Show, is rethrown
				// as a plain Exception that carries only the inner message. The original exception
				// type and stack are not kept.
				throw new Exception("Error in init of MessageBoxSimpleWindow() " + Environment.NewLine + ex.Message);
			}
		}

		
		/// <summary>
		/// A System.Timers.Timer raises Elapsed on a pool thread. The handler re-enters itself on
		/// the window's dispatcher before it touches the window. The timer is stopped when the window
		/// closes; a tick already queued can still try to close it again, and the try/catch logs that.
		/// </summary>
		private void autoCloseTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
				if (this.Dispatcher.Thread != Thread.CurrentThread)
				{
					this.Dispatcher.Invoke(new Action<object, ElapsedEventArgs>(autoCloseTimer_Elapsed), new object[] {sender, e});
					return;
				}
				//set end
				try
				{
					Close();
				}
				catch (Exception ex)
				{
					ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MessageBoxSimpleWindow and func. autoCloseTimer_Elapsed()", ex.Message);
				}	
			
		}
		
	
#endregion

#region Overrides
		public MessageBoxSimpleWindow(string MessageText, string HeaderText, Window owner, DeviceValueEnums.ErrorType showImage)
		:this(MessageText, HeaderText, null, owner, 0, showImage)
		{}
		
		public MessageBoxSimpleWindow(string MessageText, string HeaderText, Window owner, int autoCloseTimeInSec, DeviceValueEnums.ErrorType showImage)
		:this(MessageText, HeaderText, null, owner, autoCloseTimeInSec, showImage)
		{}

		public MessageBoxSimpleWindow(string MessageText, string HeaderText, Window owner)
		: this(MessageText, HeaderText, null, owner)
		{}
		
		public MessageBoxSimpleWindow(string MessageText, string HeaderText, Window owner, int autoCloseTimeInSec)
		:this(MessageText, HeaderText, null, owner, autoCloseTimeInSec)
		{}
		
		
		/// <summary>
		/// With an empty header the title falls back to the message text. Like the other forwarding
		/// constructors, it ends in the main constructor with no handler and no timer.
		/// </summary>
		public MessageBoxSimpleWindow(string MessageText, string HeaderText)
		: this(MessageText, HeaderText, null)
		{}

		/// <summary>
		/// This is the only shorthand that passes hideOkbtn. Hiding OK together with a positive
		/// time gives a window that closes itself.
		/// </summary>
		public MessageBoxSimpleWindow(string MessageText, string HeaderText, int autoCloseTimeInSec, bool hideOkbtn)
		:this(MessageText, HeaderText, null, null, autoCloseTimeInSec, DeviceValueEnums.ErrorType.None, hideOkbtn)
		{}
		
	
		public MessageBoxSimpleWindow(string MessageText, string HeaderText, int autoCloseTimeInSec)
		:this(MessageText, HeaderText, null, null, autoCloseTimeInSec)
		{}
	

		public MessageBoxSimpleWindow(string MessageText, Window owner)
		: this(MessageText, "", owner)
		{}
		

		public MessageBoxSimpleWindow(string MessageText)
		: this(MessageText, "")
		{}


		public MessageBoxSimpleWindow(string MessageText, int autoCloseTimeInSec)
		:this(MessageText, "", null, null, autoCloseTimeInSec)
		{}				
#endregion


#region func
		private void OkButton_Click(object sender, RoutedEventArgs e)

		{
			try
			{
				Close();
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MessageBoxSimpleWindow and func. CloseButton_Click()", ex.Message);
			}
		}
		



		/// <summary>
		/// DragMove needs the left button to be held down, which this handler's event guarantees,
		/// so the border drags the window.
		/// </summary>
		private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{			

			DragMove();
		}
#endregion


	}


}

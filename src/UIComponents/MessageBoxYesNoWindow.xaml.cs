/*
 * Shows a modeless, draggable yes/no window that displays itself on construction and reports the
 * chosen button through OnCloseClick with a YesNoResultArgs. The main constructor sets the text,
 * the optional warning image, the relabelled buttons and the owner. It can also disable both
 * buttons for a number of seconds with a WinForms timer, whose tick enables them again and moves
 * focus to the preferred button. The event is raised only from the Yes and No handlers, just
 * before the window closes; closing it any other way raises nothing.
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
	/// <summary>
	/// Carries the answer: IsYes is true for the Yes button and false for No.
	/// </summary>
	public class YesNoResultArgs : EventArgs
	{
		public bool IsYes;
		
		public YesNoResultArgs(bool isYes)
		{
			IsYes = isYes;
		}
	}
	
		
	public partial class MessageBoxYesNoWindow : Window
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

		public event EventHandler<YesNoResultArgs> OnCloseClick = delegate { };
		

		/// <summary>
		/// Decides which button SetButtonFocus focuses: Yes when true, otherwise No.
		/// </summary>
		public bool m_FocusYes = false;
		private DeviceValueEnums.ErrorType  m_showErrorType = DeviceValueEnums.ErrorType.None;
		/// <summary>
		/// Exists only when a positive delay was given. Its Tick takes effect once, because the
		/// handler stops it.
		/// </summary>
		private System.Windows.Forms.Timer m_WaitButtonsEnableTimer = null;
		
#region Init

		
		public MessageBoxYesNoWindow(string messageText, string headerText,EventHandler<YesNoResultArgs> onCloseClick = null, Window owner = null, bool focusYes = false, int delayedButtonEnableTimeInSec = 0, bool continueBtn = false, DeviceValueEnums.ErrorType showImage = DeviceValueEnums.ErrorType.None)
		{
		
			try
			{
   				InitializeComponent();
				//Warning Image
				if (showImage == DeviceValueEnums.ErrorType.Warning)
				{
					m_warning.Visibility = Visibility.Visible;
				}
				
				
				//Cont name OEM
				if (continueBtn)
				{
					// With continueBtn the buttons read as cancel and continue, using strings
					// looked up by these keys. No still reports false and Yes still reports true.
					m_NoButton.Content = CompanyNameOEM.OEMLanguageString("Global_Cancel");
					m_YesButton.Content = CompanyNameOEM.OEMLanguageString("Global_Continue");
				}
			
				m_FocusYes = focusYes;
				
				
				Title = !string.IsNullOrEmpty(headerText) ? headerText : messageText != null ? messageText : "?";
				MessageText = messageText;
				HeaderText = headerText;
				
				this.Focus();
				
				
				
				
				//on click event
				if (OnCloseClick != null)
				{
					OnCloseClick += onCloseClick;
				}
				
				
				//set to owner of all
				this.Owner = owner;
	
				if (this.Owner != null)
					this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
				else
					this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				
				// Runs before Show so that, with a positive delay, the buttons are already
				// disabled when the window appears.
				InitDelayedButtonEnable(delayedButtonEnableTimeInSec);
				
				this.Show();
				
				// Focus is set after Show. While the delay keeps the buttons disabled this has no
				// effect, and the tick handler calls SetButtonFocus again once it has enabled
				// them.
				SetButtonFocus();
			}
			catch (Exception ex)
			{
				throw new Exception("Error in init of MessageBoxSimpleWindow() " + Environment.NewLine + ex.Message);
			}
		}


		private void SetButtonFocus()
		{
			if (m_FocusYes)
				m_YesButton.Focus();
			else
				m_NoButton.Focus();
		}
		
		///  overrides

		public MessageBoxYesNoWindow(string MessageText, string HeaderText, Window owner, bool focusYes, int delayedButtonEnableTimeInSec, bool continueBtn, DeviceValueEnums.ErrorType showImage)
		:this(MessageText, HeaderText, null, owner, focusYes, delayedButtonEnableTimeInSec, continueBtn, showImage)
		{}
		
		public MessageBoxYesNoWindow(string MessageText, string HeaderText, Window owner, bool focusYes, int delayedButtonEnableTimeInSec)
		:this(MessageText, HeaderText, null, owner, focusYes, delayedButtonEnableTimeInSec)
		{}

		
		public MessageBoxYesNoWindow(string MessageText, string HeaderText,  bool focusYes, int delayedButtonEnableTimeInSec)
		: this(MessageText, HeaderText, null, null, focusYes, delayedButtonEnableTimeInSec)
		{}

		

		public MessageBoxYesNoWindow(string MessageText, Window owner, bool focusYes, int delayedButtonEnableTimeInSec)
		: this(MessageText, "", owner, focusYes, delayedButtonEnableTimeInSec)
		{}
		

		public MessageBoxYesNoWindow(string MessageText, bool focusYes, int delayedButtonEnableTimeInSec)
		: this(MessageText, "", null, null, focusYes, delayedButtonEnableTimeInSec)
		{}

		

		private void InitDelayedButtonEnable(int delayedButtonEnableTimeInSec)
		{
			
			if (delayedButtonEnableTimeInSec > 0)
			{
				m_WaitButtonsEnableTimer = new System.Windows.Forms.Timer();
				// Seconds become milliseconds, so 3 gives 3000. A delay of zero or less creates no
				// timer and leaves the buttons enabled.
				m_WaitButtonsEnableTimer.Interval = delayedButtonEnableTimeInSec * 1000;
				m_WaitButtonsEnableTimer.Tick += m_WaitButtonsEnableTimer_Tick;
				StartDisableOfButtons();
			}
		}
		

		private void StartDisableOfButtons()
		{
			if (this.Dispatcher.Thread != Thread.CurrentThread)
				this.Dispatcher.Invoke(new Action(StartDisableOfButtons));
			else
				
				try
				{
					if (m_WaitButtonsEnableTimer != null)
					{
						m_WaitButtonsEnableTimer.Start();
						// Both buttons stay disabled until the first tick, so the user cannot
						// answer during the delay.
						m_NoButton.IsEnabled = m_YesButton.IsEnabled = false;
					}
				}
				catch{}
		
		}
		

		private void m_WaitButtonsEnableTimer_Tick(object sender, EventArgs e)	
		{
			if (this.Dispatcher.Thread != Thread.CurrentThread)
			{
				this.Dispatcher.Invoke(new Action<object, EventArgs>(m_WaitButtonsEnableTimer_Tick), new object[] {sender, e});
				return;
			}					
			try
			{
				// Stopping the timer first makes it one-shot, so each delay enables the buttons
				// only once. Any failure in this block is dropped by the empty catch.
				m_WaitButtonsEnableTimer.Stop();
				m_NoButton.IsEnabled = m_YesButton.IsEnabled = true;
				SetButtonFocus();
			}
			catch{}
		}		
	
#endregion



	#region func

		private void YesButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The handler runs before Close, while the window is still open. If it throws,
				// Close is skipped and the error is only logged, so the window stays open.
				OnCloseClick(this, new YesNoResultArgs(true));
				Close();
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MessageBoxSimpleWindow and func. CloseButton_Click()", ex.Message);
			}
		}
		

		private void NoButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				OnCloseClick(this, new YesNoResultArgs(false));
				Close();
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MessageBoxSimpleWindow and func. CloseButton_Click()", ex.Message);
			}
		}
		
		
		private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			DragMove();
		}
	#endregion
}

}

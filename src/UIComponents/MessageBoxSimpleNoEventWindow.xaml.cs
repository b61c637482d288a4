/*
 * Shows a small draggable message window with a header, a message, an OK button and an optional
 * warning image. The constructor only fills in the content and never shows the window, so the
 * caller must show it. The window raises no event of its own, and OK just closes it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Timers;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Base;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;



namespace Dorderex.InstrumentLink.UIComponents
{	
	public partial class MessageBoxSimpleNoEventWindow : Window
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

		
#region Init

		public MessageBoxSimpleNoEventWindow(string messageText, string headerText, DeviceValueEnums.ErrorType showImage)												
		{
			//main
    	InitializeComponent();
		//Warning Image
		if (showImage == DeviceValueEnums.ErrorType.Warning)
		{
			m_warning.Visibility = Visibility.Visible;
			
		}
		else{
			// For any image type other than Warning, the image gets zero width so it takes no
			// space beside the message.
			m_warning.Width = 0;
		}
		
		
		//text
		MessageText = messageText;
		HeaderText = headerText;
		//show
		m_OkButton.Visibility = Visibility.Visible;
		m_OkButton.Focus();
		}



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
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MessageBoxSimpleNoEventWindow and func. CloseButton_Click()", ex.Message);
			}
		}
		



		private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{			

			DragMove();
		}
#endregion


	}


}

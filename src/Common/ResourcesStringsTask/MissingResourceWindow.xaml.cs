/*
 * Shows two lists of resource names in a window and asks whether the resource file should be
 * changed. The constructor puts each list into its own text box, one name per line. The Yes and No
 * handlers record the answer in IsChanged and close the window, so a caller reads IsChanged once
 * the window has closed.
 */
namespace Dorderex.InstrumentLink.Common.ResourcesStringsTask
{
    using System.Collections.Generic;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MissingResourceWindow.xaml
    /// </summary>
    public partial class MissingResourceWindow : Window
    {
        /// <summary>
        /// Set to true only by the Yes handler.
        /// </summary>
        private bool isChanged;

        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }

        public MissingResourceWindow(List<string> missingResourceList, List<string> extraResourceList)
        {
            this.InitializeComponent();

            StringBuilder missing = new System.Text.StringBuilder();
            StringBuilder extra = new System.Text.StringBuilder();

            // A list holding A and B becomes the text "A", newline, "B", newline; an empty list
            // leaves its text box empty.
            for (int i = 0; i < missingResourceList.Count; i++)
            {
                missing.AppendLine(missingResourceList[i].ToString());
            }

            for (int i = 0; i < extraResourceList.Count; i++)
            {
                extra.AppendLine(extraResourceList[i].ToString());
            }

            this.IsChanged = false;
            // Set after InitializeComponent, so this text replaces any label content from the
            // markup.
            this.m_AmoutMissingResources.Content = "Do you want to Change the resource File VeldelorResource\\Strings.resx";
            this.m_RunCustomTool.Content = "If you change it, you must Run Custom Tool";
            this.m_missingResources.Text = missing.ToString();
            this.m_ExtraResources.Text = extra.ToString();
        }

        private void m_No_Click_1(object sender, RoutedEventArgs e)
        {
            // Closing the window any other way also leaves IsChanged false, as set in the
            // constructor.
            this.IsChanged = false;
            this.Close();
        }

        private void m_Yes_Click_1(object sender, RoutedEventArgs e)
        {
            this.IsChanged = true;
            this.Close();
        }
    }
}

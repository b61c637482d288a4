using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports;
using System.Reflection;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport
{
    /// <summary>
    /// Interaction logic for IODataLine.xaml
    /// </summary>
    public partial class IODataLine : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// Builds one grid row with one label per public property of IOtype. columnWidth needs at
        /// least as many entries as there are properties, or the index throws.
        /// </summary>
        public IODataLine(Object IOtype, int[] columnWidth)
        {
            InitializeComponent();

            int columnIndex = 0;
            /// <param name='IOtype'  >Data type Object is used so as to allow access to all class type like DI, DO, AI, AO , IF , Alarm List</param> 
            /// <param name='columnWidth'  > Holds the Width of each column </param> 
            foreach (PropertyInfo prop in IOtype.GetType().GetProperties())
            {
                // Obtain and assing the Column Width for each parameter info

                ColumnDefinition gridCol1 = new ColumnDefinition();
                // Widths are fixed in pixels, so lines built with the same widths line up as a
                // table.
                gridCol1.Width = gridCol1.Width = new GridLength(columnWidth[columnIndex], GridUnitType.Pixel);

                m_IOLabelsGrid.ColumnDefinitions.Add(gridCol1);

                // Obtain the property value of the IO type

                Label lblName = new Label();
                // A null property value throws here; the value classes start every field as an
                // empty string so that this does not happen.
                lblName.Content = prop.GetValue(IOtype, null).ToString();


                // Assign Col no.
                Grid.SetColumn(lblName, columnIndex);
                m_IOLabelsGrid.Children.Add(lblName);
                columnIndex++;
            }

            // Assign Value for the Margin
            m_IOLabelsGrid.Margin = new Thickness(7, 3, 5, 0);
        }
    }
}

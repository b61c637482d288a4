/*
 * Builds one report row as a WPF control. Each public property of the given object becomes a
 * pixel-width grid column holding a label with that property's value text. Properties whose names
 * contain "ColorRGB" are skipped and get no column.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Windows.Threading;
using System.Windows.Resources;
using System.Windows.Ink;


namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports
{
    /// <summary>
    /// Interaction logic for RegisterLine.xaml
    /// </summary>
    public partial class RegisterLine : UserControl
    {
        public RegisterLine(Object IOtype,Int32[] columnWidth)
        {
            InitializeComponent();
            int i = 0;

            foreach (PropertyInfo pi in IOtype.GetType().GetProperties())
            {
                // The counter i only advances for shown properties, so columnWidth needs one entry
                // per non-ColorRGB property, in reflection order. For example, with three
                // properties and one ColorRGB property, the array needs two widths, and fewer
                // throws IndexOutOfRangeException.
                if (pi.Name.Contains("ColorRGB") == false)
                {
                    ColumnDefinition gridCol = new ColumnDefinition();
                    gridCol.Width = gridCol.Width = new GridLength(columnWidth[i], GridUnitType.Pixel);
                    m_IOLabelsGrid.ColumnDefinitions.Add(gridCol);

                    Label temp = new Label();
                    temp.Content = pi.GetValue(IOtype, null).ToString();
                    Grid.SetColumn(temp, i);
                    m_IOLabelsGrid.Children.Add(temp);
                    i++;
                }
            }
            m_IOLabelsGrid.Margin = new Thickness(7, 3, 5, 0);
        }
    }
}

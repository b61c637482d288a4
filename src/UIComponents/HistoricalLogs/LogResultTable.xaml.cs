/*
 * Shows the log table in a data grid through a DataView sorted so that the highest LogNumber is
 * listed first.
 */
using System.Data;
using System.Windows.Controls;
using Dorderex.InstrumentLink.UIComponents.CommonUI;

namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs
{
    /// <summary>
    /// Interaction logic for LogResultTable.xaml
    /// </summary>
    public partial class LogResultTable : UserControl
    {
        public LogResultTable(DataTable dTable)
        {
            InitializeComponent();
            DataView view = new DataView(dTable);
            // The sort names the LogNumber column and changes only the view, not the row order of
            // the table.
            view.Sort = "LogNumber desc";
            LogDataGrid.ItemsSource = view;
        }
    }

}

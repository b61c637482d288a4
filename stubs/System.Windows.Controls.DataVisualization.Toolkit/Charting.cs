// Stand-in for the WPF Toolkit's System.Windows.Controls.DataVisualization.Charting (the toolkit isn't
// served here): only the members InstrumentLink uses (HistoricalLogs/LogResultGraph.xaml and its
// code-behind). The controls hold what is set on them and draw nothing, so the page loads.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Markup;

namespace System.Windows.Controls.DataVisualization.Charting
{
    // The series written inside <Chart> go to Series; they are logical children of the chart, so
    // they inherit its DataContext.
    [ContentProperty("Series")]
    public class Chart : Control
    {
        public Chart()
        {
            Series.CollectionChanged += OnSeriesChanged;
        }

        public object Title { get; set; }

        public Collection<Axis> Axes { get; } = new Collection<Axis>();

        public ObservableCollection<LineSeries> Series { get; } = new ObservableCollection<LineSeries>();

        protected override IEnumerator LogicalChildren => Series.GetEnumerator();

        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (object series in e.OldItems)
                    RemoveLogicalChild(series);
            if (e.NewItems != null)
                foreach (object series in e.NewItems)
                    AddLogicalChild(series);
        }
    }

    public enum AxisOrientation
    {
        X,
        Y,
    }

    public abstract class Axis
    {
        public AxisOrientation Orientation { get; set; }

        public object Title { get; set; }
    }

    public class CategoryAxis : Axis
    {
    }

    public class LineSeries : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(LineSeries));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string DependentValuePath { get; set; }

        public string IndependentValuePath { get; set; }
    }
}

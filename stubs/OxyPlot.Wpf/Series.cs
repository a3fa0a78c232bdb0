// Stand-in for OxyPlot.Wpf (the WPF plot control): only the series members the program uses.
using System.Collections;
using System.Windows;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    /// <summary>
    /// A curve of a Plot. ItemsSource holds OxyPlot.DataPoint values; the plot reads it again on
    /// every InvalidatePlot, so a list that grows in place is drawn with its new points.
    /// </summary>
    public abstract class Series : FrameworkElement
    {
        public string Title { get; set; }

        public IEnumerable ItemsSource { get; set; }

        public Color Color { get; set; } = Colors.Black;
    }

    /// <summary>
    /// Draws its points joined by straight lines, in the order of ItemsSource.
    /// </summary>
    public class LineSeries : Series
    {
    }
}

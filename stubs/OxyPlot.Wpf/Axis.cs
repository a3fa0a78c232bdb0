// Stand-in for OxyPlot.Wpf (the WPF plot control): only the axis members the program uses.
using System.Windows;
using OxyPlot.Axes;

namespace OxyPlot.Wpf
{
    /// <summary>
    /// A value axis of a Plot. Minimum and Maximum fix the shown range; left as NaN, the range
    /// follows the data. The absolute limits bound that range.
    /// </summary>
    public abstract class Axis : FrameworkElement
    {
        public string Title { get; set; }

        public AxisPosition Position { get; set; } = AxisPosition.Left;

        public double Minimum { get; set; } = double.NaN;

        public double Maximum { get; set; } = double.NaN;

        public double AbsoluteMinimum { get; set; } = double.MinValue;

        public double AbsoluteMaximum { get; set; } = double.MaxValue;

        /// <summary>
        /// Kept for the callers; the stand-in has no zooming.
        /// </summary>
        public bool IsZoomEnabled { get; set; } = true;

        public double TitleFontSize { get; set; } = 12.0;
    }

    public class LinearAxis : Axis
    {
    }
}

// Stand-in for OxyPlot.Wpf (the WPF plot control): only the annotation members the program uses.
using System.Windows;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    /// <summary>
    /// Something drawn over a Plot at data coordinates.
    /// </summary>
    public abstract class Annotation : FrameworkElement
    {
    }

    /// <summary>
    /// A line from StartPoint to EndPoint with a head at EndPoint.
    /// </summary>
    public class ArrowAnnotation : Annotation
    {
        public DataPoint StartPoint { get; set; }

        public DataPoint EndPoint { get; set; }

        public Color Color { get; set; } = Colors.Blue;
    }

    /// <summary>
    /// Text at TextPosition on a background of colour Stroke. VerticalAlignment (of the
    /// FrameworkElement) places the text's top, centre or bottom at the point.
    /// </summary>
    public class TextAnnotation : Annotation
    {
        public DataPoint TextPosition { get; set; }

        public string Text { get; set; }

        public Thickness Padding { get; set; }

        public Color Stroke { get; set; } = Colors.Transparent;

        public Color TextColor { get; set; } = Colors.Black;
    }

    /// <summary>
    /// A rectangle between the given data coordinates, filled with Fill and outlined with Stroke.
    /// </summary>
    public class RectangleAnnotation : Annotation
    {
        public double MinimumX { get; set; }

        public double MaximumX { get; set; }

        public double MinimumY { get; set; }

        public double MaximumY { get; set; }

        public Color Stroke { get; set; } = Colors.Black;

        public Color Fill { get; set; } = Colors.Transparent;

        public double StrokeThickness { get; set; } = 1.0;
    }
}

// Stand-in for OxyPlot.Wpf (the WPF plot control): a plain renderer with only the members the
// program uses. It draws the line series, the annotations and the range of each axis; it has no
// zooming, panning or tracker.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OxyPlot.Axes;

namespace OxyPlot.Wpf
{
    public class Plot : Control
    {
        // The main window maps a click on advancedPlot (730 px wide) to 0-100 % as x = 62 to 692,
        // with or without the right-hand axis.
        private const double LeftMargin = 62;
        private const double TopMargin = 12;
        private const double RightMargin = 38;
        private const double BottomMargin = 30;

        public Plot()
        {
            Background = Brushes.White;
            ClipToBounds = true;
        }

        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();

        public ObservableCollection<Axis> Axes { get; } = new ObservableCollection<Axis>();

        public ObservableCollection<Annotation> Annotations { get; } = new ObservableCollection<Annotation>();

        /// <summary>
        /// Draws the plot again; the series' ItemsSource are read anew on every drawing, so
        /// updateData changes nothing here.
        /// </summary>
        public void InvalidatePlot(bool updateData = true)
        {
            InvalidateVisual();
        }

        /// <summary>
        /// The stand-in never zooms or pans, so the axes always show their set ranges: it only
        /// draws again.
        /// </summary>
        public void ResetAllAxes()
        {
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(Background, null, new Rect(RenderSize));
            Axis right = Axes.FirstOrDefault(a => a.Position == AxisPosition.Right);
            double width = RenderSize.Width - LeftMargin - RightMargin;
            double height = RenderSize.Height - TopMargin - BottomMargin;
            if (width <= 0 || height <= 0) return;
            Rect area = new Rect(LeftMargin, TopMargin, width, height);

            double dataMinX = double.NaN, dataMaxX = double.NaN, dataMinY = double.NaN, dataMaxY = double.NaN;
            foreach (Series s in Series)
            {
                foreach (DataPoint p in Points(s))
                {
                    dataMinX = double.IsNaN(dataMinX) ? p.X : Math.Min(dataMinX, p.X);
                    dataMaxX = double.IsNaN(dataMaxX) ? p.X : Math.Max(dataMaxX, p.X);
                    dataMinY = double.IsNaN(dataMinY) ? p.Y : Math.Min(dataMinY, p.Y);
                    dataMaxY = double.IsNaN(dataMaxY) ? p.Y : Math.Max(dataMaxY, p.Y);
                }
            }
            Axis bottom = Axes.FirstOrDefault(a => a.Position == AxisPosition.Bottom);
            Axis left = Axes.FirstOrDefault(a => a.Position == AxisPosition.Left);
            // Unlike OxyPlot, whose automatic axis range adds a small padding (MinimumPadding and
            // MaximumPadding, 0.01 each), the stub fits an unset range exactly to the data, so
            // extreme points lie on the frame.
            Range(bottom, dataMinX, dataMaxX, out double minX, out double maxX);
            Range(left, dataMinY, dataMaxY, out double minY, out double maxY);
            Func<DataPoint, Point> map = p => new Point(
                area.Left + (p.X - minX) / (maxX - minX) * area.Width,
                area.Bottom - (p.Y - minY) / (maxY - minY) * area.Height);

            Pen framePen = new Pen(Brushes.Gray, 1);
            dc.DrawRectangle(null, framePen, area);
            // Only the two end values of each axis are labelled here; OxyPlot draws major and
            // minor ticks with labels at intervals.
            DrawText(dc, Label(minX), Colors.Black, 11, new Point(area.Left, area.Bottom + 2));
            FormattedText maxXText = Text(Label(maxX), Colors.Black, 11);
            dc.DrawText(maxXText, new Point(area.Right - maxXText.Width, area.Bottom + 2));
            DrawRightAligned(dc, Label(maxY), new Point(area.Left - 4, area.Top));
            DrawRightAligned(dc, Label(minY), new Point(area.Left - 4, area.Bottom - 14));
            if (bottom != null && bottom.Title != null)
            {
                FormattedText t = Text(bottom.Title, Colors.Black, bottom.TitleFontSize);
                dc.DrawText(t, new Point(area.Left + (area.Width - t.Width) / 2, area.Bottom + 2));
            }
            if (left != null && left.Title != null)
            {
                dc.DrawText(Text(left.Title, Colors.Black, left.TitleFontSize), new Point(2, area.Top + area.Height / 2));
            }
            if (right != null)
            {
                // Here the right axis only labels a range, taken from all series' y values unless
                // Minimum or Maximum is set, and no series is drawn to its scale; in OxyPlot, a
                // series whose YAxisKey names that axis is scaled by it.
                Range(right, dataMinY, dataMaxY, out double minR, out double maxR);
                DrawText(dc, Label(maxR), Colors.Black, 11, new Point(area.Right + 4, area.Top));
                DrawText(dc, Label(minR), Colors.Black, 11, new Point(area.Right + 4, area.Bottom - 14));
                if (right.Title != null)
                {
                    // Turned upright, so that it fits the narrow right margin.
                    FormattedText t = Text(right.Title, Colors.Black, Math.Min(right.TitleFontSize, 12));
                    Point at = new Point(area.Right + RightMargin - 2, area.Top + (area.Height - t.Width) / 2);
                    dc.PushTransform(new RotateTransform(90, at.X, at.Y));
                    dc.DrawText(t, at);
                    dc.Pop();
                }
            }

            dc.PushClip(new RectangleGeometry(area));
            foreach (Annotation a in Annotations)
            {
                if (a is RectangleAnnotation r)
                {
                    Point p1 = map(new DataPoint(r.MinimumX, r.MaximumY));
                    Point p2 = map(new DataPoint(r.MaximumX, r.MinimumY));
                    dc.DrawRectangle(new SolidColorBrush(r.Fill), new Pen(new SolidColorBrush(r.Stroke), r.StrokeThickness), new Rect(p1, p2));
                }
            }
            foreach (Series s in Series)
            {
                StreamGeometry line = new StreamGeometry();
                using (StreamGeometryContext g = line.Open())
                {
                    bool first = true;
                    foreach (DataPoint p in Points(s))
                    {
                        if (first) g.BeginFigure(map(p), false, false);
                        else g.LineTo(map(p), true, false);
                        first = false;
                    }
                }
                dc.DrawGeometry(null, new Pen(new SolidColorBrush(s.Color), 2), line);
            }
            foreach (Annotation a in Annotations)
            {
                if (a is ArrowAnnotation arrow)
                {
                    Pen pen = new Pen(new SolidColorBrush(arrow.Color), 2);
                    Point start = map(arrow.StartPoint);
                    Point end = map(arrow.EndPoint);
                    dc.DrawLine(pen, start, end);
                    Vector back = start - end;
                    if (back.Length > 0)
                    {
                        back.Normalize();
                        back *= 10;
                        Matrix turn = Matrix.Identity;
                        turn.Rotate(25);
                        dc.DrawLine(pen, end, end + turn.Transform(back));
                        turn.Rotate(-50);
                        dc.DrawLine(pen, end, end + turn.Transform(back));
                    }
                }
                else if (a is TextAnnotation ta && ta.Text != null)
                {
                    FormattedText t = Text(ta.Text, ta.TextColor, 12);
                    Point at = map(ta.TextPosition);
                    double boxHeight = t.Height + ta.Padding.Top + ta.Padding.Bottom;
                    if (ta.VerticalAlignment == System.Windows.VerticalAlignment.Center) at.Y -= boxHeight / 2;
                    else if (ta.VerticalAlignment == System.Windows.VerticalAlignment.Bottom) at.Y -= boxHeight;
                    Rect box = new Rect(at, new Size(t.Width + ta.Padding.Left + ta.Padding.Right, boxHeight));
                    dc.DrawRectangle(new SolidColorBrush(ta.Stroke), null, box);
                    dc.DrawText(t, new Point(box.Left + ta.Padding.Left, box.Top + ta.Padding.Top));
                }
            }
            dc.Pop();

            double legendY = area.Top + 2;
            foreach (Series s in Series.Where(x => x.Title != null))
            {
                FormattedText t = Text(s.Title, s.Color, 12);
                dc.DrawText(t, new Point(area.Right - t.Width - 4, legendY));
                legendY += t.Height;
            }
        }

        private static System.Collections.Generic.IEnumerable<DataPoint> Points(Series s)
        {
            if (s.ItemsSource == null) yield break;
            foreach (object o in s.ItemsSource)
            {
                if (o is DataPoint p) yield return p;
            }
        }

        /// <summary>
        /// The axis' own Minimum and Maximum where set, the data range otherwise (0 to 100 without
        /// data), kept within the absolute limits and never empty.
        /// </summary>
        private static void Range(Axis axis, double dataMin, double dataMax, out double min, out double max)
        {
            min = double.IsNaN(dataMin) ? 0 : dataMin;
            max = double.IsNaN(dataMax) ? 100 : dataMax;
            if (axis != null)
            {
                if (!double.IsNaN(axis.Minimum)) min = axis.Minimum;
                if (!double.IsNaN(axis.Maximum)) max = axis.Maximum;
                min = Math.Max(min, axis.AbsoluteMinimum);
                max = Math.Min(max, axis.AbsoluteMaximum);
            }
            if (max <= min) max = min + 1;
        }

        private static string Label(double value)
        {
            return Math.Round(value, 2).ToString(CultureInfo.CurrentCulture);
        }

        private FormattedText Text(string text, Color color, double size)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Segoe UI"),
                                     size, new SolidColorBrush(color), VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }

        private void DrawText(DrawingContext dc, string text, Color color, double size, Point at)
        {
            dc.DrawText(Text(text, color, size), at);
        }

        private void DrawRightAligned(DrawingContext dc, string text, Point at)
        {
            FormattedText t = Text(text, Colors.Black, 11);
            dc.DrawText(t, new Point(at.X - t.Width, at.Y));
        }
    }
}

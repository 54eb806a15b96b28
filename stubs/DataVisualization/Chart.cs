// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization), whose Mono build
// throws NotImplementedException. Only what SignalReco's frMain uses: line series drawn over the
// chart area's background, titles, a zoomed X view with its scroll bar, and the X cursor.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, False }
    public enum ChartDashStyle { NotSet, Solid }
    public enum ChartImageWrapMode { Scaled, Unscaled }
    public enum ChartValueType { Auto, Int32 }
    public enum DateTimeIntervalType { Auto, Number }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum ScrollBarButtonStyles { None, SmallScroll }
    public enum SeriesChartType { Line }

    public class Chart : Control, ISupportInitialize
    {
        public readonly List<ChartArea> ChartAreas = new List<ChartArea>();
        /// <summary>
        /// Never drawn in this stub, while the library shows a legend for each enabled entry.
        /// </summary>
        public readonly List<Legend> Legends = new List<Legend>();
        public readonly SeriesCollection Series;
        public readonly TitleCollection Titles = new TitleCollection();

        public Chart()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        Axis AxisX
        {
            get { return ChartAreas[0].AxisX; }
        }

        // The plot: the whole chart but for the scroll bar of a zoomed view
        Rectangle Plot
        {
            get { return new Rectangle(0, 0, Width, Height - (AxisX.ScaleView.IsZoomed ? (int)AxisX.ScrollBar.Size : 0)); }
        }

        // An axis' whole range: its Minimum and Maximum, NaN meaning from the data
        void Range(Axis axis, bool x, out double min, out double max)
        {
            // Bounds come straight from the data extremes, without the margins and rounding the
            // library adds to automatic axes; a flat or empty range is widened to one unit.
            min = axis.Minimum;
            max = axis.Maximum;
            foreach (Series s in Series)
                foreach (DataPoint p in s.Points)
                {
                    double v = x ? p.XValue : p.YValues[0];
                    if (double.IsNaN(axis.Minimum) && !(v >= min)) min = v;
                    if (double.IsNaN(axis.Maximum) && !(v <= max)) max = v;
                }
            if (!(max > min)) max = min + 1;
        }

        // The visible X range: the zoomed view, else the whole axis
        void RangeX(out double min, out double max)
        {
            Range(AxisX, true, out min, out max);
            if (AxisX.ScaleView.IsZoomed)
            {
                min = AxisX.ScaleView.Position;
                max = min + AxisX.ScaleView.Size;
            }
        }

        Rectangle Thumb(Rectangle bar)
        {
            double min, max;
            Range(AxisX, true, out min, out max);
            AxisScaleView view = AxisX.ScaleView;
            int left = (int)((view.Position - min) * bar.Width / (max - min));
            return new Rectangle(left, bar.Top, Math.Max(4, (int)(view.Size * bar.Width / (max - min))), bar.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle plot = Plot;
            double xMin, xMax, yMin, yMax;
            RangeX(out xMin, out xMax);
            Range(ChartAreas[0].AxisY, false, out yMin, out yMax);
            PointF At(DataPoint p)
            {
                return new PointF((float)((p.XValue - xMin) * plot.Width / (xMax - xMin)), (float)(plot.Bottom - (p.YValues[0] - yMin) * (plot.Height - 1) / (yMax - yMin)));
            }
            using (Brush back = new SolidBrush(ChartAreas[0].BackColor))
                g.FillRectangle(back, plot);
            foreach (Series s in Series)
                for (int i = 1; i < s.Points.Count; i++)
                {
                    DataPoint a = s.Points[i - 1], b = s.Points[i];
                    if (b.XValue < xMin || a.XValue > xMax) continue;
                    using (Pen pen = new Pen(b.Color.IsEmpty ? s.Color : b.Color))
                        g.DrawLine(pen, At(a), At(b));
                }
            // Titles are written at the top, over the dark chart area
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                foreach (Title t in Titles)
                    g.DrawString(t.Text, Font, Brushes.White, plot, format);
            if (AxisX.ScaleView.IsZoomed)
            {
                Rectangle bar = new Rectangle(0, plot.Bottom, Width, Height - plot.Bottom);
                Rectangle thumb = Thumb(bar);
                using (Brush back = new SolidBrush(AxisX.ScrollBar.BackColor))
                    g.FillRectangle(back, bar);
                using (Brush button = new SolidBrush(AxisX.ScrollBar.ButtonColor))
                    g.FillRectangle(button, thumb);
                using (Pen line = new Pen(AxisX.ScrollBar.LineColor))
                    g.DrawRectangle(line, thumb);
            }
            base.OnPaint(e);
        }

        // A click on the scroll bar moves the view towards it; elsewhere the user's cursor goes to the X value there
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Rectangle plot = Plot;
            if (e.Y >= plot.Bottom)
            {
                double min, max;
                Range(AxisX, true, out min, out max);
                AxisScaleView view = AxisX.ScaleView;
                int direction = e.X < Thumb(plot).Left ? -1 : 1;
                view.Position = Math.Max(min, Math.Min(max - view.Size, view.Position + direction * view.SmallScrollSize));
                Invalidate();
                return;
            }
            if (ChartAreas[0].CursorX.IsUserEnabled && e.Button == MouseButtons.Left)
            {
                double xMin, xMax;
                RangeX(out xMin, out xMax);
                // The position is stored unrounded and no cursor line is drawn, whereas the
                // library rounds to the cursor's Interval and draws the cursor.
                ChartAreas[0].CursorX.Position = xMin + e.X * (xMax - xMin) / plot.Width;
            }
            base.OnMouseDown(e);
        }
    }

    public class ChartArea
    {
        public string Name;
        public readonly Axis AxisX = new Axis();
        public readonly Axis AxisY = new Axis();
        public Color BackColor;
        public Color BorderColor;
        public ChartDashStyle BorderDashStyle;
        public readonly Cursor CursorX = new Cursor();
        public readonly ElementPosition Position = new ElementPosition();
    }

    public class Axis
    {
        public AxisEnabled Enabled;
        public double Interval;
        public IntervalAutoMode IntervalAutoMode;
        public DateTimeIntervalType IntervalOffsetType;
        public DateTimeIntervalType IntervalType;
        public readonly LabelStyle LabelStyle = new LabelStyle();
        public readonly Grid MajorGrid = new Grid();
        public readonly Grid MajorTickMark = new Grid();
        public double Minimum = double.NaN;
        public double Maximum = double.NaN;
        public readonly AxisScaleView ScaleView = new AxisScaleView();
        public readonly AxisScrollBar ScrollBar = new AxisScrollBar();
    }

    public class AxisScaleView
    {
        public bool Zoomable;
        public double SmallScrollSize = double.NaN;
        // Start of the view; NaN while not zoomed
        public double Position = double.NaN;
        public double Size = double.NaN;

        internal bool IsZoomed
        {
            get { return !double.IsNaN(Position); }
        }

        /// <summary>
        /// Only the two fields change here; the library's Zoom also redraws the chart, which this
        /// stub leaves to the next invalidation.
        /// </summary>
        public void Zoom(double viewStart, double viewEnd)
        {
            Position = viewStart;
            Size = viewEnd - viewStart;
        }
    }

    public class AxisScrollBar
    {
        public Color BackColor;
        public Color ButtonColor;
        public ScrollBarButtonStyles ButtonStyle;
        public bool IsPositionedInside;
        public Color LineColor;
        public double Size = 14;
    }

    public class Cursor
    {
        public bool AutoScroll;
        public double Interval;
        public bool IsUserEnabled;
        public bool IsUserSelectionEnabled;
        public ChartDashStyle LineDashStyle;
        public double Position = double.NaN;

        public void SetCursorPosition(double position)
        {
            Position = position;
        }
    }

    public class ElementPosition
    {
        public bool Auto = true;
        public float Height;
        public float Width;
    }

    public class Grid
    {
        public bool Enabled = true;
    }

    public class LabelStyle
    {
        public bool Enabled = true;
        public Font Font;
        public Color ForeColor;
    }

    public class Legend
    {
        public bool Enabled = true;
        public string Name;
    }

    public class Title
    {
        /// <summary>
        /// Ignored: every title is centred at the top of the plot, while the library places it by
        /// this alignment.
        /// </summary>
        public ContentAlignment Alignment;
        public string Text;
    }

    public class TitleCollection : List<Title>
    {
        public Title Add(string text)
        {
            Title title = new Title { Text = text };
            Add(title);
            return title;
        }
    }

    public class Series
    {
        public ChartImageWrapMode BackImageWrapMode;
        public Color BorderColor;
        public string ChartArea;
        public SeriesChartType ChartType;
        /// <summary>
        /// Left empty, a series is drawn with Color.Empty here instead of getting the palette
        /// colour the library assigns.
        /// </summary>
        public Color Color;
        public readonly DataPoint EmptyPointStyle = new DataPoint();
        public bool IsVisibleInLegend = true;
        public Color LabelForeColor;
        public string Legend;
        public string Name;
        public readonly DataPointCollection Points = new DataPointCollection();
        public readonly Grid SmartLabelStyle = new Grid();
        public ChartValueType XValueType;
        public ChartValueType YValueType;
    }

    // Series added to a chart redraw it when their points change
    public class SeriesCollection : List<Series>
    {
        readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public new void Add(Series series)
        {
            series.Points.Chart = chart;
            base.Add(series);
        }
    }

    public class DataPoint
    {
        public Color Color;
        public bool IsVisibleInLegend = true;
        public double XValue;
        public double[] YValues;
    }

    public class DataPointCollection : List<DataPoint>
    {
        internal Chart Chart;

        public new void Clear()
        {
            base.Clear();
            Chart?.Invalidate();
        }

        /// <summary>
        /// Returns nothing, whereas the library's AddXY returns the index of the added point.
        /// </summary>
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
            Chart?.Invalidate();
        }
    }
}

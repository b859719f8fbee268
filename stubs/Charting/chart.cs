// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's copy throws
// NotImplementedException as soon as a chart area is added, and no registry serves another.
// It has only the members the program uses, and draws each series' points as a line over the
// range of all points, so the charts show their data. Styles, axes and legends are kept, not drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line }
    public enum MarkerStyle { None, Square, Circle, Diamond }
    public enum ChartValueType { Auto, Double, Date, DateTime }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Dash, Solid }
    public enum Docking { Top, Right, Bottom, Left }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class Axis
    {
        public Grid MajorGrid { get; } = new Grid();
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
        public Docking Docking { get; set; }
    }

    public class DataPoint
    {
        public double XValue;
        public double YValue;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Chart m_chart;

        /// <summary>
        /// Dates are placed by their OLE automation value, as the charting library does.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            // Only the first Y value is kept, and a single object array passed as the only
            // argument is unwrapped to its first element; the charting library keeps every Y value
            // in the point's YValues array.
            object y = yValue.Length == 1 && yValue[0] is object[] ? ((object[])yValue[0])[0] : yValue[0];
            Add(new DataPoint { XValue = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue), YValue = Convert.ToDouble(y) });
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            if (m_chart != null) m_chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (m_chart != null) m_chart.Invalidate();
        }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection();
            BorderWidth = 1;
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string ToolTip { get; set; }
        public SeriesChartType ChartType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public ChartValueType XValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class SeriesCollection : Collection<Series>
    {
        private Chart m_chart;

        internal SeriesCollection(Chart chart)
        {
            m_chart = chart;
        }

        public Series this[string name]
        {
            get { return this.First(s => s.Name == name); }
        }

        public Series Add(string name)
        {
            Series s = new Series(name);
            Add(s);
            return s;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.m_chart = m_chart;
            base.InsertItem(index, item);
            m_chart.Invalidate();
        }
    }

    public class LegendCollection : Collection<Legend>
    {
        public Legend Add(string name)
        {
            Legend l = new Legend { Name = name };
            Add(l);
            return l;
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] m_palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Teal };

        public Chart()
        {
            ChartAreas = new Collection<ChartArea>();
            Series = new SeriesCollection(this);
            Legends = new LegendCollection();
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public Collection<ChartArea> ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public LegendCollection Legends { get; private set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public Color BorderlineColor { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every series is drawn as a line with small dots, whatever its ChartType, on one
            // shared scale whose Y range always reaches down to zero; the charting library draws a
            // Point series as markers only and gives a secondary-axis series its own scale.
            List<DataPoint> all = Series.SelectMany(s => s.Points).ToList();
            if (all.Count == 0) return;
            double x0 = all.Min(p => p.XValue), x1 = all.Max(p => p.XValue);
            double y0 = Math.Min(0, all.Min(p => p.YValue)), y1 = all.Max(p => p.YValue);
            if (x1 == x0) x1 = x0 + 1;
            if (y1 == y0) y1 = y0 + 1;
            Rectangle r = new Rectangle(30, 10, Math.Max(1, Width - 40), Math.Max(1, Height - 30));
            e.Graphics.DrawRectangle(Pens.Gray, r);
            for (int i = 0; i < Series.Count; i++)
            {
                PointF[] pts = Series[i].Points.Select(p => new PointF(
                    (float)(r.Left + (p.XValue - x0) / (x1 - x0) * r.Width),
                    (float)(r.Bottom - (p.YValue - y0) / (y1 - y0) * r.Height))).ToArray();
                Color c = Series[i].Color.IsEmpty ? m_palette[i % m_palette.Length] : Series[i].Color;
                using (Pen pen = new Pen(c, Math.Max(1, Series[i].BorderWidth)))
                {
                    if (pts.Length > 1) e.Graphics.DrawLines(pen, pts);
                    foreach (PointF p in pts) e.Graphics.FillEllipse(pen.Brush, p.X - 2, p.Y - 2, 4, 4);
                }
            }
        }
    }
}

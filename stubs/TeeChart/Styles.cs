// Stand-in for the Steema TeeChart series styles (Series, Line, Bar, Points): plain replacement
// so the program's code runs. Each series keeps its x/y values, optional labels and colours, and
// draws itself on the TChart that holds it.
using System;
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public enum ValueListOrder { None, Ascending, Descending }
    public enum PointerStyles { Rectangle, Circle, Triangle, DownTriangle, Cross, DiagCross, Star, Diamond, SmallDot, Nothing }
    public enum ArrowHeadStyles { None, Line, Solid }
    public enum MarksStyles { Value, Percent, Label, LabelPercent, LabelValue, Legend, XValue, PointIndex }

    /// <summary>One column of values of a series (x or y), indexable and settable.</summary>
    public class ValueList
    {
        internal readonly List<double> Items = new List<double>();
        internal Series Owner;

        public string DataMember { get; set; } = "";
        public string Name { get; set; } = "";
        public ValueListOrder Order { get; set; } = ValueListOrder.None;
        public int Count { get { return Items.Count; } }

        public double this[int index]
        {
            get { Owner?.EnsureOrder(); return Items[index]; }
            set { Owner?.EnsureOrder(); Items[index] = value; Owner?.Changed(); }
        }

        public double Maximum
        {
            get { double m = double.NaN; foreach (double v in Items) if (double.IsNaN(m) || v > m) m = v; return double.IsNaN(m) ? 0 : m; }
        }

        public double Minimum
        {
            get { double m = double.NaN; foreach (double v in Items) if (double.IsNaN(m) || v < m) m = v; return double.IsNaN(m) ? 0 : m; }
        }
    }

    public class MarksCallout
    {
        public ArrowHeadStyles ArrowHead { get; set; }
        public int ArrowHeadSize { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public int Distance { get; set; }
        public bool Draw3D { get; set; }
        public int Length { get; set; }
        public PointerStyles Style { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>Value marks drawn above the points/bars when Visible.</summary>
    public class SeriesMarks : Shape
    {
        public SeriesMarks() { Visible = false; }
        public MarksCallout Callout { get; } = new MarksCallout();
        public MarksStyles Style { get; set; } = MarksStyles.Value;
    }

    public class SeriesPointer
    {
        public bool Visible { get; set; } = true;
        public PointerStyles Style { get; set; } = PointerStyles.Rectangle;
        public int HorizSize { get; set; } = 4;
        public int VertSize { get; set; } = 4;
        public bool Draw3D { get; set; }
        public bool InflateMargins { get; set; } = true;
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartPen Pen { get; } = new ChartPen();
    }

    /// <summary>Base of all series: data, colour, title and the value/pixel mapping of its chart.</summary>
    public class Series
    {
        static readonly Color[] palette = { Color.Red, Color.Green, Color.Yellow, Color.Blue, Color.White, Color.Gray, Color.Fuchsia, Color.Teal, Color.Navy, Color.Maroon, Color.Lime, Color.Olive };

        internal readonly List<Color> colors = new List<Color>();
        internal readonly List<string> labels = new List<string>();
        internal TChart chart;
        Color color = Color.Empty;

        public Series()
        {
            XValues = new ValueList { Owner = this, Name = "X", Order = ValueListOrder.Ascending };
            YValues = new ValueList { Owner = this, Name = "Y" };
        }

        public Series(Chart c) : this() { c?.Series.Add(this); }

        public ValueList XValues { get; }
        public ValueList YValues { get; }
        public string Title { get; set; } = "";
        public bool ColorEach { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public bool Active { get; set; } = true;
        public bool Visible { get { return Active; } set { Active = value; Changed(); } }
        public SeriesMarks Marks { get; } = new SeriesMarks();
        public int Count { get { return XValues.Count; } }
        public Chart Chart { get { return chart?.Chart; } }

        public Color Color
        {
            get { return color; }
            set { color = value; Changed(); }
        }

        internal void Changed() { chart?.DataChanged(); }

        internal void AssignDefaultColor(int index)
        {
            if (color.IsEmpty) color = palette[index % palette.Length];
        }

        internal Color PointColor(int i)
        {
            EnsureOrder();
            Color c = i < colors.Count ? colors[i] : Color.Empty;
            if (!c.IsEmpty) return c;
            if (ColorEach) return palette[i % palette.Length];
            return color.IsEmpty ? Color.Red : color;
        }

        public int Add(double x, double y) { return Add(x, y, "", Color.Empty); }
        public int Add(double x, double y, Color c) { return Add(x, y, "", c); }
        public int Add(double x, double y, string text) { return Add(x, y, text, Color.Empty); }

        /// <summary>Adds a point. With XValues.Order set, the points are kept sorted by x (sorted on first read).</summary>
        public int Add(double x, double y, string text, Color c)
        {
            int n = XValues.Items.Count;
            if (n > 0 && (XValues.Order == ValueListOrder.Ascending && x < XValues.Items[n - 1] ||
                          XValues.Order == ValueListOrder.Descending && x > XValues.Items[n - 1]))
                unsorted = true;
            XValues.Items.Add(x);
            YValues.Items.Add(y);
            colors.Add(c);
            labels.Add(text ?? "");
            Changed();
            return n;
        }

        bool unsorted;

        /// <summary>Stable sort of all point columns by x, done once after out-of-order adds.</summary>
        internal void EnsureOrder()
        {
            if (!unsorted) return;
            unsorted = false;
            List<double> xs = XValues.Items, ys = YValues.Items;
            int sign = XValues.Order == ValueListOrder.Descending ? -1 : 1;
            int[] idx = new int[xs.Count];
            for (int i = 0; i < idx.Length; i++) idx[i] = i;
            Array.Sort(idx, (a, b) => { int c = sign * xs[a].CompareTo(xs[b]); return c != 0 ? c : a.CompareTo(b); });
            double[] x2 = new double[idx.Length], y2 = new double[idx.Length];
            Color[] c2 = new Color[idx.Length];
            string[] l2 = new string[idx.Length];
            for (int i = 0; i < idx.Length; i++) { x2[i] = xs[idx[i]]; y2[i] = ys[idx[i]]; c2[i] = colors[idx[i]]; l2[i] = labels[idx[i]]; }
            xs.Clear(); xs.AddRange(x2);
            ys.Clear(); ys.AddRange(y2);
            colors.Clear(); colors.AddRange(c2);
            labels.Clear(); labels.AddRange(l2);
        }

        /// <summary>Adds pairs from two arrays (x values, y values) of any numeric element type.</summary>
        public void Add(Array xValues, Array yValues)
        {
            int n = Math.Min(xValues.Length, yValues.Length);
            for (int i = 0; i < n; i++)
                Add(Convert.ToDouble(xValues.GetValue(i)), Convert.ToDouble(yValues.GetValue(i)), "", Color.Empty);
        }

        public void Clear()
        {
            unsorted = false;
            XValues.Items.Clear();
            YValues.Items.Clear();
            colors.Clear();
            labels.Clear();
            Changed();
        }

        public void Delete(int index)
        {
            EnsureOrder();
            XValues.Items.RemoveAt(index);
            YValues.Items.RemoveAt(index);
            colors.RemoveAt(index);
            labels.RemoveAt(index);
            Changed();
        }

        public double MaxYValue() { return YValues.Maximum; }

        // Value <-> pixel mapping on the chart's bottom and left axes, the same the painting uses.
        public int CalcXPosValue(double value) { return chart == null ? 0 : chart.Axes.Bottom.CalcPosValue(value); }
        public int CalcYPosValue(double value) { return chart == null ? 0 : chart.Axes.Left.CalcPosValue(value); }
        public int CalcXPos(int index) { return CalcXPosValue(XValues[index]); }
        public int CalcYPos(int index) { return CalcYPosValue(YValues[index]); }
        public double XScreenToValue(int x) { return chart == null ? 0 : chart.Axes.Bottom.CalcPosPoint(x); }

        /// <summary>Range of the data on the horizontal (x) or vertical (y) axis, false if empty.</summary>
        internal virtual bool DataRange(bool horizontal, out double min, out double max)
        {
            ValueList v = horizontal ? XValues : YValues;
            min = max = 0;
            if (v.Count == 0) return false;
            min = v.Minimum;
            max = v.Maximum;
            return true;
        }

        internal virtual void Draw(System.Drawing.Graphics g, Rectangle r) { }

        /// <summary>Index of the point drawn under (x, y), or -1.</summary>
        internal virtual int Clicked(int x, int y)
        {
            for (int i = Count - 1; i >= 0; i--)
                if (Math.Abs(CalcXPos(i) - x) <= 4 && Math.Abs(CalcYPos(i) - y) <= 4) return i;
            return -1;
        }

        internal void DrawMarks(System.Drawing.Graphics g)
        {
            if (!Marks.Visible) return;
            EnsureOrder();
            using (System.Drawing.Font f = Marks.Font.Make())
            using (SolidBrush b = new SolidBrush(Marks.Font.Color))
                for (int i = 0; i < Count; i++)
                {
                    string s = Marks.Style == MarksStyles.Label && labels[i] != "" ? labels[i] : YValues[i].ToString("G4");
                    SizeF sz = g.MeasureString(s, f);
                    g.DrawString(s, f, b, CalcXPos(i) - sz.Width / 2, CalcYPos(i) - sz.Height - 4);
                }
        }

        internal static void DrawPointer(System.Drawing.Graphics g, SeriesPointer p, int x, int y, Color fill)
        {
            if (p.HorizSize <= 0 && p.VertSize <= 0) return;
            int w = Math.Max(1, p.HorizSize), h = Math.Max(1, p.VertSize);
            Color pc = p.Pen.Color.IsEmpty ? Color.Black : p.Pen.Color;
            using (SolidBrush b = new SolidBrush(fill))
            using (Pen pen = new Pen(pc))
            {
                switch (p.Style)
                {
                    case PointerStyles.Circle:
                        g.FillEllipse(b, x - w, y - h, 2 * w, 2 * h);
                        if (p.Pen.Visible) g.DrawEllipse(pen, x - w, y - h, 2 * w, 2 * h);
                        break;
                    case PointerStyles.Triangle:
                    case PointerStyles.DownTriangle:
                        int d = p.Style == PointerStyles.Triangle ? 1 : -1;
                        Point[] t = { new Point(x - w, y + d * h), new Point(x + w, y + d * h), new Point(x, y - d * h) };
                        g.FillPolygon(b, t);
                        if (p.Pen.Visible) g.DrawPolygon(pen, t);
                        break;
                    case PointerStyles.Nothing:
                        break;
                    default:
                        g.FillRectangle(b, x - w, y - h, 2 * w, 2 * h);
                        if (p.Pen.Visible) g.DrawRectangle(pen, x - w, y - h, 2 * w, 2 * h);
                        break;
                }
            }
        }
    }

    /// <summary>Polyline through the points in the series colour (or per-point colours).</summary>
    public class Line : Series
    {
        public Line() { Pointer.Visible = false; }
        public Line(Chart c) : this() { c?.Series.Add(this); }

        public ChartPen LinePen { get; } = new ChartPen { Color = Color.Empty };
        public SeriesPointer Pointer { get; } = new SeriesPointer();

        internal override void Draw(System.Drawing.Graphics g, Rectangle r)
        {
            int n = Count;
            if (n == 0 || !LinePen.Visible && !Pointer.Visible) return;
            Point[] pts = new Point[n];
            for (int i = 0; i < n; i++) pts[i] = new Point(CalcXPos(i), CalcYPos(i));
            bool perPoint = ColorEach;
            for (int i = 0; !perPoint && i < colors.Count; i++) perPoint = !colors[i].IsEmpty;
            if (LinePen.Visible && n > 1)
            {
                if (!perPoint)
                {
                    using (Pen p = LinePen.Make(PointColor(0)))
                        g.DrawLines(p, pts);
                }
                else
                    for (int i = 1; i < n; i++)
                        using (Pen p = LinePen.Make(PointColor(i)))
                        {
                            p.Color = PointColor(i);
                            g.DrawLine(p, pts[i - 1], pts[i]);
                        }
            }
            if (Pointer.Visible)
                for (int i = 0; i < n; i++)
                    DrawPointer(g, Pointer, pts[i].X, pts[i].Y, Pointer.Brush.Color.IsEmpty || perPoint ? PointColor(i) : Pointer.Brush.Color);
            DrawMarks(g);
        }
    }

    /// <summary>Vertical bars from zero to each value.</summary>
    public class Bar : Series
    {
        public Bar() { }
        public Bar(Chart c) : this() { c?.Series.Add(this); }

        public ChartPen Pen { get; } = new ChartPen();
        public int CustomBarWidth { get; set; }

        internal int BarWidth(Rectangle r)
        {
            if (CustomBarWidth > 0) return CustomBarWidth;
            return Math.Max(1, r.Width * 70 / 100 / Math.Max(1, Count));
        }

        internal override bool DataRange(bool horizontal, out double min, out double max)
        {
            if (!base.DataRange(horizontal, out min, out max)) return false;
            if (!horizontal) { min = Math.Min(min, 0); max = Math.Max(max, 0); }
            return true;
        }

        Rectangle BarRect(int i, Rectangle r)
        {
            int w = BarWidth(r);
            int x = CalcXPos(i), y = CalcYPos(i), y0 = CalcYPosValue(0);
            y0 = Math.Max(r.Top, Math.Min(r.Bottom, y0));
            return new Rectangle(x - w / 2, Math.Min(y, y0), w, Math.Max(1, Math.Abs(y0 - y)));
        }

        internal override void Draw(System.Drawing.Graphics g, Rectangle r)
        {
            using (System.Drawing.Pen p = Pen.Make(Color.Black))
                for (int i = 0; i < Count; i++)
                {
                    Rectangle b = BarRect(i, r);
                    using (SolidBrush br = new SolidBrush(PointColor(i)))
                        g.FillRectangle(br, b);
                    if (Pen.Visible) g.DrawRectangle(p, b);
                }
            DrawMarks(g);
        }

        internal override int Clicked(int x, int y)
        {
            Rectangle r = chart.Chart.ChartRect;
            for (int i = Count - 1; i >= 0; i--)
            {
                Rectangle b = BarRect(i, r);
                b.Inflate(2, 2);
                if (b.Contains(x, y)) return i;
            }
            return -1;
        }
    }

    /// <summary>Point marks (pointers) at each value.</summary>
    public class Points : Series
    {
        public Points() { }
        public Points(Chart c) : this() { c?.Series.Add(this); }

        public SeriesPointer Pointer { get; } = new SeriesPointer();
        public ChartPen LinePen { get; } = new ChartPen { Visible = false };

        internal override void Draw(System.Drawing.Graphics g, Rectangle r)
        {
            if (Pointer.Visible)
            {
                bool perPoint = ColorEach;
                for (int i = 0; !perPoint && i < colors.Count; i++) perPoint = !colors[i].IsEmpty;
                for (int i = 0; i < Count; i++)
                    DrawPointer(g, Pointer, CalcXPos(i), CalcYPos(i), perPoint ? PointColor(i) : Color.IsEmpty ? PointColor(i) : Color);
            }
            DrawMarks(g);
        }

        internal override int Clicked(int x, int y)
        {
            int w = Math.Max(3, Pointer.HorizSize), h = Math.Max(3, Pointer.VertSize);
            for (int i = Count - 1; i >= 0; i--)
                if (Math.Abs(CalcXPos(i) - x) <= w && Math.Abs(CalcYPos(i) - y) <= h) return i;
            return -1;
        }
    }
}

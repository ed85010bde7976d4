// Stand-in for the Steema TeeChart drawing helpers (Graphics3D and the format objects the
// designer code sets): plain replacement so the program's code runs.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    public enum BevelStyles { None, Raised, Lowered }

    /// <summary>Shadow settings; kept only so the designer code can set them.</summary>
    public class Shadow
    {
        public bool Visible { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class Gradient
    {
        public bool Visible { get; set; }
        public LinearGradientMode Direction { get; set; }
        public int Transparency { get; set; }
    }

    public class ChartBrush
    {
        public Color Color { get; set; } = Color.Empty;
        public Color ForegroundColor { get; set; }
        public bool Visible { get; set; } = true;
        public int Transparency { get; set; }
        public Gradient Gradient { get; } = new Gradient();
    }

    public class ChartPen
    {
        public Color Color { get; set; } = Color.Black;
        public int Width { get; set; } = 1;
        public bool Visible { get; set; } = true;
        public DashStyle Style { get; set; } = DashStyle.Solid;
        public int Transparency { get; set; }

        internal Pen Make(Color fallback)
        {
            Pen p = new Pen(Color.IsEmpty ? fallback : Color, Math.Max(1, Width));
            p.DashStyle = Style;
            return p;
        }
    }

    /// <summary>Font of a chart text: name, size, style and colour.</summary>
    public class ChartFont
    {
        public string Name { get; set; } = "Verdana";
        public float SizeFloat { get; set; } = 8f;
        public int Size { get { return (int)Math.Round(SizeFloat); } set { SizeFloat = value; } }
        public bool Bold { get; set; }
        public Color Color { get; set; } = Color.Black;
        public GraphicsUnit Unit { get; set; } = GraphicsUnit.Point;
        public Shadow Shadow { get; } = new Shadow();
        public ChartBrush Brush { get; } = new ChartBrush();

        internal System.Drawing.Font Make()
        {
            FontStyle st = FontStyle.Regular;
            if (Bold) st |= FontStyle.Bold;
            // The size is always taken in points, whatever Unit the designer stored.
            try { return new System.Drawing.Font(Name, Math.Max(1f, SizeFloat), st, GraphicsUnit.Point); }
            catch (ArgumentException) { return new System.Drawing.Font(FontFamily.GenericSansSerif, Math.Max(1f, SizeFloat), st); }
        }
    }

    public class PanelBevel
    {
        public BevelStyles Outer { get; set; } = BevelStyles.None;
        public int Width { get; set; } = 1;
    }

    /// <summary>Base of the framed chart objects (titles, legend, walls, marks).</summary>
    public class Shape
    {
        public bool Visible { get; set; } = true;
        public bool Transparent { get; set; }
        public Color Color { get { return Brush.Color; } set { Brush.Color = value; } }
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartPen Pen { get; } = new ChartPen();
        public ChartFont Font { get; } = new ChartFont();
        public Shadow Shadow { get; } = new Shadow();
        public Gradient Gradient { get { return Brush.Gradient; } }
        public PanelBevel Bevel { get; } = new PanelBevel();
    }

    /// <summary>Drawing surface handed to AfterDraw / BeforeDrawSeries: wraps the paint's Graphics.</summary>
    public class Graphics3D
    {
        readonly System.Drawing.Graphics g;

        public Graphics3D(System.Drawing.Graphics graphics) { g = graphics; }

        public System.Drawing.Graphics Graphics { get { return g; } }
        public ChartFont Font { get; set; } = new ChartFont();
        public ChartPen Pen { get; set; } = new ChartPen();
        public ChartBrush Brush { get; set; } = new ChartBrush();

        public void TextOut(int x, int y, string text)
        {
            using (System.Drawing.Font f = Font.Make())
            using (SolidBrush b = new SolidBrush(Font.Color))
                g.DrawString(text ?? "", f, b, x, y);
        }

        public int TextHeight(string text)
        {
            using (System.Drawing.Font f = Font.Make())
                return (int)Math.Ceiling(g.MeasureString(string.IsNullOrEmpty(text) ? "W" : text, f).Height);
        }

        public void DrawLine(Pen p, Point a, Point b) { g.DrawLine(p, a, b); }
        public void DrawLine(Pen p, PointF a, PointF b) { g.DrawLine(p, a, b); }
        public void DrawLine(Pen p, int x0, int y0, int x1, int y1) { g.DrawLine(p, x0, y0, x1, y1); }
    }
}

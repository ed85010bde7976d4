/*
 * Draws measurement overlays onto a pulse waveform chart and exports a table of mapped events to a
 * spreadsheet file. The chart handler runs after the chart paints and works in pixel space on
 * Series[0]. It uses point indices and cursor times held in form fields and in
 * Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD]. Font changes on the drawing surface carry
 * over between its text calls, so blocks reset the font before writing. The export handler reads
 * the bin counts in PDM.PDIndexA/B/C, picks a layout by the selected tab, writes table.xls in the
 * working directory and opens it through the shell; the Shown handler only raises the form in the
 * window order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;

using System.Xml.Serialization;

using CPDAexplorer;


using CPDAInterface;
using Steema.TeeChart;

// Для документа docx
using WdParagraphAlignment = Microsoft.Office.Interop.Word.WdParagraphAlignment;
using Paragraph = Microsoft.Office.Interop.Word.Paragraph;


namespace CPDAexplorer
{
	/// <summary>
	/// Summary description for SampleForm.
	/// </summary>
	public partial class SampleForm : System.Windows.Forms.Form
	{
		// Выыод осциллограмм С躡ла
        private void tChart2_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // Runs only when the chart has a series, since every step reads Series[0]. Pixel
            // positions come from CalcXPos/CalcYPos for point indices and from
            // CalcXPosValue/CalcYPosValue for axis values.
            if (((TChart)sender).Series.Count > 0)
            {
                System.Drawing.Pen Pen1 = null;
                System.Drawing.Point One, Two, One2, Two2, Thr, Fou, Thr2, Fou2;
                double XLeft1, YLeft1, XRight1, YRight1, XMax1, YMax1, XLeft1S, YLeft1S, XRight1S, YRight1S, XMax1S, YMax1S;

                // The point at index CMaxLeft anchors the envelope: its X is the distance origin
                // and its Y is the starting amplitude.
                double LBx = ((TChart)sender).Series[0].XValues[CMaxLeft];
                double LBy = ((TChart)sender).Series[0].YValues[CMaxLeft];
                double YF, YF2, L2, L22, T, TS, T3, T4, T5;
                
                // Если введен коэффициент затухания то рисуем огибающую затухания
                if (System.Math.Abs(Sample.AnalyseArray[Sample.cFile].KofA) > 0.01)
                {
                    // The envelope is drawn only when the absolute value of KofA exceeds 0.01,
                    // which also keeps the exponent L2 / KofA from growing without bound. The loop
                    // steps across the visible bottom axis by 50 and draws each piece 25 wide,
                    // leaving 25-unit gaps so the curves look dashed.
                    for (double i = ((TChart)sender).Axes.Bottom.Minimum; i < ((TChart)sender).Axes.Bottom.Maximum; i += 50)
                    {
                        // Converts the X offset from the anchor into a distance using the speed of
                        // light divided by KuMain and scaled by 1e9. With KuMain 2 and an offset
                        // of 100, this gives 100 * 299792458 / 2e9 ≈ 15.0. L22 is the same value
                        // for the far end of the piece, 25 further on.
                        L2 = (i - LBx) * 299792458.0 / (((Sample.KuMain) * 1000000000));
                        L22 = ((i - LBx) + 25) * 299792458.0 / (((Sample.KuMain) * 1000000000));

                        Pen1 = new Pen(Color.Gray, 1);

                        // Exponential envelope YF = LBy * e^(L2 / KofA); whether it grows or
                        // decays follows the sign of KofA.
                        YF = LBy * System.Math.Pow(System.Math.E, L2 / Sample.AnalyseArray[Sample.cFile].KofA);

                        // Four curves are built: the envelope scaled by (1 + tun) and by (1 -
                        // tun), plus their mirror images below zero, which gives a band on each
                        // side of the axis.
                        One = new Point(((TChart)sender).Series[0].CalcXPosValue(i), ((TChart)sender).Series[0].CalcYPosValue(YF * (1 + tun)));
                        Two = new Point(((TChart)sender).Series[0].CalcXPosValue(i), ((TChart)sender).Series[0].CalcYPosValue(YF * (1 - tun)));

                        One2 = new Point(((TChart)sender).Series[0].CalcXPosValue(i), ((TChart)sender).Series[0].CalcYPosValue(-YF * (1 + tun)));
                        Two2 = new Point(((TChart)sender).Series[0].CalcXPosValue(i), ((TChart)sender).Series[0].CalcYPosValue(-YF * (1 - tun)));

                        YF2 = LBy * System.Math.Pow(System.Math.E, L22 / Sample.AnalyseArray[Sample.cFile].KofA);

                        Thr = new Point(((TChart)sender).Series[0].CalcXPosValue(i + 25), ((TChart)sender).Series[0].CalcYPosValue(YF2 * (1 + tun)));
                        Fou = new Point(((TChart)sender).Series[0].CalcXPosValue(i + 25), ((TChart)sender).Series[0].CalcYPosValue(YF2 * (1 - tun)));
                        Thr2 = new Point(((TChart)sender).Series[0].CalcXPosValue(i + 25), ((TChart)sender).Series[0].CalcYPosValue(-YF2 * (1 + tun)));
                        Fou2 = new Point(((TChart)sender).Series[0].CalcXPosValue(i + 25), ((TChart)sender).Series[0].CalcYPosValue(-YF2 * (1 - tun)));

                        // Each piece is drawn only when its start value lies strictly inside the
                        // left axis range, so curves that leave the plot vertically are not drawn;
                        // the end value is not checked.
                        if (YF * (1 + tun) > ((TChart)sender).Axes.Left.Minimum && YF * (1 + tun) < ((TChart)sender).Axes.Left.Maximum) g.DrawLine(Pen1, One, Thr);
                        if (YF * (1 - tun) > ((TChart)sender).Axes.Left.Minimum && YF * (1 - tun) < ((TChart)sender).Axes.Left.Maximum) g.DrawLine(Pen1, Two, Fou);
                        if (-YF * (1 + tun) > ((TChart)sender).Axes.Left.Minimum && -YF * (1 + tun) < ((TChart)sender).Axes.Left.Maximum) g.DrawLine(Pen1, One2, Thr2);
                        if (-YF * (1 - tun) > ((TChart)sender).Axes.Left.Minimum && -YF * (1 - tun) < ((TChart)sender).Axes.Left.Maximum) g.DrawLine(Pen1, Two2, Fou2);

                    }
                }

                // Bounding box of the highlighted stretch in pixels: XRight1 and YRight1 end up as
                // the smallest X and Y, and XMax1 and YMax1 as the largest. They are seeded from
                // the first point, so an empty range leaves a zero-size box.
                XMax1 = XRight1 = ((TChart)sender).Series[0].CalcXPos(CLeft1);
                YMax1 = YRight1 = ((TChart)sender).Series[0].CalcYPos(CLeft1);

                // Draws the samples from CLeft1 to CRight1 as a thick coral polyline, one segment
                // per adjacent pair. Both ends of each segment are folded into the box, so the
                // point at CRight1 is included. If CRight1 is not above CLeft1, nothing is drawn.
                for (int i = CLeft1; i < CRight1; i++)
                {
                    Pen1 = new Pen(Color.Coral, 2);
                    One = new Point(((TChart)sender).Series[0].CalcXPos(i), ((TChart)sender).Series[0].CalcYPos(i));
                    Two = new Point(((TChart)sender).Series[0].CalcXPos(i + 1), ((TChart)sender).Series[0].CalcYPos(i + 1));
                    g.DrawLine(Pen1, One, Two);

                    XLeft1 = ((TChart)sender).Series[0].CalcXPos(i);
                    YLeft1 = ((TChart)sender).Series[0].CalcYPos(i);
                    if (XLeft1 <= XRight1) XRight1 = XLeft1;
                    if (XLeft1 >= XMax1) XMax1 = XLeft1;
                    if (YLeft1 <= YRight1) YRight1 = YLeft1;
                    if (YLeft1 >= YMax1) YMax1 = YLeft1;

                    XLeft1 = ((TChart)sender).Series[0].CalcXPos(i + 1);
                    YLeft1 = ((TChart)sender).Series[0].CalcYPos(i + 1);
                    if (XLeft1 <= XRight1) XRight1 = XLeft1;
                    if (XLeft1 >= XMax1) XMax1 = XLeft1;
                    if (YLeft1 <= YRight1) YRight1 = YLeft1;
                    if (YLeft1 >= YMax1) YMax1 = YLeft1;

                }
                // The width is the absolute X difference between the two end indices, so the order
                // of CLeft1 and CRight1 does not change the value. It is written at the box's
                // right edge, halfway down; for example, 12.34 is shown as 12.3ns.
                T = System.Math.Abs(((TChart)sender).Series[0].XValues[CLeft1] - ((TChart)sender).Series[0].XValues[CRight1]);
                g.TextOut((int)System.Math.Round(XMax1), (int)System.Math.Round(YRight1 + (YMax1 - YRight1) / 2), T.ToString("0.0") + "ns");


                // Same highlight and width measurement for the CLeft1S..CRight1S stretch, drawn in
                // black, giving TS.
                XMax1S = XRight1S = ((TChart)sender).Series[0].CalcXPos(CLeft1S);
                YMax1S = YRight1S = ((TChart)sender).Series[0].CalcYPos(CLeft1S);

                for (int i = CLeft1S; i < CRight1S; i++)
                {
                    Pen1 = new Pen(Color.Black, 2);
                    One = new Point(((TChart)sender).Series[0].CalcXPos(i), ((TChart)sender).Series[0].CalcYPos(i));
                    Two = new Point(((TChart)sender).Series[0].CalcXPos(i + 1), ((TChart)sender).Series[0].CalcYPos(i + 1));
                    g.DrawLine(Pen1, One, Two);

                    XLeft1S = ((TChart)sender).Series[0].CalcXPos(i);
                    YLeft1S = ((TChart)sender).Series[0].CalcYPos(i);
                    if (XLeft1S <= XRight1S) XRight1S = XLeft1S;
                    if (XLeft1S >= XMax1S) XMax1S = XLeft1S;
                    if (YLeft1S <= YRight1S) YRight1S = YLeft1S;
                    if (YLeft1S >= YMax1S) YMax1S = YLeft1S;

                    XLeft1S = ((TChart)sender).Series[0].CalcXPos(i + 1);
                    YLeft1S = ((TChart)sender).Series[0].CalcYPos(i + 1);
                    if (XLeft1S <= XRight1S) XRight1S = XLeft1S;
                    if (XLeft1S >= XMax1S) XMax1S = XLeft1S;
                    if (YLeft1S <= YRight1S) YRight1S = YLeft1S;
                    if (YLeft1S >= YMax1S) YMax1S = YLeft1S;
                }

                TS = System.Math.Abs(((TChart)sender).Series[0].XValues[CLeft1S] - ((TChart)sender).Series[0].XValues[CRight1S]);
                g.TextOut((int)System.Math.Round(XMax1S), (int)System.Math.Round(YRight1S + (YMax1S - YRight1S) / 2), TS.ToString("0.0") + "ns");

                // The ratio TS / T is printed in bold 10pt, one text height plus 2 pixels below
                // the TS label. It is red when TS exceeds T and green otherwise; for T = 20 and TS
                // = 25 it shows 1.25 in red. The division is in double, so a T of zero gives
                // Infinity or NaN rather than an exception, and NaN fails the comparison and shows
                // green.
                g.Font.Bold = true;
                g.Font.Size = 10;
                if (TS / T > 1) g.Font.Color = Color.Red; else g.Font.Color = Color.Green;

                g.TextOut((int)System.Math.Round(XMax1S), (int)System.Math.Round(YRight1S + (YMax1S - YRight1S) / 2) + 2 + (int)g.TextHeight("1"), (TS / T).ToString("0.00"));

                //----------------------------прорисовка 3 дельта туда...-------------------------------

                if (Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime3 != 0)
                {
                    // The bold coloured font left by the ratio label stays on the surface, so it
                    // is reset to plain black 8pt before the third pair of width labels. This
                    // whole block runs only when CusorTime3 is nonzero.
                    g.Font.Color = Color.Black;
                    g.Font.Bold = false;
                    g.Font.Size = 8;

                    // Repeats the coral and black highlights, widths and ratio for the
                    // CLeft3..CRight3 and CLeft3S..CRight3S stretches, reusing T and TS.
                    XMax1 = XRight1 = ((TChart)sender).Series[0].CalcXPos(CLeft3);
                    YMax1 = YRight1 = ((TChart)sender).Series[0].CalcYPos(CLeft3);

                    for (int i = CLeft3; i < CRight3; i++)
                    {
                        Pen1 = new Pen(Color.Coral, 2);
                        One = new Point(((TChart)sender).Series[0].CalcXPos(i), ((TChart)sender).Series[0].CalcYPos(i));
                        Two = new Point(((TChart)sender).Series[0].CalcXPos(i + 1), ((TChart)sender).Series[0].CalcYPos(i + 1));
                        g.DrawLine(Pen1, One, Two);

                        XLeft1 = ((TChart)sender).Series[0].CalcXPos(i);
                        YLeft1 = ((TChart)sender).Series[0].CalcYPos(i);
                        if (XLeft1 <= XRight1) XRight1 = XLeft1;
                        if (XLeft1 >= XMax1) XMax1 = XLeft1;
                        if (YLeft1 <= YRight1) YRight1 = YLeft1;
                        if (YLeft1 >= YMax1) YMax1 = YLeft1;

                        XLeft1 = ((TChart)sender).Series[0].CalcXPos(i + 1);
                        YLeft1 = ((TChart)sender).Series[0].CalcYPos(i + 1);
                        if (XLeft1 <= XRight1) XRight1 = XLeft1;
                        if (XLeft1 >= XMax1) XMax1 = XLeft1;
                        if (YLeft1 <= YRight1) YRight1 = YLeft1;
                        if (YLeft1 >= YMax1) YMax1 = YLeft1;

                    }
                    T = System.Math.Abs(((TChart)sender).Series[0].XValues[CLeft3] - ((TChart)sender).Series[0].XValues[CRight3]);
                    g.TextOut((int)System.Math.Round(XMax1), (int)System.Math.Round(YRight1 + (YMax1 - YRight1) / 2), T.ToString("0.0") + "ns");


                    XMax1S = XRight1S = ((TChart)sender).Series[0].CalcXPos(CLeft3S);
                    YMax1S = YRight1S = ((TChart)sender).Series[0].CalcYPos(CLeft3S);

                    for (int i = CLeft3S; i < CRight3S; i++)
                    {
                        Pen1 = new Pen(Color.Black, 2);
                        One = new Point(((TChart)sender).Series[0].CalcXPos(i), ((TChart)sender).Series[0].CalcYPos(i));
                        Two = new Point(((TChart)sender).Series[0].CalcXPos(i + 1), ((TChart)sender).Series[0].CalcYPos(i + 1));
                        g.DrawLine(Pen1, One, Two);

                        XLeft1S = ((TChart)sender).Series[0].CalcXPos(i);
                        YLeft1S = ((TChart)sender).Series[0].CalcYPos(i);
                        if (XLeft1S <= XRight1S) XRight1S = XLeft1S;
                        if (XLeft1S >= XMax1S) XMax1S = XLeft1S;
                        if (YLeft1S <= YRight1S) YRight1S = YLeft1S;
                        if (YLeft1S >= YMax1S) YMax1S = YLeft1S;

                        XLeft1S = ((TChart)sender).Series[0].CalcXPos(i + 1);
                        YLeft1S = ((TChart)sender).Series[0].CalcYPos(i + 1);
                        if (XLeft1S <= XRight1S) XRight1S = XLeft1S;
                        if (XLeft1S >= XMax1S) XMax1S = XLeft1S;
                        if (YLeft1S <= YRight1S) YRight1S = YLeft1S;
                        if (YLeft1S >= YMax1S) YMax1S = YLeft1S;
                    }

                    TS = System.Math.Abs(((TChart)sender).Series[0].XValues[CLeft3S] - ((TChart)sender).Series[0].XValues[CRight3S]);
                    g.TextOut((int)System.Math.Round(XMax1S), (int)System.Math.Round(YRight1S + (YMax1S - YRight1S) / 2), TS.ToString("0.0") + "ns");

                    g.Font.Bold = true;
                    g.Font.Size = 10;
                    if (TS / T > 1) g.Font.Color = Color.Red; else g.Font.Color = Color.Green;

                    g.TextOut((int)System.Math.Round(XMax1S), (int)System.Math.Round(YRight1S + (YMax1S - YRight1S) / 2) + 2 + (int)g.TextHeight("1"), (TS / T).ToString("0.00"));
                }


                // The CLeft2..CRight2 stretch is only traced in thin coral, with no box or label.
                for (int i = CLeft2; i < CRight2; i++)
                {
                    Pen1 = new Pen(Color.Coral, 1);
                    One = new Point(((TChart)sender).Series[0].CalcXPos(i), ((TChart)sender).Series[0].CalcYPos(i));
                    Two = new Point(((TChart)sender).Series[0].CalcXPos(i + 1), ((TChart)sender).Series[0].CalcYPos(i + 1));
                    g.DrawLine(Pen1, One, Two);
                }
                
                 // T3 and T4 are the two main cursor times and T5 is the third cursor time, all in
                 // bottom-axis units.
                 T3 = Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0];
                 T4 = Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1];
                 T5 = Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime3;

                // прорисовка длинных отметок
                double Timee, Time3;
                // Each of the nSeg segment positions SLen[i] becomes a round-trip time: distance *
                // KuMain * 2 * 1e9 / 299792450. With Inverse set, the distance is SLen[i];
                // otherwise it is counted from the far end as CableLen - SLen[i]. For example,
                // SLen 100 and KuMain 1.5 give about 1000.7.
                for (int i = 0; i < Sample.nSeg; i++)
                {
                    if (Sample.AnalyseArray[Sample.cFile].Inverse)
                         Timee = Sample.SLen[i] * Sample.KuMain * 2 * 1000000000 / 299792450;
                    else Timee = (Sample.CableLen - Sample.SLen[i]) * Sample.KuMain * 2 * 1000000000 / 299792450;
                    // Times are shifted by the earlier of the two main cursors, which serves as
                    // the zero point. When T3 equals T4, the else branch adds T4, which is the
                    // same value.
                    if (T3 < T4) Timee += T3;
                    else Timee += T4;

                    // Markers are drawn as pink dashed full-height lines only when they lie
                    // strictly inside the visible bottom axis range.
                    if (Timee > ((TChart)sender).Axes.Bottom.Minimum && Timee < ((TChart)sender).Axes.Bottom.Maximum)
                    {
                        Pen1 = new Pen(Color.Pink, 4);
                        Pen1.DashStyle = DashStyle.Dash;
                        One = new Point(((TChart)sender).Series[0].CalcXPosValue(Timee), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                        Two = new Point(((TChart)sender).Series[0].CalcXPosValue(Timee), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                        g.DrawLine(Pen1, One, Two);
                    }
                }

                //Отмерка конца кабеля
                Time3 = Sample.KuMain * 2 * Sample.CableLen * 1000000000 / 299792450;
                // The cable-end time uses the same round-trip formula on CableLen and the same
                // earlier-cursor offset.
                if (T3 < T4) Time3 += T3;
                else Time3 += T4;
                Pen1 = new Pen(Color.Black, 1);
                // A thin black zero line spans the whole bottom axis. It is drawn before the
                // cursors and the cable-end mark, so those are painted over it.
                One = new Point(((TChart)sender).Series[0].CalcXPosValue(((TChart)sender).Axes.Bottom.Minimum), ((TChart)sender).Series[0].CalcYPosValue(0));
                Two = new Point(((TChart)sender).Series[0].CalcXPosValue(((TChart)sender).Axes.Bottom.Maximum), ((TChart)sender).Series[0].CalcYPosValue(0));
                g.DrawLine(Pen1, One, Two);


                // Курсоры
                if (T3 > ((TChart)sender).Axes.Bottom.Minimum && T3 < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    // Each cursor is a full-height vertical line drawn only when its time lies
                    // strictly inside the bottom axis: T3 in red, T4 in green, T5 in blue.
                    Pen1 = new Pen(Color.Red, 2);
                    One = new Point(((TChart)sender).Series[0].CalcXPosValue(T3), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    Two = new Point(((TChart)sender).Series[0].CalcXPosValue(T3), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(Pen1, One, Two);
                }

                if (T4 > ((TChart)sender).Axes.Bottom.Minimum && T4 < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    Pen1 = new Pen(Color.Green, 2);
                    One = new Point(((TChart)sender).Series[0].CalcXPosValue(T4), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    Two = new Point(((TChart)sender).Series[0].CalcXPosValue(T4), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(Pen1, One, Two);

                    g.Font.Color = Color.Black;
                    g.Font.Bold = false;
                    g.Font.Size = 8;
                    // Two is the pixel at the top of the left axis, so the distance label sits 2
                    // pixels right of and below the top of the green cursor. The font is reset
                    // first because earlier blocks may have left it bold and coloured.
                    g.TextOut(Two.X + 2, Two.Y + 2, Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance.ToString("0.0") + " " + Properties.Resources.Ed_izm_m);
                }


                 if (T5 > ((TChart)sender).Axes.Bottom.Minimum && T5 < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    Pen1 = new Pen(Color.Blue, 2);
                    One = new Point(((TChart)sender).Series[0].CalcXPosValue(T5), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    Two = new Point(((TChart)sender).Series[0].CalcXPosValue(T5), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(Pen1, One, Two);

                    g.Font.Color = Color.Black;
                    g.Font.Bold = false;
                    g.Font.Size = 8;
                    // The blue cursor is labelled with Distance2, placed the same way relative to
                    // its line.
                    g.TextOut(Two.X + 2, Two.Y + 2, Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance2.ToString("0.0") + " " + Properties.Resources.Ed_izm_m);
                }

                // The cable end gets a gray dashed full-height line, skipped when the end time is
                // outside the visible range.
                if (Time3 > ((TChart)sender).Axes.Bottom.Minimum && Time3 < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    Pen1 = new Pen(Color.Gray, 4);
                    Pen1.DashStyle = DashStyle.Dash;
                    One = new Point(((TChart)sender).Series[0].CalcXPosValue(Time3), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    Two = new Point(((TChart)sender).Series[0].CalcXPosValue(Time3), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(Pen1, One, Two);
                }  
            }
                        
            
		}

        /// <summary>
        /// Exports a table to table.xls and opens it. Tab 0 writes each flagged event's distance
        /// and amplitude per phase, and tab 2 writes per-bin event counts per phase. Tab 1 returns
        /// without writing, and any other tab saves a file with only the header alignment set.
        /// </summary>
        private void button1_Click_1(object sender, System.EventArgs e)
        {
            if (tabControl2.SelectedIndex == 1) return;
            
            // CodePage is set to the current culture's ANSI code page, so text cells use the
            // system's legacy encoding.
            XLSExport.ExcelDocument XLSD = new XLSExport.ExcelDocument();
            XLSD.UserName = "OWTS diagnost";
            XLSD.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;


            // Header row 0 is centred across columns 0 to 10.
            XLSD[0, 0].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 1].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 2].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 3].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 4].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 5].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 6].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 7].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 8].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 9].Alignment = XLSExport.Alignment.Center;
            XLSD[0, 10].Alignment = XLSExport.Alignment.Center;

            if (tabControl2.SelectedIndex == 0)
            {
                // Three two-column blocks, one per phase, each 130 wide, separated by narrow
                // 20-wide spacer columns 2 and 5.
                XLSD.ColumnWidth(0, 130);
                XLSD.ColumnWidth(1, 130);
                XLSD.ColumnWidth(2, 20);

                XLSD.ColumnWidth(3, 130);
                XLSD.ColumnWidth(4, 130);
                XLSD.ColumnWidth(5, 20);

                XLSD.ColumnWidth(6, 130);
                XLSD.ColumnWidth(7, 130);

                //Хит-карта
                int i, j;
                // IntAr[i] is the total event count in distance column i of the map, summed over
                // all rows j. It is sized by Sample.nxMap but filled for PDM.wP columns, so wP
                // must not exceed nxMap.
                int[] IntAr = new int[Sample.nxMap];

                for (i = 0; i < PDM.wP; i++)
                    for (j = 0; j < PDM.hP; j++)
                    {
                        // Phase filter from comboBoxPh: index 0 adds all three phase maps, 1 adds
                        // only A, 2 only B, and 3 only C.
                        if (PDM.PDIndexA[i, j].Count > 0 && (comboBoxPh.SelectedIndex == 0 || comboBoxPh.SelectedIndex == 1))
                        {
                            IntAr[i] += PDM.PDIndexA[i, j].Count;
                        }
                        if (PDM.PDIndexB[i, j].Count > 0 && (comboBoxPh.SelectedIndex == 0 || comboBoxPh.SelectedIndex == 2))
                        {
                            IntAr[i] += PDM.PDIndexB[i, j].Count;
                        }
                        if (PDM.PDIndexC[i, j].Count > 0 && (comboBoxPh.SelectedIndex == 0 || comboBoxPh.SelectedIndex == 3))
                        {
                            IntAr[i] += PDM.PDIndexC[i, j].Count;
                        }

                    }

                bool bFlag;
                int iter;
                int obj;
                if (Sample.AnalyseArray != null)
                {
                    if (Sample.AnalyseArray.Length > 0)
                    {
                        // One pass per phase p = 0, 1, 2 over every file's flagged events of that
                        // phase. iter restarts at 1 on each pass, so the phases fill the
                        // side-by-side column pairs p*3 and p*3+1 from row 1 down, leaving column
                        // p*3+2 empty.
                        for (int p = 0; p < 3; p++)
                        {
                            bFlag = true;
                            iter = 1;
                            for (i = 0; i < Sample.AnalyseArray.Length; i++)
                            {
                                for (j = 0; j < Sample.AnalyseArray[i].PDcount; j++)
                                {
                                    if (Sample.AnalyseArray[i].aFlag[j] && Sample.AnalyseArray[i].Phase == p)
                                    {
                                        // Maps the event distance to a column of width CableLen /
                                        // wP. For CableLen 1000 and wP 50, distance 435 gives
                                        // column 21, and distance 1000 gives 50, which is clamped
                                        // to 49.
                                        obj = (int)(Sample.AnalyseArray[i].Info[j].Distance / (Sample.CableLen / (double)PDM.wP));
                                        if (obj >= PDM.wP) obj = PDM.wP - 1;
                                        // Only events whose column holds counts under the current
                                        // phase filter are exported. When checkBox3 is ticked,
                                        // they must also reach PDFilterAmpl after scaling by Sens
                                        // * 1000.
                                        if (IntAr[obj] > 0)
                                            if ((checkBox3.Checked && Sample.AnalyseArray[i].Info[j].AbsVAmpl * Sample.AnalyseArray[i].Sens * 1E3 >= PDFilterAmpl) || checkBox3.Checked == false)
                                            {
                                                // The phase header is written once, on the first
                                                // exported row of that phase, so a phase with no
                                                // rows leaves its columns blank. The amplitude
                                                // header takes its unit text from tChart4's left
                                                // axis title.
                                                if (bFlag)
                                                {
                                                    if (p == 0)
                                                    {
                                                        
                                                        XLSD.WriteCell(0, p * 3, "Ph.A Length, m");
                                                        XLSD.WriteCell(0, p * 3 + 1, "Ph.A Ampl., " + tChart4.Axes.Left.Title.Text);
                                                    }
                                                    if (p == 1)
                                                    {
                                                        XLSD.WriteCell(0, p * 3, "Ph.B Length, m");
                                                        XLSD.WriteCell(0, p * 3 + 1, "Ph.B Ampl., " + tChart4.Axes.Left.Title.Text);
                                                    }
                                                    if (p == 2)
                                                    {
                                                        XLSD.WriteCell(0, p * 3, "Ph.C Length, m");
                                                        XLSD.WriteCell(0, p * 3 + 1, "Ph.C Ampl., " + tChart4.Axes.Left.Title.Text);
                                                    }


                                                    bFlag = false;
                                                }

                                                XLSD[iter, 0].Alignment = XLSExport.Alignment.Center;
                                                XLSD[iter, 1].Alignment = XLSExport.Alignment.Center;

                                                XLSD.WriteCell(iter, p * 3, Sample.AnalyseArray[i].Info[j].Distance.ToString("0.00"));
                                                // The amplitude column follows comboBoxEdAL: 0
                                                // writes AbsVAmpl as is, 1 scales it by Sens * 1000,
                                                // and 2 writes m.GetDB(m.getZone(AbsVAmpl)). Any
                                                // other index leaves the cell empty.
                                                switch (comboBoxEdAL.SelectedIndex)
                                                {
                                                    case 0:
                                                        XLSD.WriteCell(iter, p * 3 + 1, Sample.AnalyseArray[i].Info[j].AbsVAmpl.ToString("0.00"));
                                                        break;
                                                    case 1:
                                                        XLSD.WriteCell(iter, p * 3 + 1, (Sample.AnalyseArray[i].Info[j].AbsVAmpl * Sample.AnalyseArray[i].Sens * 1000).ToString("0.00"));
                                                        break;
                                                    case 2:
                                                        XLSD.WriteCell(iter, p * 3 + 1, m.GetDB(m.getZone(Sample.AnalyseArray[i].Info[j].AbsVAmpl)).ToString("0.00"));
                                                        break;
                                                }
                                                

                                                iter++;

                                            }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Count layout: for each phase, rows list the upper edge of each distance column and
            // the number of events in it.
            if (tabControl2.SelectedIndex == 2)
            {
                XLSD.ColumnWidth(0, 130);
                XLSD.ColumnWidth(1, 130);
                XLSD.ColumnWidth(2, 20);

                XLSD.ColumnWidth(3, 130);
                XLSD.ColumnWidth(4, 130);
                XLSD.ColumnWidth(5, 20);

                XLSD.ColumnWidth(6, 130);
                XLSD.ColumnWidth(7, 130);

                // Phase A counts are summed over PDM.wP x PDM.hP while the rows run to
                // Sample.nxMap, so nxMap must not exceed wP.
                int[] IntAr = new int[PDM.wP];
                bool bFlag = true;
                int iter;
                for (int i = 0; i < PDM.wP; i++)
                {
                    for (int j = 0; j < PDM.hP; j++) if (PDM.PDIndexA[i, j].Count > 0) IntAr[i] += PDM.PDIndexA[i, j].Count;
                }

                iter = 1;

                for (int i = 0; i < Sample.nxMap; i++)
                {
                    // Upper edge of column i is (i + 1) * CableLen / nxMap; for a 1000 m cable in
                    // 50 columns this gives 20, 40, ..., 1000.
                    double ObjStep = (i + 1) * (Sample.CableLen / (double)Sample.nxMap);

                    if (bFlag)
                    {
                        bFlag = false;
                        XLSD.WriteCell(0, 0, "Ph.A Length, m");
                        XLSD.WriteCell(0, 1, "Ph.A Count");
                    }

                    XLSD[iter, 0].Alignment = XLSExport.Alignment.Center;
                    XLSD[iter, 1].Alignment = XLSExport.Alignment.Center;

                    XLSD.WriteCell(iter, 0, ObjStep.ToString("0.00"));
                    XLSD.WriteCell(iter, 1, IntAr[i].ToString());


                    iter++;
                }


                // Phases B and C sum over an nxMap x 32 grid and write into column pairs 3-4 and
                // 6-7 with the same layout.
                IntAr = new int[Sample.nxMap];
                bFlag = true;
                iter = 1;
                for (int i = 0; i < Sample.nxMap; i++)
                {
                    for (int j = 0; j < 32; j++) if (PDM.PDIndexB[i, j].Count > 0) IntAr[i] += PDM.PDIndexB[i, j].Count;
                }

                for (int i = 0; i < Sample.nxMap; i++)
                {
                    double ObjStep = (i + 1) * (Sample.CableLen / (double)Sample.nxMap);

                    if (bFlag)
                    {
                        bFlag = false;
                        XLSD.WriteCell(0, 3, "Ph.B Length, m");
                        XLSD.WriteCell(0, 4, "Ph.B Count");
                    }

                    XLSD[iter, 3].Alignment = XLSExport.Alignment.Center;
                    XLSD[iter, 4].Alignment = XLSExport.Alignment.Center;

                    XLSD.WriteCell(iter, 3, ObjStep.ToString("0.00"));
                    XLSD.WriteCell(iter, 4, IntAr[i].ToString());


                    iter++;
                }

                IntAr = new int[Sample.nxMap];
                bFlag = true;
                iter = 1;
                for (int i = 0; i < Sample.nxMap; i++)
                {
                    for (int j = 0; j < 32; j++) if (PDM.PDIndexC[i, j].Count > 0) IntAr[i] += PDM.PDIndexC[i, j].Count;
                }

                for (int i = 0; i < Sample.nxMap; i++)
                {
                    double ObjStep = (i + 1) * (Sample.CableLen / (double)Sample.nxMap);

                    if (bFlag)
                    {
                        bFlag = false;
                        XLSD.WriteCell(0, 6, "Ph.C Length, m");
                        XLSD.WriteCell(0, 7, "Ph.C Count");
                    }

                    XLSD[iter, 6].Alignment = XLSExport.Alignment.Center;
                    XLSD[iter, 7].Alignment = XLSExport.Alignment.Center;

                    XLSD.WriteCell(iter, 6, ObjStep.ToString("0.00"));
                    XLSD.WriteCell(iter, 7, IntAr[i].ToString());


                    iter++;
                }
            }


            // FileMode.Create overwrites any previous table.xls in the current working directory.
            // If the file is held open elsewhere, the FileStream constructor throws.
            FileStream fStream = new FileStream("table.xls", FileMode.Create);
            XLSD.Save(fStream);
            fStream.Close();
            System.Diagnostics.Process proc;
            // Opens the saved file with whatever program the shell associates with .xls.
            proc = System.Diagnostics.Process.Start("table.xls");
        }
        /// <summary>
        /// Setting TopMost on and then straight off raises the form to the front when it is first
        /// shown, without leaving it always on top.
        /// </summary>
        private void SampleForm_Shown(object sender, EventArgs e)
        {
            this.TopMost = true;
            this.TopMost = false;
        }



    }
}

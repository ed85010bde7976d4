/*
 * Paints overlays onto the averaged-pulse chart after TeeChart has drawn it: an optional
 * exponential envelope, highlighted point spans with their widths in ns and the ratio between
 * paired spans, cable segment and cable-end markers, a zero baseline and up to three cursor lines.
 * The handler picks one of two AverageControlNew lists and a selected index from CurrentList. It
 * then looks up the AnalyseArray entry whose file matches that item's current pulse, and reads
 * KofA and Inverse from that entry. Every position is converted to pixels through Series[0], so
 * the span index fields must be valid indexes into that series. Besides painting, it sets the
 * chart background from the item's Error and rewrites three status-bar labels on every redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CPDAexplorer;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

namespace CPDAexplorer
{
    public partial class SampleForm : Form
    {
        /// <summary>
        /// Runs as the AfterDraw handler, so everything here is painted on top of the finished
        /// chart with the supplied Graphics3D. Text-placing calls depend on the font state left by
        /// earlier steps in this method.
        /// </summary>
        private void tChartAverage_AfterDraw(object sender, Graphics3D g)
        {
            // i is the selected item in whichever list is active: CurrentList 0 uses AControl with
            // currentaverage, and any other value uses AControlAccept with currentaverageaccept.
            int i;
            List<AverageControlNew> tmpAverageControl;
            if (CurrentList == 0)
            {
                tmpAverageControl = Sample.AControl;
                i = currentaverage;
            }
            else
            {
                tmpAverageControl = Sample.AControlAccept;
                i = currentaverageaccept;
            }

            // Nothing is drawn and no labels change unless the chart has a series and the chosen
            // list is non-empty with a non-negative index. An index past the end of the list is
            // not caught here.
            if (((TChart)sender).Series.Count > 0 && tmpAverageControl != null && tmpAverageControl.Count > 0 && i >= 0)
            {
                // w stays 0 when no AnalyseArray file name matches, so the first entry's KofA and
                // Inverse are used in that case.
                int w = 0;
                for (int j = 0; j < Sample.AnalyseArray.Length; j++)
                {
                    // Only the first entry whose name matches is taken, so later entries with the
                    // same name are ignored.
                    if (Sample.AnalyseArray[j].FileName == tmpAverageControl[i].Items[tmpAverageControl[i].currentpulse].Filename)
                    {
                        w = j;
                        break;
                    }
                }

                // A positive Error tints the whole chart and prints the value with one decimal in
                // the top-left corner. Zero or negative values restore a white background.
                if (tmpAverageControl[i].Error > 0)
                {
                    ((TChart)sender).BackColor = Color.Bisque;
                    g.TextOut(0, 0, tmpAverageControl[i].Error.ToString("0.0"));
                }
                else
                    ((TChart)sender).BackColor = Color.White;

                double ky, ky2, y1, y2, xx1, xx2;
                double ax1, ay1, ax2, ay2;
                Pen myPen;
                // xx is the X value at index AMaxLeft, and the envelope is anchored there: at j ==
                // xx the exponent is zero.
                double xx = ((TChart)sender).Series[0].XValues[AMaxLeft];
                // The envelope is skipped when KofA is within 0.01 of zero, which keeps the
                // exponent xx1 / KofA from growing without bound.
                if (Math.Abs(Sample.AnalyseArray[w].KofA) > 0.01)
                {
                    // Steps across the visible bottom axis in 50-unit strides and draws only the
                    // first 25 units of each stride, so the envelope curves look dashed.
                    for (double j = ((TChart)sender).Axes.Bottom.Minimum; j < ((TChart)sender).Axes.Bottom.Maximum; j += 50)
                    {
                        // Scales the offset from xx by 2.99792458e8 / (KuMain * 1e9) before it is
                        // used in the exponent. xx2 applies the same scaling at the far end of the
                        // 25-unit piece.
                        xx1 = (j - xx) * 2.99792458e+8 / (Sample.KuMain * 1e9f);
                        xx2 = (j - xx + 25) * 2.99792458e+8 / (Sample.KuMain * 1e9f);

                        myPen = new Pen(Color.Gray, 1);
                        // ky is the envelope height at j, namely AMax1 / AGMax1 scaled by e^(xx1 /
                        // KofA). For example, at j == xx it equals AMax1 / AGMax1 exactly. The
                        // four points then place curves at ±ky·(1 + tun) and ±ky·(1 − tun).
                        ky = AMax1 / AGMax1 * Math.Pow(Math.E, xx1 / Sample.AnalyseArray[w].KofA);
                        Point Po1 = new Point(((TChart)sender).Series[0].CalcXPosValue(j), ((TChart)sender).Series[0].CalcYPosValue(ky * (1 + tun)));
                        Point Po4 = new Point(((TChart)sender).Series[0].CalcXPosValue(j), ((TChart)sender).Series[0].CalcYPosValue(ky * (1 - tun)));
                        Point Po3 = new Point(((TChart)sender).Series[0].CalcXPosValue(j), ((TChart)sender).Series[0].CalcYPosValue(-ky * (1 + tun)));
                        Point Po6 = new Point(((TChart)sender).Series[0].CalcXPosValue(j), ((TChart)sender).Series[0].CalcYPosValue(-ky * (1 - tun)));

                        // ky2 is the same envelope height evaluated 25 units further right. It
                        // gives the end point of each short piece.
                        ky2 = AMax1 / AGMax1 * Math.Pow(Math.E, xx2 / Sample.AnalyseArray[w].KofA);
                        Point Po2 = new Point(((TChart)sender).Series[0].CalcXPosValue(j + 25), ((TChart)sender).Series[0].CalcYPosValue(ky2 * (1 + tun)));
                        Point Po5 = new Point(((TChart)sender).Series[0].CalcXPosValue(j + 25), ((TChart)sender).Series[0].CalcYPosValue(ky2 * (1 - tun)));
                        Point Po13 = new Point(((TChart)sender).Series[0].CalcXPosValue(j + 25), ((TChart)sender).Series[0].CalcYPosValue(-ky2 * (1 + tun)));
                        Point Po14 = new Point(((TChart)sender).Series[0].CalcXPosValue(j + 25), ((TChart)sender).Series[0].CalcYPosValue(-ky2 * (1 - tun)));
                        // Each of the four pieces is drawn only when its starting value at j lies
                        // strictly inside the left axis range. The end value ky2 is not tested, so
                        // a piece that starts inside may run past the axis edge.
                        if (ky * (1 + tun) > ((TChart)sender).Axes.Left.Minimum && ky * (1 + tun) < ((TChart)sender).Axes.Left.Maximum) g.DrawLine(myPen, (PointF)Po1, (PointF)Po2);
                        if (ky * (1 - tun) > ((TChart)sender).Axes.Left.Minimum && ky * (1 - tun) < ((TChart)sender).Axes.Left.Maximum) g.DrawLine(myPen, (PointF)Po4, (PointF)Po5);
                        if (-ky * (1 + tun) > ((TChart)sender).Axes.Left.Minimum && -ky * (1 + tun) < ((TChart)sender).Axes.Left.Maximum) g.DrawLine(myPen, (PointF)Po3, (PointF)Po13);
                        if (-ky * (1 - tun) > ((TChart)sender).Axes.Left.Minimum && -ky * (1 - tun) < ((TChart)sender).Axes.Left.Maximum) g.DrawLine(myPen, (PointF)Po6, (PointF)Po14);
                    }
                }

                // ax1/ax2 and ay1/ay2 collect the pixel bounding box of the span. They start at
                // the span's first point so that the min/max tests below widen from there.
                ax1 = ax2 = ((TChart)sender).Series[0].CalcXPos(ALeft1);
                ay1 = ay2 = ((TChart)sender).Series[0].CalcYPos(ALeft1);

                // Draws the first span as coral segments joining consecutive series points
                // ALeft1..ARight1. The loop reads index j + 1, so ARight1 itself is the last point
                // used.
                for (int j = ALeft1; j < ARight1; j++)
                {
                    myPen = new Pen(Color.Coral, 2);
                    Point Po1 = new Point(((TChart)sender).Series[0].CalcXPos(j), ((TChart)sender).Series[0].CalcYPos(j));
                    Point Po2 = new Point(((TChart)sender).Series[0].CalcXPos(j + 1), ((TChart)sender).Series[0].CalcYPos(j + 1));

                    g.DrawLine(myPen, (PointF)Po1, (PointF)Po2);

                    y1 = ((TChart)sender).Series[0].CalcXPos(j);
                    y2 = ((TChart)sender).Series[0].CalcYPos(j);

                    // Both ends of every segment update the box. The smaller pixel value goes to
                    // ax1/ay1 and the larger to ax2/ay2, so on screen ay1 is the top edge.
                    if (y1 <= ax1)
                        ax1 = y1;
                    if (y1 >= ax2)
                        ax2 = y1;
                    if (y2 <= ay1)
                        ay1 = y2;
                    if (y2 >= ay2)
                        ay2 = y2;
                    y1 = ((TChart)sender).Series[0].CalcXPos(j + 1);
                    y2 = ((TChart)sender).Series[0].CalcYPos(j + 1);

                    if (y1 <= ax1)
                        ax1 = y1;
                    if (y1 >= ax2)
                        ax2 = y1;
                    if (y2 <= ay1)
                        ay1 = y2;
                    if (y2 >= ay2)
                        ay2 = y2;

                }
                // The span width is the absolute X-value distance between its end indexes, so a
                // reversed pair such as ALeft1 = 40 and ARight1 = 10 still yields a positive
                // width. In that reversed case the loop draws nothing, however, and the box stays
                // a single point.
                xx1 = Math.Abs(((TChart)sender).Series[0].XValues[ALeft1] - ((TChart)sender).Series[0].XValues[ARight1]);
                // The width label sits at the right edge of the span's box, halfway down its
                // height, with one decimal and an "ns" suffix.
                g.TextOut((int)Math.Round(ax2), (int)Math.Round(ay1 + (ay2 - ay1) / 2), xx1.ToString("0.0") + "ns");

                // The second span, ALeft1S..ARight1S, is drawn in black and measured the same way
                // into xx2.
                ax1 = ax2 = ((TChart)sender).Series[0].CalcXPos(ALeft1S);
                ay1 = ay2 = ((TChart)sender).Series[0].CalcYPos(ALeft1S);

                for (int j = ALeft1S; j < ARight1S; j++)
                {
                    myPen = new Pen(Color.Black, 2);
                    Point Po1 = new Point(((TChart)sender).Series[0].CalcXPos(j), ((TChart)sender).Series[0].CalcYPos(j));
                    Point Po2 = new Point(((TChart)sender).Series[0].CalcXPos(j + 1), ((TChart)sender).Series[0].CalcYPos(j + 1));

                    g.DrawLine(myPen, (PointF)Po1, (PointF)Po2);

                    y1 = ((TChart)sender).Series[0].CalcXPos(j);
                    y2 = ((TChart)sender).Series[0].CalcYPos(j);

                    if (y1 <= ax1)
                        ax1 = y1;
                    if (y1 >= ax2)
                        ax2 = y1;
                    if (y2 <= ay1)
                        ay1 = y2;
                    if (y2 >= ay2)
                        ay2 = y2;
                    y1 = ((TChart)sender).Series[0].CalcXPos(j + 1);
                    y2 = ((TChart)sender).Series[0].CalcYPos(j + 1);

                    if (y1 <= ax1)
                        ax1 = y1;
                    if (y1 >= ax2)
                        ax2 = y1;
                    if (y2 <= ay1)
                        ay1 = y2;
                    if (y2 >= ay2)
                        ay2 = y2;

                }
                xx2 = Math.Abs(((TChart)sender).Series[0].XValues[ALeft1S] - ((TChart)sender).Series[0].XValues[ARight1S]);
                g.TextOut((int)Math.Round(ax2), (int)Math.Round(ay1 + (ay2 - ay1) / 2), xx2.ToString("0.0") + "ns");
                // Switches the font to bold size 10 for the ratio. The font stays bold and
                // coloured until one of the later blocks resets it.
                g.Font.Bold = true;
                g.Font.Size = 10;
                // The ratio xx2 / xx1 is red above 1 and green otherwise. For example, widths of
                // 12.0 and 15.0 ns give 1.25 in red. When xx1 is 0, double division gives Infinity
                // (red) or NaN (green, because NaN > 1 is false).
                if (xx2 / xx1 > 1)
                    g.Font.Color = Color.Red;
                else
                    g.Font.Color = Color.Green;

                // The ratio is printed one text height plus 2 px below the second span's width
                // label, with two decimals.
                g.TextOut((int)Math.Round(ax2), (int)Math.Round(ay1 + (ay2 - ay1) / 2) + 2 + (int)g.TextHeight("1"), (xx2 / xx1).ToString("0.00"));


                // The span ALeft2..ARight2 is drawn in coral only, with no width or ratio label.
                for (int j = ALeft2; j < ARight2; j++)
                {
                    myPen = new Pen(Color.Coral, 2);
                    Point Po1 = new Point(((TChart)sender).Series[0].CalcXPos(j), ((TChart)sender).Series[0].CalcYPos(j));
                    Point Po2 = new Point(((TChart)sender).Series[0].CalcXPos(j + 1), ((TChart)sender).Series[0].CalcYPos(j + 1));

                    g.DrawLine(myPen, (PointF)Po1, (PointF)Po2);
                }
                // The third span pair is measured only when Cur3Pos is non-zero. It resets the
                // font to plain black size 8 first, so its width labels do not inherit the bold
                // ratio style.
                if (Cur3Pos != 0)
                {
                    g.Font.Bold = false;
                    g.Font.Size = 8;
                    g.Font.Color = Color.Black;

                    ax1 = ax2 = ((TChart)sender).Series[0].CalcXPos(ALeft3);
                    ay1 = ay2 = ((TChart)sender).Series[0].CalcYPos(ALeft3);

                    for (int j = ALeft3; j < ARight3; j++)
                    {
                        myPen = new Pen(Color.Coral, 2);
                        Point Po1 = new Point(((TChart)sender).Series[0].CalcXPos(j), ((TChart)sender).Series[0].CalcYPos(j));
                        Point Po2 = new Point(((TChart)sender).Series[0].CalcXPos(j + 1), ((TChart)sender).Series[0].CalcYPos(j + 1));

                        g.DrawLine(myPen, (PointF)Po1, (PointF)Po2);

                        y1 = ((TChart)sender).Series[0].CalcXPos(j);
                        y2 = ((TChart)sender).Series[0].CalcYPos(j);

                        if (y1 <= ax1)
                            ax1 = y1;
                        if (y1 >= ax2)
                            ax2 = y1;
                        if (y2 <= ay1)
                            ay1 = y2;
                        if (y2 >= ay2)
                            ay2 = y2;
                        y1 = ((TChart)sender).Series[0].CalcXPos(j + 1);
                        y2 = ((TChart)sender).Series[0].CalcYPos(j + 1);

                        if (y1 <= ax1)
                            ax1 = y1;
                        if (y1 >= ax2)
                            ax2 = y1;
                        if (y2 <= ay1)
                            ay1 = y2;
                        if (y2 >= ay2)
                            ay2 = y2;

                    }
                    xx1 = Math.Abs(((TChart)sender).Series[0].XValues[ALeft3] - ((TChart)sender).Series[0].XValues[ARight3]);
                    g.TextOut((int)Math.Round(ax2), (int)Math.Round(ay1 + (ay2 - ay1) / 2), xx1.ToString("0.0") + "ns");

                    ax1 = ax2 = ((TChart)sender).Series[0].CalcXPos(ALeft3S);
                    ay1 = ay2 = ((TChart)sender).Series[0].CalcYPos(ALeft3S);

                    for (int j = ALeft3S; j < ARight3S; j++)
                    {
                        myPen = new Pen(Color.Black, 2);
                        Point Po1 = new Point(((TChart)sender).Series[0].CalcXPos(j), ((TChart)sender).Series[0].CalcYPos(j));
                        Point Po2 = new Point(((TChart)sender).Series[0].CalcXPos(j + 1), ((TChart)sender).Series[0].CalcYPos(j + 1));

                        g.DrawLine(myPen, (PointF)Po1, (PointF)Po2);

                        y1 = ((TChart)sender).Series[0].CalcXPos(j);
                        y2 = ((TChart)sender).Series[0].CalcYPos(j);

                        if (y1 <= ax1)
                            ax1 = y1;
                        if (y1 >= ax2)
                            ax2 = y1;
                        if (y2 <= ay1)
                            ay1 = y2;
                        if (y2 >= ay2)
                            ay2 = y2;
                        y1 = ((TChart)sender).Series[0].CalcXPos(j + 1);
                        y2 = ((TChart)sender).Series[0].CalcYPos(j + 1);

                        if (y1 <= ax1)
                            ax1 = y1;
                        if (y1 >= ax2)
                            ax2 = y1;
                        if (y2 <= ay1)
                            ay1 = y2;
                        if (y2 >= ay2)
                            ay2 = y2;

                    }
                    xx2 = Math.Abs(((TChart)sender).Series[0].XValues[ALeft3S] - ((TChart)sender).Series[0].XValues[ARight3S]);
                    g.TextOut((int)Math.Round(ax2), (int)Math.Round(ay1 + (ay2 - ay1) / 2), xx2.ToString("0.0") + "ns");
                    g.Font.Bold = true;
                    g.Font.Size = 10;
                    if (xx2 / xx1 > 1)
                        g.Font.Color = Color.Red;
                    else
                        g.Font.Color = Color.Green;

                    g.TextOut((int)Math.Round(ax2), (int)Math.Round(ay1 + (ay2 - ay1) / 2) + 2 + (int)g.TextHeight("1"), (xx2 / xx1).ToString("0.00"));
                }


                // Places one pink dashed vertical marker for each of nSeg segment lengths in SLen.
                // The position is computed in bottom-axis units as length · KuMain · 2 · 1e9 /
                // 2.9979245e8.
                for (int j = 0; j < Sample.nSeg; j++)
                {
                    // With Inverse set, the length is SLen[j] itself; otherwise it is measured
                    // from the far end as CableLen − SLen[j]. Example: a length of 15 with KuMain
                    // 1.5 gives 15 · 1.5 · 2 · 1e9 / 2.9979245e8 ≈ 150.1.
                    if (Sample.AnalyseArray[w].Inverse) ky = Sample.SLen[j] * Sample.KuMain * 2 * 1e9f / 2.9979245e+8f;
                    else ky = (Sample.CableLen - Sample.SLen[j]) * Sample.KuMain * 2 * 1e9f / 2.9979245e+8f;

                    // The markers are offset by the smaller of the two cursor positions, so they
                    // move with whichever cursor is further left. When the cursors are equal,
                    // Cur2Pos is used, which has the same value.
                    if (Cur1Pos < Cur2Pos)
                        ky += Cur1Pos;
                    else
                        ky += Cur2Pos;
                    // A marker is drawn only when its position lies strictly inside the bottom
                    // axis range. Markers outside the view are skipped rather than clipped.
                    if (ky > ((TChart)sender).Axes.Bottom.Minimum && ky < ((TChart)sender).Axes.Bottom.Maximum)
                    {
                        myPen = new Pen(Color.Pink, 4);
                        myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        Point Po1 = new Point(((TChart)sender).Series[0].CalcXPosValue(ky), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                        Point Po2 = new Point(((TChart)sender).Series[0].CalcXPosValue(ky), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                        g.DrawLine(myPen, (PointF)Po1, (PointF)Po2);
                    }
                }

                // конец
                ky = Sample.KuMain * 2 * Sample.CableLen * 1e9f / 2.9979245e+8f;
                // The cable-end position uses the full CableLen with the same scaling and the same
                // leftmost-cursor offset as the segment markers. It is drawn last, in gray,
                // further below.
                if (Cur1Pos < Cur2Pos)
                    ky += Cur1Pos;
                else
                    ky += Cur2Pos;
                
                // The status bar is refreshed on every chart redraw. It shows both cursor
                // positions with one decimal and the selected item's Distance.
                toolStripStatusLabelCurT1.Text = Properties.Resources.strCursor + " 1: " + Cur1Pos.ToString("0.0") + Properties.Resources.Ed_izm_ns;
                toolStripStatusLabelCurT2.Text = Properties.Resources.strCursor + " 2: " + Cur2Pos.ToString("0.0") + Properties.Resources.Ed_izm_ns;
                toolStripStatusLabelDistance.Text = Properties.Resources.strDistance + " = " + tmpAverageControl[i].Distance.ToString("0.0") + " " + Properties.Resources.Ed_izm_m;

                // линия в начале nizh
                myPen = new Pen(Color.Black, 1);
                // Draws a one-pixel black horizontal line at Y = 0 across the full width of the
                // bottom axis.
                Point Po1a = new Point(((TChart)sender).Series[0].CalcXPosValue(((TChart)sender).Axes.Bottom.Minimum), ((TChart)sender).Series[0].CalcYPosValue(0));
                Point Po2a = new Point(((TChart)sender).Series[0].CalcXPosValue(((TChart)sender).Axes.Bottom.Maximum), ((TChart)sender).Series[0].CalcYPosValue(0));
                g.DrawLine(myPen, (PointF)Po1a, (PointF)Po2a);

                // Each cursor line spans the full left-axis height and is drawn only when its
                // position lies strictly between the bottom axis limits. A cursor sitting exactly
                // on an axis edge is not drawn.
                if (Cur1Pos > ((TChart)sender).Axes.Bottom.Minimum && Cur1Pos < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    myPen = new Pen(Color.Red, 2);
                    Po1a = new Point(((TChart)sender).Series[0].CalcXPosValue(Cur1Pos), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    Po2a = new Point(((TChart)sender).Series[0].CalcXPosValue(Cur1Pos), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(myPen, (PointF)Po1a, (PointF)Po2a);
                }

                // The green cursor 2 line is labelled near its top end with the item's Distance.
                // The font is reset to plain black size 8 first, because the ratio text may have
                // left it bold and coloured.
                if (Cur2Pos > ((TChart)sender).Axes.Bottom.Minimum && Cur2Pos < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    myPen = new Pen(Color.Green, 2);
                    Po1a = new Point(((TChart)sender).Series[0].CalcXPosValue(Cur2Pos), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    Po2a = new Point(((TChart)sender).Series[0].CalcXPosValue(Cur2Pos), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(myPen, (PointF)Po1a, (PointF)Po2a);
                    g.Font.Bold = false;
                    g.Font.Size = 8;
                    g.Font.Color = Color.Black;
                    g.TextOut(Po2a.X + 2, Po2a.Y + 2, tmpAverageControl[i].Distance.ToString("0.0") + " " + Properties.Resources.Ed_izm_m);
                }

                // The blue cursor 3 line is labelled with Distance2 in the same way. It depends
                // only on Cur3Pos being inside the axis range, not on Cur3Pos being non-zero.
                if (Cur3Pos > ((TChart)sender).Axes.Bottom.Minimum && Cur3Pos < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    myPen = new Pen(Color.Blue, 2);
                    Po1a = new Point(((TChart)sender).Series[0].CalcXPosValue(Cur3Pos), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    Po2a = new Point(((TChart)sender).Series[0].CalcXPosValue(Cur3Pos), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(myPen, (PointF)Po1a, (PointF)Po2a);
                    g.Font.Bold = false;
                    g.Font.Size = 8;
                    g.Font.Color = Color.Black;
                    g.TextOut(Po2a.X + 2, Po2a.Y + 2, tmpAverageControl[i].Distance2.ToString("0.0") + " " + Properties.Resources.Ed_izm_m);
                }


                // The gray dashed cable-end marker uses the ky computed before the status labels.
                // It is shown only when that position is strictly inside the visible bottom axis.
                if (ky > ((TChart)sender).Axes.Bottom.Minimum && ky < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    myPen = new Pen(Color.Gray, 4);
                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    Po1a = new Point(((TChart)sender).Series[0].CalcXPosValue(ky), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    Po2a = new Point(((TChart)sender).Series[0].CalcXPosValue(ky), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(myPen, (PointF)Po1a, (PointF)Po2a);
                }
            }
        }
    }
}

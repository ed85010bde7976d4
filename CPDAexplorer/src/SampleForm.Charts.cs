/*
 * Drives the chart and averaged-group views of the sample form. A timer polls shared flags
 * (startpercent, MyEnabled, DoCreateAverageTable) to show progress, lock the UI and build the
 * average table, and can automatically accept or delete every group. Mouse and zoom handlers keep
 * tChart3 and tChart4 on the same bottom-axis range and redraw through RecalcAndDrawPDGraphs.
 * Press and release handlers share GCursorX, GCursorY and the GMouseDown flags so that less than 5
 * pixels of travel counts as a click rather than a drag. ShowSinGraph and ShowSinGraph2 plot the
 * slow ADC trace with one bar per PD record and fill times and times2, which FindPD and the
 * AfterDraw handlers later read to place the current-record marker. The remaining handlers move
 * groups between the average lists, flag records by re-analysis and map clicks on scatter points
 * back to a file and record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using System.Drawing.Imaging;
using Drawing = System.Drawing;
using System.Drawing.Printing;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using CPDAInterface;

namespace CPDAexplorer
{
    public partial class SampleForm : Form
    {
        /// <summary>
        /// Reacts on each tick to flags set by other code. While startpercent is set, a single
        /// ULoadForm is kept alive and given the latest percent. Once the flag clears, the form is
        /// closed and the reference nulled, so the next run creates a fresh one.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (startpercent) {
                if ( Fload == null ) Fload = new ULoadForm(Properties.Resources.strPROCESSING, "", PS);
                Fload.percent = percent;
            }
            else {
                if (Fload != null) { Fload.Close(); Fload = null; }
            }
            // Both controls follow MyEnabled on every tick, so setting MyEnabled is how the form
            // is locked or unlocked.
            tabControl1.Enabled = MyEnabled;
            menuStrip1.Enabled  = MyEnabled;

            // The flag is cleared before the work starts. Application.DoEvents further down pumps
            // messages, including later ticks, and these must not rebuild the table again.
            if ( DoCreateAverageTable ) {
                DoCreateAverageTable = false;
                CreateAverageTable(true);
                EnableDisableButtons();
                EnableDisableButtons1();
                Sample.RefreshCounters();
                ShowCounters();
                // With no groups there is nothing to review, so the UI is unlocked and the tick
                // ends.
                if (Sample.AControl.Count == 0)
                {
                    MessageBox.Show(Properties.Resources.strNoCalculate, Properties.Resources.strWarning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    MyEnabled = true;
                    return;
                }
                // Automatic review: every group in listViewAverage is either accepted or deleted
                // without user input.
                if (checkBox4.Checked)
                {
                    // The first pass finds the largest group size for each of phase 0, 1 and 2. A
                    // group must reach 10% of its phase's largest group to be accepted.
                    int min = 0;
                    double Lmax = 0, Smax = 0, Mmax = 0;
                    for (int i = 0; i < Sample.AControl.Count; i++)
                    {
                        if ( Sample.AControl[i].phase == 0 ) { if (Sample.AControl[i].Items.Count >= Lmax) Lmax = Sample.AControl[i].Items.Count; }
                        if ( Sample.AControl[i].phase == 1 ) { if (Sample.AControl[i].Items.Count >= Smax) Smax = Sample.AControl[i].Items.Count; }
                        if ( Sample.AControl[i].phase == 2 ) { if (Sample.AControl[i].Items.Count >= Mmax) Mmax = Sample.AControl[i].Items.Count; }
                    }
                    // The loop ends only when listViewAverage is empty, so each pass depends on
                    // button1_Click_2 or buttonDelete_Click taking the selected row out of the
                    // list.
                    while ( listViewAverage.Items.Count > 0 ) {
                        // Row 0 is selected and the selection handler is called directly before
                        // accept or delete runs. The code below indexes the group through
                        // currentaverage.
                        listViewAverage.Focus();
                        listViewAverage.Items[0].Selected = true;
                        listViewAverage_SelectedIndexChanged(null, null);

                        int nnn;
                        // absampl ends as the largest AbsVAmpl1 over all pulses of the group,
                        // found by re-analysing each pulse's raw record.
                        double absampl = 0.0;
                        for (int i = 0; i < Sample.AControl[currentaverage].Items.Count; i++)
                        {
                            // index is the record number inside the pulse's source file, and each
                            // record occupies RefLen consecutive values of DataPD.
                            nnn = Sample.AControl[currentaverage].Items[i].index;
                            
                            // The file is found by name. If no entry matches, fi stays 0 and the
                            // first file is loaded.
                            int fi = 0;
                            for (int j = 0; j < Sample.AnalyseArray.Length; j++)
                                if (Sample.AnalyseArray[j].FileName == Sample.AControl[currentaverage].Items[i].Filename) {
                                    fi = j; 
                                    break; 
                                }
                            
                            // DataPD is read right after this call, so the file has to be loaded
                            // first.
                            Load_cFile(fi);

                            int[] floatA;
                            floatA = new int[Sample.RefLen];

                            for (int j = 0; j < Sample.RefLen; j++) 
                                floatA[j] = CPDAInterface.cpdaControls.DataPD[j + nnn * Sample.RefLen];

                            // An fIndex of -1 means the group has no band filter. After filtering,
                            // the record's last slot is copied back from the raw data, so that
                            // slot never carries a filtered value.
                            if (Sample.AControl[currentaverage].fIndex != -1) {
                                floatA = CPDAInterface.Filter.BandFilter(floatA, Sample.AControl[currentaverage].fIndex);
                                floatA[Sample.RefLen - 1] = CPDAInterface.cpdaControls.DataPD[Sample.RefLen - 1 + nnn * Sample.RefLen];
                            }

                            int[] terminals   = null;
                            int[] marks       = null;
                            int[] curr_points = null;
                            // The analysis uses a fixed 0.5 threshold and the group's Cur1 to Cur3
                            // values.
                            var info = PDAnalyse.ASignal(floatA, Sample.RefLen, 0.5, false, SHeader, Sample.AControl[currentaverage].Cur1, 
                                                                 Sample.AControl[currentaverage].Cur2, 
                                                                 Sample.AControl[currentaverage].Cur3, ref terminals, ref marks, ref curr_points);
                            if (info.AbsVAmpl1 > absampl) absampl = info.AbsVAmpl1;
                        }
                        // Threshold example: if the largest phase-0 group has 37 pulses, min =
                        // Math.Round(3.7) = 4; with 25 pulses, Math.Round(2.5) gives 2 because
                        // .NET rounds halves to even. A group is accepted only if its Error is 0,
                        // it has at least min pulses and its peak amplitude exceeds 0.15;
                        // otherwise it is deleted.
                        if (Sample.AControl[listViewAverage.SelectedIndices[0]].phase == 0) min = (int)Math.Round(Lmax * 0.1);
                        if (Sample.AControl[listViewAverage.SelectedIndices[0]].phase == 1) min = (int)Math.Round(Smax * 0.1);
                        if (Sample.AControl[listViewAverage.SelectedIndices[0]].phase == 2) min = (int)Math.Round(Mmax * 0.1);
                        if (Sample.AControl[listViewAverage.SelectedIndices[0]].Error == 0 && Sample.AControl[listViewAverage.SelectedIndices[0]].Items.Count >= min && absampl > 0.15) button1_Click_2(null, null);
                        else buttonDelete_Click(null, null);
                        // Lets the lists and charts repaint between groups, because the whole
                        // review runs inside one tick.
                        Application.DoEvents();
                    }
                    // After the run, the first accepted group, if there is one, is selected and
                    // displayed.
                    if ( listViewAverageAccept.Items.Count > 0 ) {
                        listViewAverageAccept.Focus();
                        listViewAverageAccept.Items[0].Selected = true;
                        listViewAverageAccept_SelectedIndexChanged(null, null);
                    }
                    MyEnabled = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Clicking the form while the progress window is up sets TopMost on and then off. This
        /// brings that window to the front without leaving it pinned above other windows.
        /// </summary>
        private void SampleForm_MouseClick(object sender, MouseEventArgs e)
        {
            if (startpercent)
            {
                if (Fload != null)
                {
                    Fload.TopMost = true;
                    Fload.TopMost = false;
                }
            }
        }
        /// <summary>
        /// Same as the click handler, triggered when the form is activated.
        /// </summary>
        private void SampleForm_Activated(object sender, EventArgs e)
        {
            if (startpercent)
            {
                if (Fload != null)
                {
                    Fload.TopMost = true;
                    Fload.TopMost = false;
                }
            }
        }
        /// <summary>
        /// Before the series are drawn, each segment boundary Sample.SLen[i] gets a thick pink
        /// dashed vertical line across the full left-axis range. Boundaries outside the visible
        /// bottom range, or exactly on its edges, are skipped. Series[0] converts values to pixels,
        /// so the chart must hold at least one series.
        /// </summary>
        private void tChart3_BeforeDrawSeries(object sender, Graphics3D g)
        {
            Pen    p1;
            Point  p2, p3;
            double p;
            for (int i = 0; i < Sample.nSeg; i++)
            {
                p = Sample.SLen[ i];
                if (p > ((TChart)sender).Axes.Bottom.Minimum && p < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    p1 = new Pen(Color.Pink, 4);
                    p1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    p2 = new Point(((TChart)sender).Series[0].CalcXPosValue(p), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    p3 = new Point(((TChart)sender).Series[0].CalcXPosValue(p), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(p1, p2, p3);
                }
            }
        }
        /// <summary>
        /// Records where a right press started; the matching MouseUp compares the release point
        /// with it.
        /// </summary>
        private void tChart4_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                GCursorX = e.X;
                GCursorY = e.Y;
                GMouseDownRight = true;
            }

        }
        private void tChart4_MouseUp(object sender, MouseEventArgs e)
        {
            if (GMouseDownRight)
            {
                // Less than 5 pixels of travel on both axes counts as a click and opens
                // contextMenuStrip4. numG records which chart opened the menu: 0 here, 2 for
                // tChart3, 3 for tChartInOne and 4 for tChartInOne2. NoRightButton is set by
                // tChart4_ClickSeries when a right click on a point has already removed an item,
                // and it suppresses the menu for that click.
                if (Math.Abs(e.X - GCursorX) < 5 && Math.Abs(e.Y - GCursorY) < 5)
                {
                    if ( NoRightButton == false )
                    {
                        numG = 0;
                        contextMenuStrip4.Show((Control)sender, e.X, e.Y);
                    }
                }
                else
                {
                    // A longer right drag has scrolled tChart4, so tChart3 is given the same
                    // bottom-axis range.
                    tChart3.Axes.Bottom.Minimum = tChart4.Axes.Bottom.Minimum;
                    tChart3.Axes.Bottom.Maximum = tChart4.Axes.Bottom.Maximum;
                    RecalcAndDrawPDGraphs(false);
                }
            }
            // Both flags are reset on every release, so NoRightButton only affects the click that
            // set it.
            GMouseDownRight = false;
            NoRightButton = false;
        }
        /// <summary>
        /// Zooming either tChart3 or tChart4 copies its bottom-axis range to the other chart and
        /// redraws.
        /// </summary>
        private void tChart4_Zoomed_1(object sender, EventArgs e)
        {
            tChart3.Axes.Bottom.Minimum = tChart4.Axes.Bottom.Minimum;
            tChart3.Axes.Bottom.Maximum = tChart4.Axes.Bottom.Maximum;
            RecalcAndDrawPDGraphs(false);
        }
        /// <summary>
        /// needzoom3 and needzoom4 stop the two undo handlers from undoing each other endlessly.
        /// Example: undoing tChart4 with needzoom4 true clears needzoom3 and undoes tChart3.
        /// tChart3's handler then finds needzoom3 false, sets it back to true and leaves tChart4
        /// alone, so both flags end up true again.
        /// </summary>
        private void tChart4_UndoneZoom_1(object sender, EventArgs e)
        {
            RecalcAndDrawPDGraphs(true);
            if (needzoom4) {
                needzoom3 = false;
                tChart3.Zoom.Undo();
            }
            else needzoom4 = true;
        }
        private void tChart3_Zoomed_1(object sender, EventArgs e)
        {
            tChart4.Axes.Bottom.Minimum = tChart3.Axes.Bottom.Minimum;
            tChart4.Axes.Bottom.Maximum = tChart3.Axes.Bottom.Maximum;
            RecalcAndDrawPDGraphs(false);
        }
        /// <summary>
        /// Mirror of tChart4_UndoneZoom_1 with the roles of the two flags and charts swapped.
        /// </summary>
        private void tChart3_UndoneZoom_1(object sender, EventArgs e)
        {
            RecalcAndDrawPDGraphs(true);
            if (needzoom3) {
                needzoom4 = false;
                tChart4.Zoom.Undo();
            }
            else needzoom3 = true;
        }
        /// <summary>
        /// Uses the press position and GMouseDownRight left by the last right press. A click opens
        /// the menu with numG 2; a drag copies tChart3's bottom-axis range to tChart4.
        /// </summary>
        private void tChart3_MouseUp(object sender, MouseEventArgs e)
        {
            if (GMouseDownRight)
            {
                if (Math.Abs(e.X - GCursorX) < 5 && Math.Abs(e.Y - GCursorY) < 5)
                {
                    numG = 2;
                    contextMenuStrip4.Show((Control)sender, e.X, e.Y);
                }
                else
                {
                    tChart4.Axes.Bottom.Minimum = tChart3.Axes.Bottom.Minimum;
                    tChart4.Axes.Bottom.Maximum = tChart3.Axes.Bottom.Maximum;
                    RecalcAndDrawPDGraphs(false);
                }
            }
            GMouseDownRight = false;
        }
        /// <summary>
        /// Returns the selected accepted group (CurrentList not 0) to the unaccepted list. Each of
        /// its pulses has Error and aFlag cleared in its source file, which is found by file name.
        /// Counters, main report data, PD graphs and defect tables are then recomputed before the
        /// group object changes lists.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (CurrentList != 0)
            {
                if (Sample.AControlAccept != null && !(currentaverageaccept < 0))
                {
                    if (Sample.AControlAccept[currentaverageaccept].Items.Count == 0)
                    {
                        MessageBox.Show(Properties.Resources.strNoDataToSave, Properties.Resources.strWarning,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    for (int i = 0; i < Sample.AControlAccept[currentaverageaccept].Items.Count; i++)
                    {
                        for (int j = 0; j < Sample.AnalyseArray.Length; j++)
                        {
                            if (Sample.AControlAccept[currentaverageaccept].Items[i].Filename == Sample.AnalyseArray[j].FileName)
                            {
                                Sample.AnalyseArray[j].Error[Sample.AControlAccept[currentaverageaccept].Items[i].index] = false;
                                Sample.AnalyseArray[j].aFlag[Sample.AControlAccept[currentaverageaccept].Items[i].index] = false;
                                break;
                            }
                        }
                    }
                    Sample.RefreshCounters();
                    ShowCounters();
                    Sample.Report.calcMainData(Sample);
                    ShowMainData();
                    RecalcAndDrawPDGraphs(true);
                    RefreshDefectTables();
                    // The same group object is added to AControl and then removed from
                    // AControlAccept. SortAControl returns the position where the group landed, so
                    // that row can be selected in the rebuilt table.
                    Sample.AControl.Add(Sample.AControlAccept[currentaverageaccept]);
                    currentaverage = SortAControl(Sample.AControl);
                    CreateAverageTable(false);
                    listViewAverage.Items[currentaverage].Selected = true;
                    // The accepted index is re-read from the list view's selection, so a row must
                    // still be selected there.
                    currentaverageaccept = listViewAverageAccept.SelectedIndices[0];
                    Sample.AControlAccept.RemoveRange(currentaverageaccept, 1);
                    listViewAverageAccept.Items[currentaverageaccept].Remove();
                    // After removal the index is clamped to the new last row. With the list empty
                    // it becomes -1, and the average graphs and buttons are refreshed with no
                    // selection.
                    if (currentaverageaccept > Sample.AControlAccept.Count - 1) currentaverageaccept = Sample.AControlAccept.Count - 1;
                    listViewAverageAccept.Focus();
                    if (Sample.AControlAccept.Count > 0) listViewAverageAccept.Items[currentaverageaccept].Selected = true;
                    else
                    {
                        currentaverageaccept = -1;
                        showAverageGraphs();
                        EnableDisableButtons1();
                    }
                    Saved = false;
                }
            }
        }
        private void tChart1_Zoomed(object sender, EventArgs e)
        {
            RecalcAndDrawPDGraphs(false);
        }
        private void tChart1_UndoneZoom(object sender, EventArgs e)
        {
            RecalcAndDrawPDGraphs(true);
        }
        /// <summary>
        /// One-shot: after the first paint, firstchart1 is cleared, the graphs are recalculated and
        /// Invalidate requests another paint showing the new data.
        /// </summary>
        private void tChart1_AfterDraw(object sender, Graphics3D g)
        {
            if (firstchart1)
            {
                firstchart1 = false;
                RecalcAndDrawPDGraphs(false);
                tChart1.Invalidate();
            }
        }
        /// <summary>
        /// Same one-shot pattern for tChart4, recalculating with true.
        /// </summary>
        private void tChart4_AfterDraw(object sender, Graphics3D g)
        {
            if (firstchart4)
            {
                firstchart4 = false;
                RecalcAndDrawPDGraphs(true);
                tChart4.Invalidate();
            }
        }
        /// <summary>
        /// Plots on tChartInOne the slow ADC trace against time in milliseconds, with one bar per
        /// PD record placed at that record's time. It also fills times, which FindPD and
        /// tChartInOne_AfterDraw read.
        /// </summary>
        private void ShowSinGraph()
        {
            string l = Environment.NewLine;
            double[] tmpX = new double[SHeader.NLF];
            double[] tmpY = new double[SHeader.NLF];
            int i;
            MyMath Mm = new MyMath(); int maxind, minind;
            double tR = 0; int indM1 = 0;
            // nn is the record length used to slice DataPD: record i spans indices i*nn through
            // i*nn+nn-1.
            int nn = cpdaControls.cInd(SHeader.Dparams.nReg);
            int[] NumMaxEl = new int[SHeader.NPart], NumMinEl = new int[SHeader.NPart];
            // With no slow samples nothing is drawn, and times keeps its previous contents.
            if (SHeader.NLF == 0) return;

            // Sample i sits at i*1000/RegLFFreq ms; for example, at 2000 Hz sample 3 lands at 1.5
            // ms.
            for (i = 0; i < SHeader.NLF; i++)
            {
                tmpX[i] = i * 1000.0 / SHeader.RegLFFreq;
            }

            for (i = 0; i < SHeader.NLF; i++)
            {
                tmpY[i] =  CPDAInterface.cpdaControls.tv(CPDAInterface.cpdaControls.DataLF[i], "SLOW_ADC", SHeader);
            }
            tChartInOne.Aspect.View3D = false;

            // Autoscale is switched on for this draw only. After Refresh both axes are set back to
            // manual, so later redraws keep the current range, including any user zoom.
            if (needautoscale)
            {
                tChartInOne.Axes.Left.Automatic = true;
                tChartInOne.Axes.Bottom.Automatic = true;
                needautoscale = false;
            }

            Steema.TeeChart.Styles.Line ser1 = new Steema.TeeChart.Styles.Line();
            ser1.Color = Color.Red; ser1.LinePen.Width = 1; 
            // The series are rebuilt on every call. The line is always Series[0], which AfterDraw
            // and the click handler use for pixel/value conversion, and the bars are Series[1].
            tChartInOne.Series.Clear();
            tChartInOne.Series.Add(ser1);
            tChartInOne.Series[tChartInOne.Series.Count - 1].Clear();
            for (i = 0; i < SHeader.NLF; i++)
                tChartInOne.Series[tChartInOne.Series.Count - 1].Add(tmpX[i], tmpY[i]);
            times = new double[SHeader.NPart];

            Steema.TeeChart.Styles.Bar ser2 = new Steema.TeeChart.Styles.Bar();
            ser2.Color = Color.DarkBlue;
            ser2.Marks.Visible = false;
            ser2.Pen.Visible = false;
            tChartInOne.Series.Add(ser2);
            tChartInOne.Series[tChartInOne.Series.Count - 1].Clear();
            for (i = 0; i < SHeader.NPart; i++)
            {
                

                // Of the record's two extremes, whichever Mm found first (MinIndex compared with
                // MaxIndex) is the one used for the bar.
                minind = Mm.GetMinimum(CPDAInterface.cpdaControls.DataPD, i * nn, nn - 1);
                maxind = Mm.GetMaximum(CPDAInterface.cpdaControls.DataPD, i * nn, nn - 1);
                NumMaxEl[i] = maxind; NumMinEl[i] = minind;
                if (Mm.MinIndex < Mm.MaxIndex) indM1 = minind;
                else indM1 = maxind;
                // The record's last value times TimeConst gives its time; times stores it
                // multiplied by 1000, the same unit as the x axis.
                tR = ( double )CPDAInterface.cpdaControls.DataPD[ nn * (i + 1) - 1 ] * ( double )SHeader.TimeConst;
                times[i] = tR * 1000.0;
                var dPara1 = CPDAInterface.cpdaControls.tv(minind, "FAST_ADC", SHeader);
                var dPara2 = CPDAInterface.cpdaControls.tv(maxind, "FAST_ADC", SHeader);

                // Bar height is the converted extreme scaled by 500*(trackBar1.Value+1); for
                // example, slider value 1 gives a factor of 1000. The slider therefore enlarges
                // the bars relative to the trace.
                tChartInOne.Series[tChartInOne.Series.Count - 1].Add(tR * 1000.0, CPDAInterface.cpdaControls.tv(indM1, "FAST_ADC", SHeader) * 500 * (trackBar1.Value + 1));
            }
            ser2.CustomBarWidth = 2;

            // A positive CheckPDInfo result is appended to the chart title in brackets.
            int info = CPDAInterface.cpdaControls.CheckPDInfo(nn, SHeader.NPart);
            if (info > 0) tChartInOne.Text = Properties.Resources.strLFandPDChart + "[" + info.ToString() + "]";
            tChartInOne.Refresh();
            tChartInOne.Axes.Left.Automatic = false;
            tChartInOne.Axes.Bottom.Automatic = false;
        }
        /// <summary>
        /// Same plot as ShowSinGraph, drawn on tChartInOne2 and filling times2. The bars are scaled
        /// from the trace's peak instead of a fixed 500. needautoscale is shared, so whichever of
        /// the two methods runs first consumes it.
        /// </summary>
        private void ShowSinGraph2()
        {
            string l = Environment.NewLine;
            double[] tmpX = new double[SHeader.NLF];
            double[] tmpY = new double[SHeader.NLF];
            int i;
            MyMath Mm = new MyMath(); int maxind, minind;
            double tR = 0; int indM1 = 0;
            int nn = cpdaControls.cInd(SHeader.Dparams.nReg);
            int[] NumMaxEl = new int[SHeader.NPart], NumMinEl = new int[SHeader.NPart];
            if (SHeader.NLF == 0) return;

            for (i = 0; i < SHeader.NLF; i++)
            {
                tmpX[i] = i * 1000.0 / SHeader.RegLFFreq;
            }

            for (i = 0; i < SHeader.NLF; i++)
            {
                tmpY[i] = CPDAInterface.cpdaControls.tv(CPDAInterface.cpdaControls.DataLF[i], "SLOW_ADC", SHeader);
            }
            tChartInOne2.Aspect.View3D = false;

            if (needautoscale)
            {
                tChartInOne2.Axes.Left.Automatic = true;
                tChartInOne2.Axes.Bottom.Automatic = true;
                needautoscale = false;
            }

            Steema.TeeChart.Styles.Line ser1 = new Steema.TeeChart.Styles.Line();
            ser1.Color = Color.Red; ser1.LinePen.Width = 1;
            tChartInOne2.Series.Clear();
            tChartInOne2.Series.Add(ser1);
            tChartInOne2.Series[tChartInOne2.Series.Count - 1].Clear();
            for (i = 0; i < SHeader.NLF; i++)
                tChartInOne2.Series[tChartInOne2.Series.Count - 1].Add(tmpX[i], tmpY[i]);

            // pk = maxLF*500/10000 with a floor of 500. A peak of 30000 gives 1500; a peak of 4000
            // gives 200, which is raised to 500.
            double maxLF = tChartInOne2.Series[tChartInOne2.Series.Count - 1].MaxYValue();
            double pk = maxLF * 500 / 10000;
            if (pk < 500) pk = 500;

            times2 = new double[SHeader.NPart];

            Steema.TeeChart.Styles.Bar ser2 = new Steema.TeeChart.Styles.Bar();
            ser2.Color = Color.DarkBlue;
            ser2.Marks.Visible = false;
            ser2.Pen.Visible = false;
            tChartInOne2.Series.Add(ser2);
            tChartInOne2.Series[tChartInOne2.Series.Count - 1].Clear();
            for (i = 0; i < SHeader.NPart; i++)
            {


                minind = Mm.GetMinimum(CPDAInterface.cpdaControls.DataPD, i * nn, nn - 1);
                maxind = Mm.GetMaximum(CPDAInterface.cpdaControls.DataPD, i * nn, nn - 1);
                NumMaxEl[i] = maxind; NumMinEl[i] = minind;
                if (Mm.MinIndex < Mm.MaxIndex) indM1 = minind;
                else indM1 = maxind;
                tR = (double)CPDAInterface.cpdaControls.DataPD[nn * (i + 1) - 1] * (double)SHeader.TimeConst;
                times2[i] = tR * 1000.0;
                var dPara1 = CPDAInterface.cpdaControls.tv(minind, "FAST_ADC", SHeader);
                var dPara2 = CPDAInterface.cpdaControls.tv(maxind, "FAST_ADC", SHeader);

                tChartInOne2.Series[tChartInOne2.Series.Count - 1].Add(tR * 1000.0, CPDAInterface.cpdaControls.tv(indM1, "FAST_ADC", SHeader) * pk * (trackBar2.Value + 1));
            }
            ser2.CustomBarWidth = 2;

            int info = CPDAInterface.cpdaControls.CheckPDInfo(nn, SHeader.NPart);
            if (info > 0) tChartInOne2.Text = Properties.Resources.strLFandPDChart + "[" + info.ToString() + "]";
            tChartInOne2.Refresh();
            tChartInOne2.Axes.Left.Automatic = false;
            tChartInOne2.Axes.Bottom.Automatic = false;
        }
        /// <summary>
        /// Draws a blue dashed line at the current record's time, times[Sample.cPD], when that time
        /// lies inside the visible bottom range. Sample.cPD must be a valid index into times.
        /// </summary>
        private void tChartInOne_AfterDraw(object sender, Graphics3D g)
        {
            Pen p1;
            Point p2, p3;

            if (((TChart)sender).Series.Count > 0)
            {
                if (times.Length > 0 && times[Sample.cPD] > ((TChart)sender).Axes.Bottom.Minimum && times[Sample.cPD] < ((TChart)sender).Axes.Bottom.Maximum)
                {
                    p1 = new Pen(Color.MediumBlue, 2);
                    p1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    p2 = new Point(((TChart)sender).Series[0].CalcXPosValue(times[Sample.cPD]), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                    p3 = new Point(((TChart)sender).Series[0].CalcXPosValue(times[Sample.cPD]), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                    g.DrawLine(p1, p2, p3);
                }
            }
        }
        /// <summary>
        /// When checked, the two rows are split 50/50; when unchecked, the first row takes all the
        /// height and the second gets none. Autoscale is re-armed because the plot area has
        /// changed.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                tableLayoutPanel1.RowStyles[0].Height = 50; tableLayoutPanel1.RowStyles[1].Height = 50;
            }
            else
            {
                tableLayoutPanel1.RowStyles[0].Height = 100; tableLayoutPanel1.RowStyles[1].Height = 0;
            }
            needautoscale = true;
            ShowAPD();
        }
        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// The redraw happens when the slider is released, not on every step.
        /// </summary>
        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            ShowAPD();
        }
        /// <summary>
        /// The press position for either button goes into the shared GCursorX and GCursorY, which
        /// MouseUp uses to tell clicks from drags.
        /// </summary>
        private void tChartInOne_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GCursorX = e.X;
                GCursorY = e.Y;
                GMouseDownLeft = true;
            }
            if (e.Button == MouseButtons.Right)
            {
                GCursorX = e.X;
                GCursorY = e.Y;
                GMouseDownRight = true;
            }
        }
        /// <summary>
        /// Returns the record whose time in times is nearest to x, assuming times ascends. Example
        /// with times 10, 20, 30: x = 24 falls in 20..30 with distances 6 and 4, giving 1; x = 5
        /// gives 0; x = 35 reaches the last index and gives 2. A tie picks the later record. Needs
        /// NPart of at least 1 and times filled for NPart records.
        /// </summary>
        private int FindPD(double x) // определения ближайшего ЧР к данной координате Х
        {
            int i, j;
            int m1 = 0, m2 = 0;
            for (i = 0; i < SHeader.NPart; i++)
            {
                // The last index is returned before any test, so an x past all earlier intervals
                // maps to it.
                if (i == SHeader.NPart - 1) return i;
                if (x >= times[i] && x <= times[i + 1])
                {
                    m1 = i + 1;
                    m2 = i;
                    break;
                }
                if (i == 0 && x < times[i]) return i; // она не может быть левее 1го
            }
            if ( Math.Abs(times[m1] - x) > Math.Abs(times[m2] - x) ) j = m2;
            else j = m1;
            return j;
        }
        /// <summary>
        /// A left click selects the nearest record: the pixel is converted to an axis value through
        /// Series[0], the line series, and passed to FindPD. This is skipped when the header
        /// reports no records.
        /// </summary>
        private void tChartInOne_MouseUp(object sender, MouseEventArgs e)
        {
            if (GMouseDownLeft)
            {
                if (Math.Abs(e.X - GCursorX) < 5 && Math.Abs(e.Y - GCursorY) < 5)
                {
                    if (SHeader.NPart != 0)
                    {
                        double x = tChartInOne.Series[0].XScreenToValue(e.X);
                        Sample.cPD = FindPD(x);
                        EnableDisableButtons();
                        ShowAPD();
                    }
                }
            }
            GMouseDownLeft = false;

            if (GMouseDownRight)
            {
                if (Math.Abs(e.X - GCursorX) < 5 && Math.Abs(e.Y - GCursorY) < 5)
                {
                    numG = 3;
                    contextMenuStrip4.Show((Control)sender, e.X, e.Y);
                }
            }
            GMouseDownRight = false;
        }
        /// <summary>
        /// Marks the current pulse of the selected group, taken from AControl when CurrentList is 0
        /// and from AControlAccept otherwise. The pulse's index is its record number, which looks
        /// up its time in times2, as filled by ShowSinGraph2.
        /// </summary>
        private void tChartInOne2_AfterDraw(object sender, Graphics3D g)
        {
            Pen p1;
            Point p2, p3;
            int CurrentIndex;

            if (((TChart)sender).Series.Count > 0)
            {
                if ((CurrentList == 0 && currentaverage >= 0) || (CurrentList != 0 && !(currentaverageaccept < 0)))
                {
                    if (CurrentList == 0) CurrentIndex = Sample.AControl[currentaverage].Items[Sample.AControl[currentaverage].currentpulse].index;
                    else CurrentIndex = Sample.AControlAccept[currentaverageaccept].Items[Sample.AControlAccept[currentaverageaccept].currentpulse].index;
                    if (((TChart)sender).Series.Count > 0)
                    {
                        if (times2.Length > 0 && times2[CurrentIndex] > ((TChart)sender).Axes.Bottom.Minimum && times2[CurrentIndex] < ((TChart)sender).Axes.Bottom.Maximum)
                        {
                            p1 = new Pen(Color.MediumBlue, 2);
                            p1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            p2 = new Point(((TChart)sender).Series[0].CalcXPosValue(times2[CurrentIndex]), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Minimum));
                            p3 = new Point(((TChart)sender).Series[0].CalcXPosValue(times2[CurrentIndex]), ((TChart)sender).Series[0].CalcYPosValue(((TChart)sender).Axes.Left.Maximum));
                            g.DrawLine(p1, p2, p3);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only right clicks act here, opening the context menu with numG 4; the left flag is just
        /// reset.
        /// </summary>
        private void tChartInOne2_MouseUp(object sender, MouseEventArgs e)
        {

            GMouseDownLeft = false;

            if (GMouseDownRight)
            {
                if (Math.Abs(e.X - GCursorX) < 5 && Math.Abs(e.Y - GCursorY) < 5)
                {
                    numG = 4;
                    contextMenuStrip4.Show((Control)sender, e.X, e.Y);
                }
            }
            GMouseDownRight = false;
        }
        /// <summary>
        /// Works like checkBox1 for the averages view. trackBar2, which scales the bars, is visible
        /// only while both rows are shown.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                tableLayoutPanelGraphAndStrip.RowStyles[0].Height = 50; tableLayoutPanelGraphAndStrip.RowStyles[1].Height = 50;
                trackBar2.Visible = true;
            }
            else
            {
                tableLayoutPanelGraphAndStrip.RowStyles[0].Height = 100; tableLayoutPanelGraphAndStrip.RowStyles[1].Height = 0;
                trackBar2.Visible = false;
            }
            needautoscale = true;
            showAverageGraphs();
        }
        private void trackBar2_MouseUp(object sender, MouseEventArgs e)
        {
            showAverageGraphs();
        }
        /// <summary>
        /// Also runs while the list is disabled if checkBox4 is on, because timer1_Tick calls this
        /// handler itself after its automatic review. Sets CurrentList to 1 so other handlers work
        /// on the accepted list, and clamps the index to the last group.
        /// </summary>
        private void listViewAverageAccept_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((listViewAverageAccept.Enabled || checkBox4.Checked) && listViewAverageAccept.SelectedIndices.Count > 0)
            {
                CurrentList = 1;
                currentaverageaccept = listViewAverageAccept.SelectedIndices[0];
                if (currentaverageaccept > Sample.AControlAccept.Count - 1) currentaverageaccept = Sample.AControlAccept.Count - 1;
                showAverageGraphs();
                EnableDisableButtons1();
            }
        }
        /// <summary>
        /// A left click re-runs the selection logic even if the row did not change; a right click
        /// calls DataToExcel(1).
        /// </summary>
        private void listViewAverageAccept_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) listViewAverageAccept_SelectedIndexChanged(sender, e);
            if (e.Button == MouseButtons.Right) DataToExcel(1);
        }
        /// <summary>
        /// Re-analyses every unflagged record (aFlag false) of every file with threshold
        /// parameterPDexist, and sets Error when Info.Prop exceeds it. This handler only sets Error
        /// and never clears it. Each file is loaded before its records are read from DataPD.
        /// </summary>
        private void buttondenoise_Click(object sender, EventArgs e)
        {
            int j, i, k;
            PDAnalyse.rInfo Info = new PDAnalyse.rInfo();
            int[] floatA = new int[Sample.RefLen];
            if (Sample.AnalyseArray != null)
            {
                this.Cursor = Cursors.WaitCursor;
                for (j = 0; j < Sample.AnalyseArray.Length; j++)
                {
                    Load_cFile(j);
                    for (i = 0; i < Sample.AnalyseArray[j].PDcount; i++)
                    {
                        if (Sample.AnalyseArray[j].aFlag[i] == false)
                        {
                            // floatA is shared by all records and is fully overwritten before each
                            // analysis.
                            for (k = 0; k < Sample.RefLen; k++) floatA[k] = CPDAInterface.cpdaControls.DataPD[k + i * Sample.RefLen];
                            int[] terminals   = null;
                            int[] marks       = null;
                            int[] curr_points = null;
                            Info = PDAnalyse.ASignal(floatA, Sample.RefLen, Sample.parameterPDexist, false, SHeader, 0, 0, 0, ref terminals, ref marks, ref curr_points);
                            if (Info.Prop > Sample.parameterPDexist) Sample.AnalyseArray[j].Error[i] = true;
                        }
                    }
                }
                Saved = false;
                Sample.RefreshCounters();
                ShowCounters();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Maps a clicked scatter point back to its record. The series title A, B or C gives phase
        /// 0, 1 or 2, and any other title falls back to 0. The first flagged record of that phase
        /// whose Distance equals the point's X and whose amplitude equals its Y is taken. Y is
        /// compared with exact equality, as AbsVAmpl in mode 0 and as AbsVAmpl*Sens*1000 in mode 1.
        /// </summary>
        private void tChart4_ClickSeries(object sender, Steema.TeeChart.Styles.Series s, int valueIndex, MouseEventArgs e)
        {
            bool Found = false;
            if (Sample.AnalyseArray != null && Sample.AnalyseArray.Length != 0)
            {
                if (comboBoxEdAL.SelectedIndex == 0 || comboBoxEdAL.SelectedIndex == 1)
                {
                    int tPhase = 0;
                    if (s.Title == "A") tPhase = 0;
                    if (s.Title == "B") tPhase = 1;
                    if (s.Title == "C") tPhase = 2;
                    for (int i = 0; i < Sample.AnalyseArray.Length; i++)
                    {
                        for (int j = 0; j < Sample.AnalyseArray[i].PDcount; j++)
                        {
                            if (Sample.AnalyseArray[i].aFlag[j] == true && tPhase == Sample.AnalyseArray[i].Phase && Sample.AnalyseArray[i].Info[j].Distance == s.XValues[valueIndex])
                            {
                                if ((comboBoxEdAL.SelectedIndex == 0 && Sample.AnalyseArray[i].Info[j].AbsVAmpl == s.YValues[valueIndex]) ||
                                    (comboBoxEdAL.SelectedIndex == 1 && Sample.AnalyseArray[i].Info[j].AbsVAmpl * Sample.AnalyseArray[i].Sens * 1000 == s.YValues[valueIndex]))
                                {
                                    // A left click opens the record and switches to tab 2. A right
                                    // click removes it with RemoveItem(false) and sets
                                    // NoRightButton, so tChart4_MouseUp does not also open the
                                    // menu. Other buttons match a record but keep searching.
                                    if (e.Button == MouseButtons.Left)
                                    {
                                        Sample.cPD = j;
                                        Sample.cFile = i;
                                        EnableDisableButtons();
                                        ShowAPD();
                                        tabControl1.SelectedIndex = 2;
                                        Found = true;
                                        break;
                                    }
                                    if (e.Button == MouseButtons.Right)
                                    {
                                        Sample.cPD = j;
                                        Sample.cFile = i;
                                        RemoveItem(false);
                                        NoRightButton = true;
                                        Found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // The inner break leaves only the record loop; this check stops the file
                        // loop too.
                        if (Found) break;
                    }
                }
            }
        }
    }
}

/*
 * Event handlers of SampleForm that move measurement cursors on two charts, copy edited text-box
 * values into Sample.Report, route keyboard shortcuts to menu actions, and group similar signals
 * into averages. The cursor handlers share the GMouseDown flags and the GCursorX/GCursorY press
 * position with other handlers of the form, and reset those flags once a release is handled.
 * Calculate first calls PrepareForCompare, which fills sMas, sMasMax and polarity for every Type 0
 * file. It then correlates those normalized signals phase by phase and fills Sample.AControl with
 * the groups, sorted by size and named. Distances on the average chart are recomputed from the
 * cursors and Sample.CableLen each time a cursor is dropped.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using CPDAInterface;
using static CPDAInterface.cpdaControls;
using CPDAexplorer.Properties;
using Point = System.Drawing.Point;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace CPDAexplorer
{
    public partial class SampleForm : Form
    {
        /// <summary>
        /// A release counts as a cursor placement only under three conditions: the pointer stayed
        /// within 4 pixels of the stored press position on both axes, the current file is Type 0,
        /// and its current entry is not set in aFlag. The pressed-button flag decides which cursor
        /// moves.
        /// </summary>
        private void tChart2_MouseUp ( object sender , MouseEventArgs e )
        {
            if (Sample.AnalyseArray != null)
            {
                if ((GMouseDownLeft || GMouseDownRight || GMouseDownRight2) && Math.Abs(e.X - GCursorX) < 5 &&
                    Math.Abs(e.Y - GCursorY) < 5 && Sample.AnalyseArray[Sample.cFile].Type == 0 && !Sample.AnalyseArray[Sample.cFile].aFlag[Sample.cPD])
                {
                    if (GMouseDownLeft)
                    {
                        // The left cursor must fall inside 0 to the bottom axis maximum and may
                        // not pass the right cursor CusorTime[1]. An out-of-range drop discards
                        // the click, clears every flag and skips the redraw.
                        if ((tChart2.Series[0].XScreenToValue(e.X) < 0) ||
                            (tChart2.Series[0].XScreenToValue(e.X) > tChart2.Axes.Bottom.MaxXValue) ||
                            (tChart2.Series[0].XScreenToValue(e.X) > Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1]))
                        {
                            GMouseDownLeft = false;
                            GMouseDownRight = false;
                            GMouseDownRight2 = false;
                            return;
                        }
                        Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0] = (float)tChart2.Series[0].XScreenToValue(e.X);
                    }
                    if (GMouseDownRight)
                    {
                        // The right cursor is bounded the same way, but it may not fall before the
                        // left cursor CusorTime[0].
                        if ((tChart2.Series[0].XScreenToValue(e.X) < 0) ||
                            (tChart2.Series[0].XScreenToValue(e.X) > tChart2.Axes.Bottom.MaxXValue) ||
                            (tChart2.Series[0].XScreenToValue(e.X) < Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0]))
                        {
                            GMouseDownLeft = false;
                            GMouseDownRight = false;
                            GMouseDownRight2 = false;
                            return;
                        }
                        Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1] = (float)tChart2.Series[0].XScreenToValue(e.X);
                    }
                    if (GMouseDownRight2)
                    {
                        // The third cursor is stored in CusorTime3 and is checked only against the
                        // left cursor, not against the right one.
                        if ((tChart2.Series[0].XScreenToValue(e.X) < 0) ||
                            (tChart2.Series[0].XScreenToValue(e.X) > tChart2.Axes.Bottom.MaxXValue) ||
                            (tChart2.Series[0].XScreenToValue(e.X) < Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0]))
                        {
                            GMouseDownLeft = false;
                            GMouseDownRight = false;
                            GMouseDownRight2 = false;
                            return;
                        }
                        Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime3 = (float)tChart2.Series[0].XScreenToValue(e.X);
                    }

                    // Redraws the view so the new cursor position shows.
                    ShowAPD ();
                }
            }

            // Reset on every path that reaches here, so a later release without a fresh press
            // moves no cursor.
            GMouseDownLeft = false;
            GMouseDownRight = false;
            GMouseDownRight2 = false;
        }

        /// <summary>
        /// Text is parsed with the current culture, scaled by 1000 and rounded, so "1.25" becomes
        /// 1250 and "0.0004" becomes 0. Empty or unparsable text throws inside the try and leaves
        /// the previous value in place.
        /// </summary>
        private void textBoxFLevelA_TextChanged ( object sender , EventArgs e )
        {
            try
            {
                Sample.Report.Data.FLevelA = (int)Math.Round(Convert.ToDouble(textBoxFLevelA.Text) * 1000);
            }
            catch { }
        }

        /// <summary>
        /// Same parsing and scaling as FLevelA, stored in FLevelB.
        /// </summary>
        private void textBoxFLevelB_TextChanged ( object sender , EventArgs e )
        {
            try
            {
                Sample.Report.Data.FLevelB = (int)Math.Round(Convert.ToDouble(textBoxFLevelB.Text) * 1000);
            }
            catch { }
        }

        /// <summary>
        /// Same parsing and scaling as FLevelA, stored in FLevelC.
        /// </summary>
        private void textBoxFLevelC_TextChanged ( object sender , EventArgs e )
        {
            try
            {
                Sample.Report.Data.FLevelC = (int)Math.Round(Convert.ToDouble(textBoxFLevelC.Text) * 1000);
            }
            catch { }
        }

        /// <summary>
        /// Key codes are the Windows Forms values of A (65), D (68), W (87), S (83) and Space (32).
        /// The letter keys call the same handlers as the previous, next, accept and clear menu
        /// items. Space only sets SpaceDown for other handlers to read, and all other keys are
        /// ignored.
        /// </summary>
        private void SampleForm_KeyDown ( object sender , KeyEventArgs e )
        {
            switch (e.KeyValue)
            {
                case 65: предыдущийToolStripMenuItem_Click(sender, e); break;
                case 68: перейтиНаСледующийToolStripMenuItem_Click(sender, e); break;
                case 87: принятьToolStripMenuItem_Click(sender, e); break;
                case 83: очиститьToolStripMenuItem_Click(sender, e); break;
                case 32: SpaceDown = true; break;
            }
        }

        /// <summary>
        /// Same action as the accept menu item.
        /// </summary>
        private void button10_Click ( object sender , EventArgs e )
        {
            принятьToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same action as the clear menu item.
        /// </summary>
        private void button11_Click ( object sender , EventArgs e )
        {
            очиститьToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Unlike the level boxes, the value is stored unscaled; empty or invalid text keeps the
        /// old value.
        /// </summary>
        private void textBoxCA_TextChanged(object sender, EventArgs e) 
        {
            try {
                Sample.Report.Data.capacitanceA = Convert.ToDouble(textBoxCA.Text);
            }
            catch { }
        }

        private void textBoxCB_TextChanged(object sender, EventArgs e) 
        {
            try {
                Sample.Report.Data.capacitanceB = Convert.ToDouble(textBoxCB.Text);
            }
            catch { }
        }

        private void textBoxCC_TextChanged(object sender, EventArgs e) 
        {
            try {
                Sample.Report.Data.capacitanceC = Convert.ToDouble(textBoxCC.Text);
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the capacitance boxes, feeding TanA; TanB and TanC below work alike.
        /// </summary>
        private void textBoxTgA_TextChanged(object sender, EventArgs e) 
        {
            try {
                Sample.Report.Data.TanA = Convert.ToDouble(textBoxTgA.Text);
            }
            catch { }
        }

        private void textBoxTgB_TextChanged(object sender, EventArgs e) 
        {
            try {
                Sample.Report.Data.TanB = Convert.ToDouble(textBoxTgB.Text);
            }
            catch { }
        }

        private void textBoxTgC_TextChanged(object sender, EventArgs e)
        {
            try {
                Sample.Report.Data.TanC = Convert.ToDouble(textBoxTgC.Text);
            }
            catch {}
        }

        /// <summary>
        /// Places cursors on the average chart for the selected group of Sample.AControl and
        /// recomputes that group's distances. The handler returns at once, leaving the mouse flags
        /// untouched, unless CurrentList is 0.
        /// </summary>
        private void tChartAverage_MouseUp ( object sender , MouseEventArgs e ) {
            if (CurrentList != 0) return;
            int av;
            List<AverageControlNew> ac;
            if (CurrentList == 0) {
                ac = Sample.AControl;
                av = currentaverage;
            }
            else {
                ac = Sample.AControlAccept;
                av = currentaverageaccept;
            }

            if (Sample.AnalyseArray != null) {

                // Needs at least one series and a selected group; av is -1 after Calculate clears
                // the groups.
                if (tChartAverage.Series!=null && tChartAverage.Series.Count >= 1 && av >= 0) {
                    if ((GMouseDownLeft || GMouseDownRight || GMouseDownRight2) && Math.Abs(e.X - GCursorX) < 5 && Math.Abs(e.Y - GCursorY) < 5) {
                        if (GMouseDownLeft) {
                            // The left cursor may not pass Cur2, and the other two may not fall
                            // before Cur1. Unlike the main chart, there is no check against 0 or
                            // the axis maximum.
                            if (tChartAverage.Series[0].XScreenToValue(e.X) > ac[av].Cur2) {
                                GMouseDownLeft = false;
                                GMouseDownRight = false;
                                GMouseDownRight2 = false;
                                return;
                            }
                            // The position is kept both in the form field and in the group, so
                            // showAverageGraphs can draw it.
                            Cur1Pos = tChartAverage.Series[0].XScreenToValue(e.X);
                            ac[av].Cur1 = Cur1Pos;

                        }

                        if (GMouseDownRight) {
                            if (tChartAverage.Series[0].XScreenToValue(e.X) < ac[av].Cur1) {
                                GMouseDownLeft = false;
                                GMouseDownRight = false;
                                GMouseDownRight2 = false;
                                return;
                            }
                            Cur2Pos = tChartAverage.Series[0].XScreenToValue(e.X);
                            ac[av].Cur2 = Cur2Pos;
                        }
                        if (GMouseDownRight2) {
                            if (tChartAverage.Series[0].XScreenToValue(e.X) < ac[av].Cur1) {
                                GMouseDownLeft = false;
                                GMouseDownRight = false;
                                GMouseDownRight2 = false;
                                return;
                            }
                            Cur3Pos = tChartAverage.Series[0].XScreenToValue(e.X);
                            ac[av].Cur3 = Cur3Pos;
                        }

                        // The cursor gap is multiplied by 299792458 and divided by 2·KuMain·1e9;
                        // with KuMain 1.5, a gap of 100 gives about 10. Inverse groups keep that
                        // value, while the others take CableLen minus it, e.g. 990 for CableLen
                        // 1000.
                        if (ac[av].Inverse)
                            ac[av].Distance = Math.Abs(ac[av].Cur1 - ac[av].Cur2) * 299792458 / (2.0f * Sample.KuMain * 1000000000.0f);
                        else  ac[av].Distance = Sample.CableLen - Math.Abs(ac[av].Cur1 - ac[av].Cur2) * 299792458 / (2.0f * Sample.KuMain * 1000000000.0f);

                        // Results outside the cable are clamped: a non-inverse distance below 0
                        // becomes CableLen, and an inverse one beyond CableLen becomes 0.
                        if (!ac[av].Inverse && ac[av].Distance < 0) ac[av].Distance = Sample.CableLen;
                        if (ac[av].Inverse && ac[av].Distance > Sample.CableLen) ac[av].Distance = 0;

                        // For Distance2, iFacLen is the non-inverse distance, again set to
                        // CableLen when negative. Fimp·V/2 below converts the Cur1–Cur3 gap with
                        // the same factor.
                        double faclen = Sample.CableLen;
                        double iFacLen = Sample.CableLen - Math.Abs(ac[av].Cur1 - ac[av].Cur2) * 299792458 / (2.0f * Sample.KuMain * 1000000000.0f);
                        if (iFacLen < 0) iFacLen = Sample.CableLen;
                        double Fimp = Math.Abs(ac[av].Cur1 - ac[av].Cur3);
                        double V = 2.9979245E+08f / (Sample.KuMain * 1e+09f);
                        // The test compares Fimp·V/2 with CableLen minus iFacLen. For CableLen
                        // 1000 and iFacLen 700, a Fimp·V/2 of 100 gives 800 and one of 400 gives
                        // 600. Inverse groups then mirror the result to CableLen minus it.
                        if (Fimp < (faclen - iFacLen) * 2 / V) ac[av].Distance2 = iFacLen + Fimp * V / 2;
                        else ac[av].Distance2 = faclen - Fimp * V / 2;
                        if (ac[av].Inverse) ac[av].Distance2 = faclen - ac[av].Distance2;

                        // Redraws the average graphs with the new cursors and distances.
                        showAverageGraphs();

                    }
                }
            }

            GMouseDownLeft = false;
            GMouseDownRight = false;
            GMouseDownRight2 = false;
        }

        /// <summary>
        /// Same parsing as the FLevel boxes: the value times 1000, rounded and stored as int; bad
        /// text keeps the old value.
        /// </summary>
        private void textBoxFLowLevelA_TextChanged ( object sender , EventArgs e )
        {
            try
            {
                Sample.Report.Data.FLowLevelA = (int)Math.Round(Convert.ToDouble(textBoxFLowLevelA.Text) * 1000);
            }
            catch { }
        }

        private void textBoxFLowLevelB_TextChanged ( object sender , EventArgs e )
        {
            try
            {
                Sample.Report.Data.FLowLevelB = (int)Math.Round(Convert.ToDouble(textBoxFLowLevelB.Text) * 1000);
            }
            catch { }
        }

        private void textBoxFLowLevelC_TextChanged ( object sender , EventArgs e )
        {
            try
            {
                Sample.Report.Data.FLowLevelC = (int)Math.Round(Convert.ToDouble(textBoxFLowLevelC.Text) * 1000);
            }
            catch { }
        }

        /// <summary>
        /// For every Type 0 file and each of its PDcount entries, builds a smoothed copy of the
        /// signal scaled to a peak magnitude of 1 (sMas), the largest magnitude in each 50-sample
        /// block (sMasMax) and the polarity reported by PDAnalyse.ASignal. The arrays are
        /// reallocated on each call, so earlier results are dropped. Files of other types keep null
        /// signal rows and zero polarity.
        /// </summary>
        private void PrepareForCompare ()
        {
            if (Sample.AnalyseArray != null && Sample.AnalyseArray.Length != 0)
            {
                sMas = new double[Sample.AnalyseArray.Length][][];
                sMasMax = new double[Sample.AnalyseArray.Length][][];
                polarity = new byte[Sample.AnalyseArray.Length][];
                // запоминаем полярность

                for (int g = 0; g < Sample.AnalyseArray.Length; g++)
                {
                    sMas[g] = new double[Sample.AnalyseArray[g].PDcount][];
                    sMasMax[g] = new double[Sample.AnalyseArray[g].PDcount][];
                    polarity[g] = new byte[Sample.AnalyseArray[g].PDcount];
                }

                for (int g = 0; g < Sample.AnalyseArray.Length; g++)
                {
                    if (Sample.AnalyseArray[g].Type == 0)
                    {
                        for (int j = 0; j < Sample.AnalyseArray[g].PDcount; j++)
                        {
                            // Rows were just allocated, so this holds for each entry and
                            // Load_cFile(g) runs once per entry before its samples are read from
                            // DataPD.
                            if (sMas[g][j] == null)
                            {
                                Load_cFile(g);
                                needautoscale = true;
                                int[] ss1 = new int[Sample.RefLen];

                                // sMas holds RefLen-1 samples, dropping the last one, and sMasMax
                                // gets RefLen/50+1 slots. For example, RefLen 1000 gives 999
                                // samples and 21 slots, of which indices 0 to 19 can be written.
                                sMas[g][j] = new double[Sample.RefLen - 1];
                                sMasMax[g][j] = new double[(Sample.RefLen) / 50 + 1];
                                // получаем сигнал, анализируем
                                for (int cc = 0; cc < Sample.RefLen; cc++) ss1[cc] = DataPD[cc + j * Sample.RefLen];
                                // Entry j occupies samples j·RefLen through j·RefLen+RefLen-1 of
                                // DataPD. Only the polarity pol1 of the analysis result is kept,
                                // and the three ref outputs are not read afterwards.
                                int[] res3 = null, res4 = null, res5 = null;
                                PDAnalyse.rInfo InfoTmp1 = PDAnalyse.ASignal(ss1, Sample.RefLen, 0.5, false, SHeader, 0, 0, 0, ref res3, ref res4, ref res5);
                                polarity[g][j] = InfoTmp1.pol1;
                                // сгладим

                                int m1 = 5;
                                // Raw samples are copied first, so the first two and last two
                                // positions, which the centered 5-sample average cannot reach,
                                // keep their original values.
                                for (int cc = 0; cc < Sample.RefLen - 1; cc++) sMas[g][j][cc] = ss1[cc];

                                // Each inner position becomes the mean of ss1[cc-2] through
                                // ss1[cc+2], e.g. 1,2,9,2,1 gives 3.
                                for (int cc = m1 / 2; cc < Sample.RefLen - 1 - m1 / 2; cc++)
                                {
                                    double dd1 = 0;
                                    for (int dd = cc - m1 / 2; dd <= cc + m1 / 2; dd++) dd1 = dd1 + ss1[dd];
                                    sMas[g][j][cc] = dd1 / m1;
                                };

                                double min1 = m.GetMinimum(sMas[g][j], 0, Sample.RefLen - 1);
                                double max1 = m.GetMaximum(sMas[g][j], 0, Sample.RefLen - 1);
                                double max2 = 0;
                                // The divisor is the largest magnitude of either sign, so the
                                // normalized signal lies between -1 and 1.
                                max1 = Math.Max(Math.Abs(max1), Math.Abs(min1));


                                for (int cc = 0; cc < Sample.RefLen - 1; cc++)
                                {
                                    sMas[g][j][cc] = sMas[g][j][cc] / max1;
                                    // max2 restarts at each 50-sample block. A slot is written
                                    // only when a magnitude above the running block maximum
                                    // appears, so an all-zero block leaves its slot at 0.
                                    if (cc % 50 == 0) max2 = 0;
                                    if (Math.Abs(sMas[g][j][cc]) > max2)
                                    {
                                        max2 = Math.Abs(sMas[g][j][cc]);
                                        sMasMax[g][j][cc / 50] = max2;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds Sample.AControl by clustering signals. Entries set in aFlag or Error are marked
        /// in AutoCheck and never used, and each remaining entry seeds a two-pass search among
        /// unchecked entries of its phase. Input is disabled through MyEnabled while this runs, and
        /// percent reports progress against the total PDcount of all Type 0 files.
        /// </summary>
        private void Calculate ( double val ) {
            MyEnabled = false;
            if (Sample.AnalyseArray != null) {
                int sum = 0;
                int q = 0;
                if (Sample.AnalyseArray.Length != 0) {
                    startpercent = true;
                    percent = 0;

                    for (int i = 0; i < Sample.AnalyseArray.Length; i++) if (Sample.AnalyseArray[i].Type == 0) sum += Sample.AnalyseArray[i].PDcount;
                    for (int i = 0; i < Sample.AnalyseArray.Length; i++) if (Sample.AnalyseArray[i].Type == 0) {
                            for (int j = 0; j < Sample.AnalyseArray[i].PDcount; j++) Sample.AnalyseArray[i].AutoCheck[j] = Sample.AnalyseArray[i].aFlag[j] || Sample.AnalyseArray[i].Error[j];
                        }

                    // Clearing the groups invalidates any selection, so currentaverage is set to
                    // -1.
                    Sample.AControl.Clear();
                    currentaverage = -1;

                    // pos0 and pos1 bound, inside AControl, the groups added for the current
                    // phase.
                    int pos0 = 0, pos1 = 0;
                    PrepareForCompare();



                    // Fload.mbreak is checked at every loop level, so a cancel unwinds all of
                    // them. Groups already added are still sorted, named and published below.
                    for (int phase = 0; phase < 3; phase++) {
                        if (Fload != null && Fload.mbreak) {
                            break;
                        }

                        for (int i = 0; i < Sample.AnalyseArray.Length; i++) {

                            if (Fload != null && Fload.mbreak) {
                                break;
                            }
                            if (Sample.AnalyseArray[i].Type == 0 && Sample.AnalyseArray[i].Phase == phase) {
                                for (int j = 0; j < Sample.AnalyseArray[i].PDcount; j++) {
                                    if (Fload != null && Fload.mbreak) {
                                        break;
                                    }
                                    // Entries absorbed into an earlier group are marked in
                                    // AutoCheck and are skipped as seeds.
                                    if (!Sample.AnalyseArray[i].AutoCheck[j]) {
                                        AverageControlNew new_item = new AverageControlNew(Sample.RefLen - 1, "", "");
                                        AverageControlNew old_item = new AverageControlNew(Sample.RefLen - 1, "", "");


                                        // Pass 0 fills new_item with every unchecked same-phase
                                        // entry that reaches val in correlation with the seed, has
                                        // the seed's polarity and matches the first member's
                                        // Inverse value; the seed itself is a candidate.
                                        // recalcData updates the average after each addition. Pass
                                        // 1 correlates that average with the entries again and
                                        // puts the matches into old_item, marking them in
                                        // AutoCheck so no later group reuses them.
                                        for (int mode = 0; mode < 2; mode++) {
                                            if (Fload != null && Fload.mbreak) {
                                                break;
                                            }
                                            for (int m = 0; m < Sample.AnalyseArray.Length; m++) {
                                                if (Fload != null && Fload.mbreak) {
                                                    break;
                                                }
                                                if (Sample.AnalyseArray[m].Type == 0 && Sample.AnalyseArray[i].Phase == Sample.AnalyseArray[m].Phase) {
                                                    for (int k = 0; k < Sample.AnalyseArray[m].PDcount; k++) {
                                                        if (Fload != null && Fload.mbreak) {
                                                            break;
                                                        }
                                                        if (!Sample.AnalyseArray[m].AutoCheck[k]) {
                                                            double temp;
                                                            if (mode ==0)
                                                                temp = CorrelationPCent(sMas[i][j], sMas[m][k], sMasMax[i][j], sMasMax[m][k], 50);
                                                            else {

                                                                // If pass 0 found nothing, pass 1 falls back to the
                                                                // seed's own signal.
                                                                if (new_item.Items.Count > 0) temp = CorrelationPCent(new_item.data, sMas[m][k], new_item.Max, sMasMax[m][k], 50);
                                                                else temp = CorrelationPCent(sMas[i][j], sMas[m][k], sMasMax[i][j], sMasMax[m][k], 50);

                                                            }
                                                            if (mode == 0)
                                                                if (temp >= val && polarity[i][j] == polarity[m][k]
                                                                    && (new_item.Items.Count == 0 || (new_item.Items.Count > 0 && (new_item.Inverse == Sample.AnalyseArray[m].Inverse)))) {
                                                                    simpleItem item = new simpleItem(Sample.AnalyseArray[m].FileName, k);
                                                                    // IsPresent keeps a file-and-index pair from being
                                                                    // added twice.
                                                                    if (!new_item.IsPresent(item)) {
                                                                        if (new_item.Items.Count == 0) new_item.Inverse = Sample.AnalyseArray[m].Inverse;

                                                                        new_item.Items.Add(item);

                                                                        new_item.recalcData(Sample, PS);
                                                                    }

                                                                }
                                                            if (mode == 1)
                                                                if (temp >= val && polarity[i][j] == polarity[m][k]
                                                                    && (old_item.Items.Count == 0 || (old_item.Items.Count > 0 && (old_item.Inverse == Sample.AnalyseArray[m].Inverse)))) {
                                                                    simpleItem item1 = new simpleItem(Sample.AnalyseArray[m].FileName, k);
                                                                    if (!old_item.IsPresent(item1)) {

                                                                        if (old_item.Items.Count == 0) old_item.Inverse = Sample.AnalyseArray[m].Inverse;
                                                                        old_item.Items.Add(item1);

                                                                        Sample.AnalyseArray[m].AutoCheck[k] = true;
                                                                    }


                                                                }

                                                        };
                                                    }
                                                }
                                            }
                                        };
                                        // Only groups with at least two members are kept.
                                        // Single-member results are dropped, but their member
                                        // stays marked in AutoCheck.
                                        if (old_item.Items.Count > 1) {
                                            old_item.recalcData(Sample, PS);
                                            old_item.name = "";
                                            old_item.comment = "";
                                            old_item.phase = phase;
                                            Sample.AControl.Add(old_item);
                                            pos1++;
                                        }
                                    }
                                    // q counts every visited entry, checked or not, and percent is
                                    // q/sum rounded, e.g. 30 of 120 gives 25.
                                    q++;
                                    percent = (byte)Math.Round(((float)q / (float)sum) * 100.0);
                                }
                            }
                        }
                        // сортируем
                        for (int i = pos1 - 1; i >= pos0; i--) {
                            // Bubble sort over this phase's range only, moving groups with more
                            // members toward the front; equal sizes keep their order.
                            for (int j = pos0; j < i; j++) {
                                if (Sample.AControl[j].Items.Count < Sample.AControl[j + 1].Items.Count) {
                                    AverageControlNew ttemp = Sample.AControl[j + 1];
                                    Sample.AControl[j + 1] = Sample.AControl[j];
                                    Sample.AControl[j] = ttemp;
                                }
                            }
                        }
                        // Names combine the phase text, val and a 1-based rank in the sorted
                        // range, e.g. "<phase>_80%_2" for the second largest group at val 80.
                        for (int i = pos0; i < pos1; i++) Sample.AControl[i].name = comboBoxPhases.Items[phase].ToString() + "_" + val.ToString() + "%_" + (i - pos0 + 1).ToString();
                        // The next phase's groups start after this phase's groups.
                        pos0 = pos1;
                    }
                    // Sets DoCreateAverageTable for the table to be rebuilt and clears Saved.
                    DoCreateAverageTable = true;
                    startpercent = false;
                    Saved = false;
                }
            }
            // Input stays disabled after the run while checkBox4 is checked.
            if (!checkBox4.Checked) MyEnabled = true;
        }

        private void автоToolStripMenuItem_Click ( object sender , EventArgs e )
        {
            double val = (double)numericUpDownPcentCorrelation.Value;
        }

        /// <summary>
        /// A selection is honored only while the list is enabled or checkBox4 is checked. The index
        /// is clamped to the last group in case the list holds more rows than AControl.
        /// </summary>
        private void listViewAverage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((listViewAverage.Enabled || checkBox4.Checked) && listViewAverage.SelectedIndices.Count > 0)
            {
                CurrentList = 0;
                currentaverage = listViewAverage.SelectedIndices[0];
                if (currentaverage > Sample.AControl.Count - 1) currentaverage = Sample.AControl.Count - 1;
                showAverageGraphs();
                EnableDisableButtons1();
            }
        }

        /// <summary>
        /// Empty text is ignored, which also covers the reset below: clearing the box fires this
        /// handler again with an empty string and no second message appears. A valid integer
        /// becomes PDStart and the graphs are recalculated. Any exception from parsing or from the
        /// redraw shows the error message.
        /// </summary>
        private void textBoxStartPD_TextChanged(object sender, EventArgs e)
        {
            if (textBoxStartPD.Text != "")
            {
                try
                {
                    PDStart = Convert.ToInt32(textBoxStartPD.Text);
                    RecalcAndDrawPDGraphs(false);
                }
                catch
                {
                    MessageBox.Show(Resources.strValueUnreal, Resources.strAttention, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxStartPD.Text = "";
                }

            }
        }

        /// <summary>
        /// Copies the text into the report header as typed.
        /// </summary>
        private void textBoxNumber_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Sample.Report.Header.Number = textBoxNumber.Text;
            }
            catch { }
        }

    }
}

/*
 * Moves through the pulses stored in a sample's measurement files and in its two average lists. It
 * draws the current pulse, derives its cursor times, distances and amplitude, and saves or edits
 * the sample. The position everything here shares is Sample.cFile and Sample.cPD: the button
 * handlers first move it with GetNextPD or GetPrevPD, and redraw with ShowAPD only when the move
 * succeeded. ShowAPD and ReloadDistanceAndAmplitude call Load_cFile first, because the header
 * version it reads decides how amplitude is computed. Sample edits, such as the settings dialog or
 * deleting files, end in GlobalReloadSample, which resets the position to the start and rebuilds
 * tables, counters and graphs.
 */
using Steema.TeeChart;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using CPDAInterface;
using static CPDAInterface.cpdaControls;

namespace CPDAexplorer
{
    public partial class SampleForm : Form
    {
        #region private bool GetNextPD(bool file)
        /// <summary>
        /// Steps the position forward and returns false when it cannot. With the flag true it moves
        /// one pulse, crossing into the next file at a file's end; with checkBoxOnlyAccept ticked
        /// it keeps stepping until it lands on a pulse whose aFlag is set. With the flag false it
        /// jumps to the next file, or, at the last file, to that file's last pulse. A null
        /// AnalyseArray gives false without moving, and button state is refreshed on every path.
        /// </summary>
        private bool GetNextPD(bool file)
        {
            bool result;
            result = true;
            // pd and cf keep the starting position so that a filtered search which runs off the
            // end can be undone.
            int pd,cf; //для отката состояния списка на прежний
            pd = Sample.cPD;
            cf = Sample.cFile;
            if (Sample.AnalyseArray != null)
            {
                if (file)
                {
                    while (true)
                    {
                        // The step stays inside the current file while cPD is below PDcount - 1;
                        // e.g. with PDcount 5 the index rises from 3 to 4 here, and at 4 the next
                        // file is tried instead.
                        if (Sample.cPD < Sample.AnalyseArray[Sample.cFile].PDcount - 1)
                            Sample.cPD++;
                        else if (IfNextFile(Sample.cFile))
                        {
                            // The pulse reached in the next file is then tested by the accept
                            // filter below like any other step.
                            NextFileAndSkipNextTg();
                        }
                        else
                        {
                            //все файлы просмотрены
                            if (checkBoxOnlyAccept.Checked)
                                { Sample.cPD = pd; Sample.cFile = cf; };
                            {
                                // No further pulse exists, so the call reports failure whether or
                                // not the filter is on. Only the filtered search restores pd and
                                // cf, since an unfiltered step reaches this branch without having
                                // moved.
                                result = false;
                            }
                            break;
                        }
                        // Without the filter any single step ends the loop. With it, the loop ends
                        // only on an accepted pulse, so several unaccepted pulses or whole files
                        // may be passed in one call.
                        if (checkBoxOnlyAccept.Checked)
                        {
                            if (Sample.AnalyseArray[Sample.cFile].aFlag[Sample.cPD] == true)
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Whole-file jump: move to the next file if there is one, otherwise park on
                    // the last pulse of the current file, or on 0 when that file has no pulses.
                    if (IfNextFile(Sample.cFile))
                    {
                        NextFileAndSkipNextTg();
                    }
                    else
                    {
                        if (Sample.AnalyseArray[Sample.cFile].PDcount > 0)
                            Sample.cPD = Sample.AnalyseArray[Sample.cFile].PDcount - 1;
                        else
                            Sample.cPD = 0;
                    }
                }
            }
            else
            {
                result = false;
            }
            EnableDisableButtons();
            return result;
        }
        #endregion
        /// <summary>
        /// Forward step for the average lists. CurrentList 0 selects AControl at index
        /// currentaverage, any other value selects AControlAccept at currentaverageaccept, and a
        /// negative index leaves everything unchanged. The flag false jumps to the last item; true
        /// advances by one unless already on the last. An empty Items list makes the jump set
        /// currentpulse to -1. It always returns true, so callers cannot tell whether anything
        /// moved.
        /// </summary>
        private bool GetNextPDAverage(bool file)
        {
            if (CurrentList == 0)
            {
                if (currentaverage >= 0)
                {
                    if (!file)
                        Sample.AControl[currentaverage].currentpulse = Sample.AControl[currentaverage].Items.Count - 1;
                    else if (Sample.AControl[currentaverage].currentpulse < Sample.AControl[currentaverage].Items.Count - 1)
                        Sample.AControl[currentaverage].currentpulse++;
                }
            }
            else
            {
                if (currentaverageaccept >= 0)
                {
                    if (!file)
                        Sample.AControlAccept[currentaverageaccept].currentpulse = Sample.AControlAccept[currentaverageaccept].Items.Count - 1;
                    else if (Sample.AControlAccept[currentaverageaccept].currentpulse < Sample.AControlAccept[currentaverageaccept].Items.Count - 1)
                        Sample.AControlAccept[currentaverageaccept].currentpulse++;
                }
            }
            EnableDisableButtons1();
            return true;
        }
        #region  private bool GetPrevPD(bool file)
        /// <summary>
        /// Steps the position backwards. With the flag true it steps one pulse back, crossing into
        /// the previous file at index 0, and with the accept filter it keeps going until it reaches
        /// an accepted pulse. With the flag false it jumps to the previous file or, at the first
        /// file, to pulse 0. It returns false when nothing earlier exists or AnalyseArray is null.
        /// </summary>
        private bool GetPrevPD(bool file)
        {
            bool result;
            result = true;
            int pd, cf; //для отката состояния списка на прежний
            pd = Sample.cPD;
            cf = Sample.cFile;
            if (Sample.AnalyseArray != null)
            {
                if (file)
                {
                    while (true)
                    {
                        // Moving back from pulse 0 hands over to PrevFileAndSkipPrevTg; the pulse
                        // it lands on is then checked by the filter below.
                        if (Sample.cPD > 0)
                            Sample.cPD--;
                        else if (IfPrevFile(Sample.cFile))
                        {
                            PrevFileAndSkipPrevTg();
                        }
                        else
                        {
                            if (checkBoxOnlyAccept.Checked)
                                { Sample.cPD = pd; Sample.cFile = cf; }; 
                            {
                                // Start of the list reached: result is false in both modes. The
                                // filtered search restores the saved position because it may have
                                // passed unaccepted pulses first.
                                result = false;
                            }
                            break;
                        }
                        if (checkBoxOnlyAccept.Checked)
                        {
                            if (Sample.AnalyseArray[Sample.cFile].aFlag[Sample.cPD] == true)
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    if (IfPrevFile(Sample.cFile))
                    {
                        PrevFileAndSkipPrevTg();
                    }
                    else
                        Sample.cPD = 0;
                }
            }
            else
            {
                result = false;
            }
            EnableDisableButtons();
            return result;
        }
        #endregion
        /// <summary>
        /// Backward step on the same list choice as GetNextPDAverage: the flag false jumps to item
        /// 0, and true steps back one unless already at 0. It always returns true.
        /// </summary>
        private bool GetPrevPDAverage(bool file)
        {
            if (CurrentList == 0)
            {
                if (currentaverage >= 0)
                {
                    if (!file)
                        Sample.AControl[currentaverage].currentpulse = 0;
                    else if (Sample.AControl[currentaverage].currentpulse > 0)
                        Sample.AControl[currentaverage].currentpulse--;
                }
            }
            else
            {
                if (currentaverageaccept >= 0)
                {
                    if (!file)
                        Sample.AControlAccept[currentaverageaccept].currentpulse=0;
                    else if (Sample.AControlAccept[currentaverageaccept].currentpulse > 0)
                        Sample.AControlAccept[currentaverageaccept].currentpulse--;
                }
            }
            EnableDisableButtons1();
            return true;
        }
        /// <summary>
        /// Reads the measurement file of entry c, found under PS.BasePath, into SHeader. It then
        /// overwrites the cable values in SHeader.CInfo with the sample's own KuMain and CableLen,
        /// so later calculations use the sample's settings rather than those read from the file.
        /// Any exception is shown in a message box and not rethrown, so the caller carries on with
        /// whatever SHeader then holds.
        /// </summary>
        private void Load_cFile(int c)
        {
            try
            {
                PDAnalyse.MeasFromFile(PS.BasePath + "\\" + Sample.AnalyseArray[c].FileName, ref SHeader, cpdaControls.SHeader_ID, ref needautoscale);
                SHeader.CInfo.KuMain = Sample.KuMain;
                SHeader.CInfo.CLen = Sample.CableLen;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, Properties.Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Redraws the current pulse and refreshes its stored results. Only entries of Type 0 are
        /// loaded and drawn. For those it loads the file and runs PDAnalyse.ASignal on the pulse's
        /// samples. It then writes polarity, cursor times, both distances, phase zone and
        /// amplitudes back into Info[cPD], and plots the waveform against nanoseconds. showPDinfo
        /// runs whenever Sample is non-null, even when nothing was drawn.
        /// </summary>
        private void ShowAPD()
        {
            double[] ydata1,ydata2;
            int i;
            PDAnalyse.rInfo Result;
            Result = new PDAnalyse.rInfo();
            if (Sample != null)
            {
                // The chart is cleared before any check, so an empty sample or a non-Type-0 entry
                // leaves it blank.
                tChart2.Series.Clear();
                if (Sample.AnalyseArray != null && Sample.AnalyseArray.Length > 0)
                {
                    if (Sample.AnalyseArray[Sample.cFile].Type == 0)
                    {
                        Load_cFile(Sample.cFile);
                        ShowSinGraph();
                        Steema.TeeChart.Styles.Line pulseline = new Steema.TeeChart.Styles.Line();
                        pulseline.Color = Color.Blue;
                        pulseline.LinePen.Width = 1;
                        tChart2.Series.Add(pulseline);
                        // Both plot arrays hold RefLen - 1 points, so the last sample of the pulse
                        // is not plotted.
                        ydata1 = new double[Sample.RefLen - 1];
                        ydata2 = new double[Sample.RefLen - 1];
                        double PolarityKoef = 1;
                        CurrentBuf = new int[Sample.RefLen];
                        // Pulses lie back to back in DataPD, RefLen samples each; e.g. with RefLen
                        // 512 and cPD 3 the copy takes DataPD[1536] through DataPD[2047].
                        for (i = 0; i < Sample.RefLen; i++) CurrentBuf[i] = cpdaControls.DataPD[i + Sample.cPD * Sample.RefLen];
                        //Определение канала
                        if (SHeader.version == 4)
                        {
                            // Version 4 headers hide the unit selector, and the plot below always
                            // uses volts for them.
                            comboBoxEdIzm.Visible = false;
                        }
                        int[] si1, si2, si3;
                        si1 = null; si2 = null; si3 = null;
                        // ASignal receives this pulse's stored cursor times and returns positions
                        // counted in samples; the three si arrays are passed in as null.
                        Result = PDAnalyse.ASignal(CurrentBuf, Sample.RefLen, Sample.parameterPDexist, false, SHeader, Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0], Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1], Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime3, ref si1, ref si2, ref si3);
                        Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Polarity = Result.pol1;
                        // Sample positions become nanoseconds through index * 1e9 / RegPDFreq;
                        // e.g. Left1 = 150 at a RegPDFreq of 100 MHz gives 1500 ns.
                        Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0] = (float)(Result.Left1 * 1e9F / (float)SHeader.RegPDFreq);
                        Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1] = (float)(Result.Left2 * 1e9F / (float)SHeader.RegPDFreq);
                        Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime3 = (float)(Result.Left3 * 1e9F / (float)SHeader.RegPDFreq);
                        // The raw sample positions stay in form fields. CMaxLeft below takes maxI1
                        // for polarity 0 and minI1 for any other polarity.
                        CLeft1 = Result.Left1;
                        CRight1 = Result.Right1;
                        CLeft1S = Result.Left1S;
                        CRight1S = Result.Right1S;
                        CLeft3 = Result.Left3;
                        CRight3 = Result.Right3;
                        CLeft3S = Result.Left3S;
                        CRight3S = Result.Right3S;
                        if (Result.pol1 == 0)
                            CMaxLeft = Result.maxI1;
                        else
                            CMaxLeft = Result.minI1;
                        CLeft2 = Result.Left2;
                        CRight2 = Result.Right2;
                        //Расчет расстояния
                        double D;
                        // D is CableLen minus the cursor gap in ns times the speed of light
                        // divided by 2 * KuMain * 1e9. E.g. with CableLen 1000, a gap of 2000 ns
                        // and KuMain 1.5, the factor is about 0.0999 m per ns, giving 199.9 and D
                        // = 800.1.
                        D = Sample.CableLen - (Math.Abs(Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1] - Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0])) * 2.99792458E+08f / (2f * Sample.KuMain * 1.0E9f);
                        // Accepted pulses keep the Distance they already have; only unaccepted
                        // ones get a new one. Inverse files use the gap times the factor on its
                        // own. Results outside the cable are clamped to CableLen in the normal
                        // case and to 0 in the inverse case.
                        if (Sample.AnalyseArray[Sample.cFile].aFlag[Sample.cPD] == false)
                        {

                            if (Sample.AnalyseArray[Sample.cFile].Inverse)
                                Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance = (Math.Abs(Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1] - Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0])) * 2.99792458E+08f / (2f * Sample.KuMain * 1.0E9f);
                            else
                                Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance = (float)D;
                            if (Sample.AnalyseArray[Sample.cFile].Inverse == false && Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance < 0) Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance = (Sample.CableLen);
                            if (Sample.AnalyseArray[Sample.cFile].Inverse == true && Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance > Sample.CableLen) Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance = 0;
                        }
                        // A negative D is replaced by CableLen and sets PolarityKoef to 0.5, which
                        // halves both the stored amplitude and the plotted waveform.
                        if (D < 0.0)
                        {
                            D = Sample.CableLen;
                            PolarityKoef = 0.5;
                        }
                        else
                            PolarityKoef = 1;
                        // Distance2 uses the third cursor. l2 is D clamped the same way, l3 is the
                        // gap between cursor 0 and cursor 3 in ns, and vc is the per-ns factor
                        // without the halving. Below the threshold time (l1 - l2) * 2 / vc, l3 *
                        // vc / 2 is added to l2; otherwise it is subtracted from l1. E.g. with l1
                        // 1000, l2 800.1 and vc 0.1999 the threshold is 2000 ns, so l3 = 500 gives
                        // 850.1 and l3 = 3000 gives 700.2.
                        double l1, l2, l3;
                        l1 = Sample.CableLen;
                        l2 = Sample.CableLen - (Math.Abs(Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1] - Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0])) * 2.99792458E+08f / (2f * Sample.KuMain * 1.0E9f);
                        if (l2 < 0)
                            l2 = Sample.CableLen;
                        l3 = Math.Abs(Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0] - Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime3);
                        double vc = 2.99792458E+08f / (Sample.KuMain * 1.0E9f);
                        if (l3 < ((l1 - l2) * 2.0 / vc))
                            Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance2 = (float)(l2 + (l3 * vc / 2.0));
                        else
                            Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance2 = (float)(l1 - (l3 * vc / 2.0));
                        // For inverse files Distance2 is mirrored to CableLen - Distance2,
                        // whichever branch set it.
                        if (Sample.AnalyseArray[Sample.cFile].Inverse) Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance2 = (float)(l1 - Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance2);

                        Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].PhaseZone = Result.ph;
                        double Koef;
                        //Коррекция уровня
                        if (SHeader.version == 4)
                        {
                            //Вычисление коеффициента a
                            float a1;
                            // With UseCorrection on and |KofA| above 0.01, the factor is
                            // PolarityKoef * e^(-D / KofA); e.g. D 800 and KofA 1600 give about
                            // 0.607. Otherwise only PolarityKoef applies. Version 4 scales Area1,
                            // while version 5 below scales AbsVAmpl1 in the same way.
                            a1 = Sample.AnalyseArray[Sample.cFile].KofA;
                            if ((Sample.UseCorrection == true) &&(Math.Abs(a1)>0.01))
                                Koef = PolarityKoef * Math.Pow(2.71828182845904523536028747135266249775724709369995, -(D / a1));
                            else
                                Koef = PolarityKoef;
                            // RealAbsVAmpl keeps the uncorrected value, so
                            // ReloadDistanceAndAmplitude can reapply the factor later without
                            // running ASignal again.
                            Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].AbsVAmpl = Koef * Result.Area1;
                            Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].RealAbsVAmpl = Result.Area1;
                        }
                        else if (SHeader.version == 5)
                        {
                            float a1;
                            a1 = Sample.AnalyseArray[Sample.cFile].KofA;
                            if ((Sample.UseCorrection == true) && (Math.Abs(a1) > 0.01))
                                Koef = PolarityKoef * Math.Pow(2.71828182845904523536028747135266249775724709369995, -(D / a1));
                            else
                                Koef = PolarityKoef;
                            Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].AbsVAmpl = (Result.AbsVAmpl1 * Koef);
                            Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].RealAbsVAmpl = (Result.AbsVAmpl1);
                        }
                        else
                        {
                            // Header versions other than 4 and 5 never get the exponential
                            // correction, only PolarityKoef.
                            Koef = PolarityKoef;
                            Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].AbsVAmpl = Koef * Result.AbsVAmpl1;
                            Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].RealAbsVAmpl = Result.AbsVAmpl1;
                        }
                        // x values are sample times in ns. y values are ADC readings converted by
                        // cpdaControls.tv and multiplied by the same Koef, so the drawn waveform
                        // carries the amplitude correction.
                        for (i = 0; i < Sample.RefLen - 1; i++)
                        {
                            ydata1[i] = (float)(((float)i * 1.0E9) / (float)SHeader.RegPDFreq);
                            ydata2[i] = ((float)cpdaControls.tv(CurrentBuf[i], "FAST_ADC", SHeader) * Koef);
                            //Перерасчет если pc
                            if (SHeader.version != 4)
                            {
                                // For non-version-4 headers, unit selection 1 rescales each point
                                // by 1000 times the file's Sens, and the axis title below follows
                                // the same choice.
                                if (comboBoxEdIzm.SelectedIndex == 1)
                                    ydata2[i] = ydata2[i] * 1000 * Sample.AnalyseArray[Sample.cFile].Sens;
                            }
                        }
                        if (SHeader.version != 4)
                        {
                            if (comboBoxEdIzm.SelectedIndex == 1)
                            {
                                tChart2.Axes.Left.Title.Text = Properties.Resources.Ed_izm_pCl;
                            }
                            else
                            {
                                tChart2.Axes.Left.Title.Text = Properties.Resources.Ed_izm_V;
                            }
                        }
                        else
                            tChart2.Axes.Left.Title.Text = Properties.Resources.Ed_izm_V;
                        tChart2.Series[0].Add(ydata1, ydata2);
                    }
                }
                showPDinfo();
            }
        }
        /// <summary>
        /// Fills the pulse panel from the stored Info of the current pulse and from the sample
        /// counters. It blanks every field when there is no array or the current entry is not Type
        /// 0. It only reads stored values and recomputes nothing.
        /// </summary>
        private void showPDinfo()
        {
            if (Sample.AnalyseArray != null && Sample.AnalyseArray[Sample.cFile].Type == 0)
            {
                this.textBoxFile.Text = Sample.AnalyseArray[Sample.cFile].FileName;
                // cPD is zero-based, and the display is one-based.
                this.textBoxCurrPD.Text = (Sample.cPD + 1).ToString();
                this.textBoxV.Text = Sample.AnalyseArray[Sample.cFile].HVol.ToString();
                this.textBoxTime1.Text = Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0].ToString("0.0") + ' ' + Properties.Resources.Ed_izm_ns;
                this.textBoxTime2.Text = Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1].ToString("0.0") + ' ' + Properties.Resources.Ed_izm_ns;
                this.textBoxDt.Text = ((Math.Abs(Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[1] - Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].CusorTime[0]))).ToString("0.0")
                                      + ' ' + Properties.Resources.Ed_izm_ns;
                double ph;
                byte pol;
                pol = Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Polarity;
                // The stored phase zone is multiplied by 7.5 for display, e.g. zone 12 shows as
                // 90.0.
                ph = Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].PhaseZone * 7.5;
                this.textBoxPhaseWindow.Text = ph.ToString("0.0") + ' ' + Properties.Resources.Ed_izm_Grad;
                this.comboBox2.Enabled = true;
                // Assigning SelectedIndex raises SelectedIndexChanged when the index changes, and
                // that handler writes the same polarity back and sets Saved to false.
                this.comboBox2.SelectedIndex = pol;
                this.textBoxDistance.Text = Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Distance.ToString("0.0") + Properties.Resources.Ed_izm_m;
                string fz = "";
                // Phase 0, 1 and 2 show as A, B and C; any other value leaves the box empty.
                if (Sample.AnalyseArray[Sample.cFile].Phase == 0)
                {
                    fz = "A";
                }
                if (Sample.AnalyseArray[Sample.cFile].Phase == 1)
                {
                    fz = "B";
                }
                if (Sample.AnalyseArray[Sample.cFile].Phase == 2)
                {
                    fz = "C";
                }
                this.textBoxPhase.Text = fz;
                label5.ForeColor = System.Drawing.Color.Black;
                // The error state is checked last, so it overrides the accepted or not-accepted
                // text and colour.
                if (Sample.AnalyseArray[Sample.cFile].aFlag[Sample.cPD] == false)
                {
                    label5.Text = Properties.Resources.strPulseNotAccepted;
                    label5.BackColor = Color.White;
                }
                else
                {
                    label5.Text = Properties.Resources.strPulseAccepted;
                    label5.BackColor = Color.LightGreen;
                }
                if (Sample.AnalyseArray[Sample.cFile].Error[Sample.cPD] == true)
                {
                    label5.Text = Properties.Resources.strPulseProcessingError;
                    label5.BackColor = Color.LightCoral;
                }
                // Both sets of counter boxes show the same Sample counters. They are not recounted
                // here; GlobalReloadSample updates them through RefreshCounters.
                this.textBoxAllC.Text = Sample.Accepted.ToString();
                this.textBoxNegativeC.Text = Sample.Negative.ToString();
                this.textBoxPositiveC.Text = Sample.Positive.ToString();
                this.textBoxErrors.Text = Sample.Errors.ToString();
                this.textBoxAll.Text = Sample.Accepted.ToString();
                this.textBoxPositive.Text = Sample.Positive.ToString();
                this.textBoxNegative.Text = Sample.Negative.ToString();
            }
            else
            {
                this.textBoxFile.Text = "";
                this.textBoxV.Text = "";
                this.textBoxCurrPD.Text = "";
                this.textBoxTime1.Text = "";
                this.textBoxTime2.Text = "";
                this.textBoxDt.Text = "";
                this.textBoxPhaseWindow.Text = "";
                this.textBoxDistance.Text = "";
                this.textBoxPhase.Text = "";
                label5.ForeColor = System.Drawing.Color.Black;
                label5.Text = "";
                this.comboBox2.Enabled = false;
                this.textBoxAllC.Text = "";
                this.textBoxNegativeC.Text = "";
                this.textBoxPositiveC.Text = "";
                this.textBoxErrors.Text = "";
                this.textBoxAll.Text = "";
                this.textBoxPositive.Text = "";
                this.textBoxNegative.Text = "";
            }
        }

        /// <summary>
        /// Next pulse. The chart is redrawn only when GetNextPD found one, so at the end of the
        /// list the last pulse stays on screen.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (GetNextPD(true))
                ShowAPD();
        }

        /// <summary>
        /// Previous pulse, with the same rule of redrawing only on success.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (GetPrevPD(true))
                ShowAPD();
        }

        /// <summary>
        /// Stores the chosen polarity on the current pulse and marks the sample unsaved. This also
        /// runs when showPDinfo sets the index, and the warning appears only when there is no
        /// array.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Sample.AnalyseArray != null)
            {
                Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Polarity = (byte)comboBox2.SelectedIndex;
                Saved=false;
            }
            else
            {
                MessageBox.Show(Properties.Resources.strNoMeasuresInSample, Properties.Resources.strActionAbort, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the polarity like the selection handler, but turns the box red and leaves Saved
        /// untouched.
        /// </summary>
        private void comboBox2_DisplayMemberChanged(object sender, EventArgs e)
        {
            Sample.AnalyseArray[Sample.cFile].Info[Sample.cPD].Polarity = (byte)comboBox2.SelectedIndex;
            comboBox2.ForeColor = Color.Red;
        }

        /// <summary>
        /// SaveInfo runs first. A known sampleFileName is then written straight away through
        /// FileHandler. Without a name the save dialog opens, and saving continues in
        /// saveFileDialog1_FileOk.
        /// </summary>
        private void сохранитьВыборкуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveInfo();
            if (sampleFileName != "")
            {
                object obj;
                FileHandler FH = new FileHandler();
                obj = Sample;
                FH.SaveFile(ref obj, sampleFileName);
                Saved = true;
                if (Sample.Report != null)
                {
                    // A non-empty report number must parse as an integer, and the next one is
                    // stored in PS, e.g. 17 becomes 18. On this path the save folder and PS.Save
                    // run only when a report exists.
                    if (Sample.Report.Header.Number != "")
                    {
                        int num = Convert.ToInt32(Sample.Report.Header.Number);
                        PS.NumberReport = (num + 1).ToString();
                    }
                    PS.CurrentSavePath = Path.GetDirectoryName(sampleFileName);
                    PS.Save();
                }
            }
            else
            {
                saveFileDialog1.InitialDirectory = PS.CurrentSavePath;
                saveFileDialog1.FileName = Properties.Resources.strCPDASample;
                saveFileDialog1.Title = Properties.Resources.strSavingSample;
                saveFileDialog1.Filter = Properties.Resources.strCPDASample + "  (*.pdp)|*.pdp";
                saveFileDialog1.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the settings dialog modally, then recomputes distances and amplitudes whatever the
        /// dialog returned, with the wait cursor shown meanwhile.
        /// </summary>
        private void свойстваВыборкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SampleSettingsForm SSF;
            SSF = new SampleSettingsForm(Sample, PS);
            SSF.ShowDialog();
            this.Cursor = Cursors.WaitCursor;
            ReloadDistanceAndAmplitude();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Пересчитывает расстояния и амплитуды всех измерений выборки
        /// </summary>
        private void ReloadDistanceAndAmplitude()
        {
            if (Sample != null)
            {
                if (Sample.AnalyseArray != null)
                {
                    double l1, PolarityKoef;
                    for (int a = 0; a < Sample.AnalyseArray.Length; a++)
                    {
                        // Each file is loaded so that the version test below reads that file's own
                        // header; the load also reapplies the sample's cable values to SHeader.
                        Load_cFile(a);
                        for (int b = 0; b < Sample.AnalyseArray[a].PDcount; b++)
                        {
                            // The file's Cinfo receives the sample's CableLen and KuMain. This
                            // sits inside the pulse loop, so a file with no pulses keeps its old
                            // values.
                            CableInfo cib;
                            cib = Sample.AnalyseArray[a].Cinfo;
                            cib.CLen = Sample.CableLen;
                            cib.KuMain = Sample.KuMain;
                            Sample.AnalyseArray[a].Cinfo = cib;
                            // These are the same distance rules as ShowAPD, but applied to every
                            // pulse, accepted or not. l1 plays the role of D there, including the
                            // clamp to CableLen and the 0.5 factor.
                            l1 = Sample.CableLen - (Math.Abs(Sample.AnalyseArray[a].Info[b].CusorTime[1] - Sample.AnalyseArray[a].Info[b].CusorTime[0])) * 2.99792458E+08f / (2f * Sample.KuMain * 1.0E9f);
                            if (Sample.AnalyseArray[a].Inverse) Sample.AnalyseArray[a].Info[b].Distance = (Math.Abs(Sample.AnalyseArray[a].Info[b].CusorTime[1] - Sample.AnalyseArray[a].Info[b].CusorTime[0])) * 2.99792458E+08f / (2f * Sample.KuMain * 1.0E9f);
                            else Sample.AnalyseArray[a].Info[b].Distance = (float)l1;
                            if (Sample.AnalyseArray[a].Inverse == false && Sample.AnalyseArray[a].Info[b].Distance < 0) Sample.AnalyseArray[a].Info[b].Distance = (Sample.CableLen);
                            if (Sample.AnalyseArray[a].Inverse == true && Sample.AnalyseArray[a].Info[b].Distance > Sample.CableLen) Sample.AnalyseArray[a].Info[b].Distance = 0;
                            if (l1 < 0.0)
                            {
                                l1 = Sample.CableLen;
                                PolarityKoef = 0.5;
                            }
                            else
                                PolarityKoef = 1;
                            // Distance2 follows the ShowAPD rule, with l11 as the full cable
                            // length, since l1 may already have been altered.
                            double l11, l2, l3;
                            l11 = Sample.CableLen;
                            l2 = Sample.CableLen - (Math.Abs(Sample.AnalyseArray[a].Info[b].CusorTime[1] - Sample.AnalyseArray[a].Info[b].CusorTime[0])) * 2.99792458E+08f / (2f * Sample.KuMain * 1.0E9f);
                            if (l2 < 0)
                                l2 = Sample.CableLen;
                            l3 = Math.Abs(Sample.AnalyseArray[a].Info[b].CusorTime[0] - Sample.AnalyseArray[a].Info[b].CusorTime3);
                            double v1 = 2.99792458E+08f / (Sample.KuMain * 1.0E9f);
                            if (l3 < ((l11 - l2) * 2.0 / v1))
                                Sample.AnalyseArray[a].Info[b].Distance2 = (float)(l2 + (l3 * v1 / 2.0));
                            else
                                Sample.AnalyseArray[a].Info[b].Distance2 = (float)(l11 - (l3 * v1 / 2.0));
                            if (Sample.AnalyseArray[a].Inverse) Sample.AnalyseArray[a].Info[b].Distance2 = (float)(l11 - Sample.AnalyseArray[a].Info[b].Distance2); 

                            // Only version 4 and 5 headers get AbsVAmpl rebuilt, from RealAbsVAmpl
                            // times the same factor ShowAPD uses; other versions keep their stored
                            // AbsVAmpl.
                            if (SHeader.version == 4 || SHeader.version == 5)
                            {
                                //Вычисление коеффициента a
                                float a1;
                                a1 = Sample.AnalyseArray[a].KofA;
                                if ((Sample.UseCorrection == true) && (Math.Abs(a1) > 0.01))
                                    Sample.AnalyseArray[a].Info[b].AbsVAmpl = Sample.AnalyseArray[a].Info[b].RealAbsVAmpl * PolarityKoef * Math.Pow(2.71828182845904523536028747135266249775724709369995, -(l1 / a1));
                                else
                                    Sample.AnalyseArray[a].Info[b].AbsVAmpl = Sample.AnalyseArray[a].Info[b].RealAbsVAmpl * PolarityKoef;
                            }

                        }
                    }
                }
                // Average entries use their own cursor times Cur1, Cur2 and Cur3 under the same
                // Distance and Distance2 rules; their amplitudes are not changed here.
                if (Sample.AControl != null)
                {
                    for (int c = 0; c < Sample.AControl.Count; c++)
                    {
                        if (Sample.AControl[c].Inverse) Sample.AControl[c].Distance = Math.Abs(Sample.AControl[c].Cur1 - Sample.AControl[c].Cur2) * 2.99792458E+08 / (2f * Sample.KuMain * 1.0E9f);
                        else Sample.AControl[c].Distance = Sample.CableLen - Math.Abs(Sample.AControl[c].Cur1 - Sample.AControl[c].Cur2) * 2.99792458E+08 / (2f * Sample.KuMain * 1.0E9f);
                        if (Sample.AControl[c].Inverse == false && Sample.AControl[c].Distance < 0) Sample.AControl[c].Distance = (Sample.CableLen);
                        if (Sample.AControl[c].Inverse == true && Sample.AControl[c].Distance > Sample.CableLen) Sample.AControl[c].Distance = 0;
                        double l11, l2, l3;
                        l11 = Sample.CableLen;
                        l2 = Sample.CableLen - Math.Abs(Sample.AControl[c].Cur1 - Sample.AControl[c].Cur2) * 2.99792458E+08 / (2f * Sample.KuMain * 1.0E9f);
                        if (l2 < 0)
                            l2 = Sample.CableLen;
                        l3 = Math.Abs(Sample.AControl[c].Cur1 - Sample.AControl[c].Cur3);
                        double v1 = 2.99792458E+08f / (Sample.KuMain * 1.0E9f);
                        if (l3 < ((l11 - l2) * 2.0 / v1))
                            Sample.AControl[c].Distance2 = l2 + (l3 * v1 / 2.0);
                        else
                            Sample.AControl[c].Distance2 = l11 - (l3 * v1 / 2.0);
                        if (Sample.AControl[c].Inverse) Sample.AControl[c].Distance2 = (l11 - Sample.AControl[c].Distance2); 
                    }
                }
                // The accepted averages get the same recalculation as AControl.
                if (Sample.AControlAccept != null)
                {
                    for (int c = 0; c < Sample.AControlAccept.Count; c++)
                    {
                        if (Sample.AControlAccept[c].Inverse) Sample.AControlAccept[c].Distance = Math.Abs(Sample.AControlAccept[c].Cur1 - Sample.AControlAccept[c].Cur2) * 2.99792458E+08 / (2f * Sample.KuMain * 1.0E9f);
                        else Sample.AControlAccept[c].Distance = Sample.CableLen - Math.Abs(Sample.AControlAccept[c].Cur1 - Sample.AControlAccept[c].Cur2) * 2.99792458E+08 / (2f * Sample.KuMain * 1.0E9f);
                        if (Sample.AControlAccept[c].Inverse == false && Sample.AControlAccept[c].Distance < 0) Sample.AControlAccept[c].Distance = (Sample.CableLen);
                        if (Sample.AControlAccept[c].Inverse == true && Sample.AControlAccept[c].Distance > Sample.CableLen) Sample.AControlAccept[c].Distance = 0;
                        double l11, l2, l3;
                        l11 = Sample.CableLen;
                        l2 = Sample.CableLen - Math.Abs(Sample.AControlAccept[c].Cur1 - Sample.AControlAccept[c].Cur2) * 2.99792458E+08 / (2f * Sample.KuMain * 1.0E9f);
                        if (l2 < 0)
                            l2 = Sample.CableLen;
                        l3 = Math.Abs(Sample.AControlAccept[c].Cur1 - Sample.AControlAccept[c].Cur3);
                        double v1 = 2.99792458E+08f / (Sample.KuMain * 1.0E9f);
                        if (l3 < ((l11 - l2) * 2.0 / v1))
                            Sample.AControlAccept[c].Distance2 = l2 + (l3 * v1 / 2.0);
                        else
                            Sample.AControlAccept[c].Distance2 = l11 - (l3 * v1 / 2.0);
                        if (Sample.AControlAccept[c].Inverse) Sample.AControlAccept[c].Distance2 = (l11 - Sample.AControlAccept[c].Distance2); 
                    }
                }
            }
            // The reload then rebuilds averages, counters, report data and graphs from the new
            // values, and resets the current position.
            GlobalReloadSample();
        }
 
        /// <summary>
        /// Runs only when the user confirms a file in the dialog opened by either save menu. It
        /// writes Sample to that file and adopts it as sampleFileName, so later plain saves skip
        /// the dialog. Unlike the direct save, it always stores the folder in PS.CurrentSavePath
        /// and calls PS.Save.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            object obj;
            FileHandler FH = new FileHandler();
            obj = Sample;
            FH.SaveFile(ref obj, saveFileDialog1.FileName);
            sampleFileName = saveFileDialog1.FileName;
            Saved = true;
            if (Sample.Report != null)
            {
                if (Sample.Report.Header.Number != "")
                {
                    int num = Convert.ToInt32(Sample.Report.Header.Number);
                    PS.NumberReport = (num + 1).ToString();
                }
            }
            PS.CurrentSavePath = Path.GetDirectoryName(saveFileDialog1.FileName);
            PS.Save();
        }

        /// <summary>
        /// Always opens the dialog. Without a current file it starts in PS.CurrentSavePath with the
        /// default name; otherwise InitialDirectory is set to sampleFileName.
        /// </summary>
        private void сохранитьКакToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sampleFileName == "")
            {
                saveFileDialog1.InitialDirectory = PS.CurrentSavePath;
                saveFileDialog1.FileName = Properties.Resources.strCPDASample;
            }
            else
            {
                saveFileDialog1.InitialDirectory = sampleFileName;
            }
            saveFileDialog1.Title = Properties.Resources.strSavingSample;
            saveFileDialog1.Filter = Properties.Resources.strCPDASample + "  (*.pdp)|*.pdp";
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// A right-click opens the context menu at a point summed from the form, list view and tab
        /// control positions, the click offset and the menu's height.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(new Point(Location.X + this.listView1.Location.X + e.X,
                Location.Y + contextMenuStrip1.Height + this.listView1.Location.Y + this.tabControl1.Location.Y + e.Y ));
            }
        }

        private void GlobalReloadSample()
        {

            /*Штрукция перезагружения данных после редактирования выборки
            Перезагбука усреднений и основных данных*/
            //Установка переменных
            Sample.cFile = 0;
            // The position returns to the first pulse of the first file, so that it stays within
            // the array after entries have been removed.
            Sample.cPD = 0;
            //пересчет инфо.
            PrepareForCompare();
            int a1;
            if (Sample.AControl != null)
            {
                // Averages are recomputed first and only then checked for empty Items.
                for (a1 = 0; a1 < Sample.AControl.Count; a1++) Sample.AControl[a1].recalcData(Sample, PS);
                // The index advances only when an entry is kept, because RemoveRange shifts later
                // entries down; e.g. item counts 3, 0, 0, 2 end as 3, 2.
                a1 = 0;
                while (a1 < Sample.AControl.Count) if (Sample.AControl[a1].Items.Count == 0) Sample.AControl.RemoveRange(a1, 1); else a1++; //мусор убираем
                CreateAverageTable(true); //обновление таблицы
            }
            if (Sample.AControlAccept != null)
            {
                for (a1 = 0; a1 < Sample.AControlAccept.Count; a1++) Sample.AControlAccept[a1].recalcData(Sample, PS);
                // The same recompute-then-remove pass is applied to the accepted averages.
                a1 = 0;
                while (a1 < Sample.AControlAccept.Count) if (Sample.AControlAccept[a1].Items.Count == 0) Sample.AControlAccept.RemoveRange(a1, 1); else a1++; //мусор убираем
                CreateAverageTableAccept(true); //обновление таблицы
            }          
            refreshSampleInfo(); //обновление инфо выборки
            // Counters are refreshed before ShowCounters, and report data before ShowMainData, so
            // each display reads the new values.
            Sample.RefreshCounters(); //обновление полей первичной информации
            ShowCounters();
            Sample.Report.calcMainData(Sample);
            ShowMainData();
            RecalcAndDrawPDGraphs(true); //обновление графиков
            RefreshDefectTables();
            //Доступность форм сообщений
            EnableDisableButtons();
            EnableDisableButtons1();
        }

        /// <summary>
        /// Copies the selected list indices before anything changes and asks Yes/No/Cancel. Only on
        /// Yes does it remove those entries through ItemRemove and reload the whole sample; No and
        /// Cancel leave everything as it was.
        /// </summary>
        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            int[] si = new int[listView1.SelectedIndices.Count];
            for (int a = 0; a < listView1.SelectedIndices.Count; a++)
            {
                si[a] = listView1.SelectedIndices[a];
            }
            if (listView1.SelectedIndices.Count != 0)
            {
                string strQ = "";
               string strC = "";
               strQ = Properties.Resources.strDoYouRealyWantDeleteFiles;
               strC = Properties.Resources.strDeletingFilesFromSample;
               dr = MessageBox.Show(strQ, strC, MessageBoxButtons.YesNoCancel);
               if (dr == DialogResult.Yes)
               {
                   Sample.ItemRemove(si);
                   GlobalReloadSample();
               }
            }
        }
    }
}

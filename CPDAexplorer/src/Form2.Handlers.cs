using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CPDAInterface;
using CPDAexplorer.Properties;
using static CPDAInterface.cpdaControls;

namespace CPDAexplorer
{
    /// <summary>
    /// Remote control window: the handlers InitializeComponent wires.
    /// </summary>
    public partial class Form2 : System.Windows.Forms.Form
    {
        #region window and toolbar

        private void Form2_Load(object sender, EventArgs e)
        {
            firstconnection = true;
            CheckRemoveCalibrator = false;
            // T is the computed quantity unless L or Ku already is.
            if (!radioButton3.Checked && !radioButton4.Checked) radioButton5.Checked = true;
            SelectIndex(comboBoxPoverka, 0);
            tChart2.Text = Resources.strCharge;
            tChart4.Text = Resources.strRefPDChannel;
            cyclework = false;
            ShowInfo();
            showDParams();
            EnableCalibrationControls(true); EnableMeasurementControls(DataProcess.LinkConnect); EnableFastRegControls(true);
            lSourceOff();
            // Replays the click for the checked type so the enabled boxes and the start button's
            // Tag match it.
            rbPD_Click(rbPD.Checked ? rbPD : rbTg.Checked ? rbTg : rBVLF.Checked ? rBVLF : rbTest, null);
            trackBar2.Value = regLevel;
            textBox20.Text = F(cpdaControls.AD.DACvoltage);
            textBox21.Text = "0.1";
            saveFileDialogDataCalib.Filter = openFileDialogDataCalib.Filter = Resources.strCalibData + " (*.cdm)|*.cdm";
            saveFileDialogDataCalib.DefaultExt = "cdm";
            saveFileDialogMeasureProgram.Filter = openFileDialogMeasureProgram.Filter = Resources.strMeasureProgram + " (*.prg)|*.prg";
            saveFileDialogMeasureProgram.DefaultExt = "prg";
            cpdaControls.flagSTOP = false;
            workerStop = false;
            // Both stop flags are cleared just above; if they were still true from an earlier
            // close, the new loop would end at once.
            worker = new Thread(WorkerLoop);
            worker.IsBackground = true;
            worker.Start();
            // Already linked (the window was opened before): no reconnect will read the setup, so read it now.
            if (DataProcess.LinkConnect) job = GetSetup;
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The stop flags are set first so that a running measurement, programme or
            // registration can see them during the wait below.
            cpdaControls.flagSTOP = true;
            progStop = true;
            regMode = false;
            cyclework = false;
            // hvCalibMode is cleared before the exit job is queued, so the exit is sent only once.
            if (hvCalibMode) { hvCalibMode = false; job = () => { cpdaControls.ExitFromHVC(); }; }
            // Wait up to 3 s, polling every 50 ms, for the queued or running job to finish. The
            // HV-calibration exit queued above must run before the worker is told to stop, and the
            // bound keeps closing from hanging if the device never answers.
            DateTime end = DateTime.Now.AddSeconds(3);
            while ((job != null || jobRunning) && DateTime.Now < end) Thread.Sleep(50);
            // This comes only after that wait, because setting workerStop earlier would end the
            // loop with the exit job still queued. Join is capped at 2 s, since the thread is a
            // background one.
            workerStop = true;
            if (worker != null) worker.Join(2000);
            timershow.Enabled = false;
            if (Fload != null) { Fload.Close(); Fload = null; }
            cpdaControls.startpercent = false;
        }

        private void Form2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape stops what runs, as the stop button does.
            if (e.KeyChar == (char)Keys.Escape)
            {
                button8_Click(sender, e);
                e.Handled = true;
            }
        }

        // Read the setup from the device.
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (StartJob(GetSetup))
            {
                toolStripStatusLabel2.ForeColor = Color.Black;
                toolStripStatusLabel2.Text = Resources.strReadDataFromDevice;
            }
        }

        // Write the edited setup, cable info and Esetup to the device, then read them back.
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // All three are read first, so an invalid field aborts before anything is sent.
            if (!CollectCable() || !CollectDP() || !CollectEsetup()) return;
            if (StartJob(() =>
            {
                // The read-back runs only if both writes succeed.
                if (cpdaControls.SaveSettings() && cpdaControls.SetESetup())
                    GetSetup();
            }))
            {
                toolStripStatusLabel2.ForeColor = Color.Black;
                toolStripStatusLabel2.Text = Resources.strLoadDataInDevice;
            }
        }

        // Firmware update.
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.strYouRealyWant + "?", toolStripButton3.ToolTipText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            if (StartJob(() =>
            {
                // This runs on the worker rather than the UI thread, so the label is set through
                // BeginInvoke.
                if (cpdaControls.UpdateFW()) BeginInvoke((Action)(() => { toolStripStatusLabel2.ForeColor = Color.Blue; toolStripStatusLabel2.Text = Resources.strNeedRebootDevice; }));
            })) { }
        }

        // Power off.
        private void toolStripSplitButton1_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.strYouRealyWant + "?", Resources.strOFF, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            StartJob(() =>
            {
                // The link is marked down only if the device confirms the power off.
                if (cpdaControls.PowerOff()) DataProcess.LinkConnect = false;
            });
        }

        #endregion

        #region reading the edits

        private bool ReadNumber(TextBox t, double min, double max, out double v)
        {
            // The NaN default makes an empty or unparsable box fail like an out-of-range value.
            v = ParseD(t.Text, double.NaN);
            if (double.IsNaN(v) || v < min || v > max)
            {
                MessageBox.Show(Resources.strInvalidValue + ": " + t.Text, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Length, Ku, filter into CPDAcabInfo (the joints are kept there as they are edited).
        /// </summary>
        private bool CollectCable()
        {
            double len, ku, f1, f2;
            // Length must be 1..1000000 and Ku 1..10.
            if (!ReadNumber(textBoxLen, 1, 1000000, out len) || !ReadNumber(textBoxKu, 1, 10, out ku)) return false;
            if (!ReadNumber(textBoxF1, 0, 1e9, out f1) || !ReadNumber(textBoxF2, 0, 1e9, out f2)) return false;
            // Filter types 1 and 2 use both frequencies and need F1 below F2.
            if ((cbTYPE_FILTER.SelectedIndex == 1 || cbTYPE_FILTER.SelectedIndex == 2) && f1 >= f2)
            {
                MessageBox.Show(Resources.strInvalidFilterValue, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            cpdaControls.CPDAcabInfo.CLen = (int)Math.Round(len);
            cpdaControls.CPDAcabInfo.KuMain = (float)ku;
            // With no filter selected, TYPE_FILTER keeps its previous value.
            if (cbTYPE_FILTER.SelectedIndex >= 0) cpdaControls.CPDAcabInfo.TYPE_FILTER = (byte)cbTYPE_FILTER.SelectedIndex;
            cpdaControls.CPDAcabInfo.FREQ1 = (float)f1;
            cpdaControls.CPDAcabInfo.FREQ2 = (float)f2;
            StoreJoints();
            return true;
        }

        /// <summary>
        /// Voltage, registration time, PD level, frequency, calibrator charge and frequency into CPDAsetup.
        /// </summary>
        private bool CollectDP()
        {
            double hv, treg, pcl, fr, q, fq;
            // The voltage box holds either KofA or a voltage. As a voltage it is capped at 200 and
            // stored times 1000 in HVol, so 12.5 becomes 12500.
            if (!ReadNumber(textBoxVoltage, 0, VoltageIsKof() ? 1e9 : 200, out hv) || !ReadNumber(textBoxTreg, 0, 100000, out treg)) return false;
            if (!ReadNumber(textBoxPDlevel, 0, 1e9, out pcl) || !ReadNumber(textBoxFrequency, 0, 1000, out fr)) return false;
            if (!ReadNumber(textBoxQ, 0, 1e9, out q) || !ReadNumber(textBoxF, 0, 1e9, out fq)) return false;
            if (VoltageIsKof()) cpdaControls.CPDAsetup.DP.KofA = (float)hv;
            else cpdaControls.CPDAsetup.DP.HVol = (int)Math.Round(hv * 1000);
            cpdaControls.CPDAsetup.DP.timeReg = (int)Math.Round(treg);
            cpdaControls.CPDAsetup.DP.pCl = (int)Math.Round(pcl);
            cpdaControls.CPDAsetup.DP.Frequency = (float)fr;
            cpdaControls.CPDAsetup.CalibFreq = (int)Math.Round(fq);
            return true;
        }

        /// <summary>
        /// The Esetup editor (textBox1-18, textBoxI, checkBox3/4) into CPDAESetup.
        /// </summary>
        private bool CollectEsetup()
        {
            double[] v = new double[19];
            // The order of this array sets each v index used below. textBoxI sits at index 9,
            // between textBox9 and textBox10, and feeds kofI.
            TextBox[] t = { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBoxI, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17, textBox18 };
            // Fields 2 and 3 are stored as sbyte (DeltaV, DeltaPD), so they are held to -128..127.
            // Fields 0 and 1 may not be negative. Fields 17 and 18 are stored as bytes and are
            // capped at 255.
            for (int i = 0; i < t.Length; i++)
                if (!ReadNumber(t[i], i == 2 || i == 3 ? -128 : i < 2 ? 0 : -1e12, i == 2 || i == 3 ? 127 : i >= 17 ? 255 : 1e12, out v[i])) return false;
            Esetup es = cpdaControls.CPDAESetup;
            es.numDevice = (int)v[0]; es.kofPDPoverka = (float)v[1]; es.DeltaV = (sbyte)v[2]; es.DeltaPD = (sbyte)v[3];
            es.koef_k = (float)v[4]; es.koef_b = (float)v[5]; es.kofPD = (float)v[6]; es.kofU = (float)v[7]; es.C3 = (float)v[8];
            es.kofI = (float)v[9]; es.C = (float)v[10]; es.L = (float)v[11]; es.R = (float)v[12]; es.C2 = (float)v[13];
            es.L2 = (float)v[14]; es.R2 = (float)v[15]; es.cp = (int)v[16]; es.NoiseLevel = (byte)v[17]; es.deviceType = (byte)v[18];
            es.EnableRadio = (byte)(checkBox3.Checked ? 1 : 0);
            es.ADCTest = (sbyte)(checkBox4.Checked ? 1 : 0);
            cpdaControls.CPDAESetup = es;
            return true;
        }

        // Digits, a separator and a minus where the field takes them; Enter leaves the field.
        private static void NumberKey(KeyPressEventArgs e, bool frac, bool sign)
        {
            char c = e.KeyChar;
            // Backspace passes as an editing key.
            if (char.IsDigit(c) || c == (char)Keys.Back) return;
            // Both '.' and ',' are let through as the decimal separator.
            if (frac && (c == '.' || c == ',')) return;
            if (sign && c == '-') return;
            // Enter moves focus on as Tab would, and is then swallowed along with every other
            // rejected key.
            if (c == (char)Keys.Enter) { SendKeys.Send("{TAB}"); }
            e.Handled = true;
        }

        // textBox1 (Tag "0": unsigned) and textBox3 (Tag "1": signed).
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A Tag of "1" also allows a minus sign.
            NumberKey(e, false, "1".Equals(((Control)sender).Tag));
        }

        private void textBox5_KeyPress(object sender, KeyPressEventArgs e) { NumberKey(e, true, true); }

        private void textBox6_KeyPress(object sender, KeyPressEventArgs e) { NumberKey(e, true, true); }

        #endregion

        #region calibration tab

        // Run the calibration.
        private void button2_Click(object sender, EventArgs e)
        {
            if (StartJob(RunCalibrationJob))
            {
                EnableCalibrationControls(false);
                toolStripStatusLabel2.ForeColor = Color.Black;
                toolStripStatusLabel2.Text = Resources.strRunCalibration;
            }
        }

        // Save the calibration to a .cdm file.
        private void button3_Click(object sender, EventArgs e)
        {
            if (CalibHeader.cDataLen <= 0)
            {
                MessageBox.Show(Resources.strNoDataToSave, Resources.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            saveFileDialogDataCalib.InitialDirectory = PS.CurrentSavePath;
            saveFileDialogDataCalib.FileName = cpdaControls.GetFileName(2, CalibHeader);
            saveFileDialogDataCalib.ShowDialog();
        }

        // Load a calibration from a .cdm file.
        private void button1_Click(object sender, EventArgs e)
        {
            openFileDialogDataCalib.InitialDirectory = PS.CurrentSavePath;
            openFileDialogDataCalib.ShowDialog();
        }

        private void saveFileDialogDataCalib_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cpdaControls.MeasToFile(saveFileDialogDataCalib.FileName, CalibHeader, true);
            toolStripStatusLabel2.ForeColor = Color.Green;
            toolStripStatusLabel2.Text = Resources.strDataSaved;
        }

        private void openFileDialogDataCalib_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FileHeader h;
            int[] data;
            // Only calibration files are taken: typeFile 2, as button3 names them, with at least
            // cDataLen samples. e.Cancel keeps the dialog open for another choice.
            if (!ReadMeasFile(openFileDialogDataCalib.FileName, out h, out data) || h.typeFile != 2 || h.cDataLen <= 0 || data.Length < h.cDataLen)
            {
                MessageBox.Show(Resources.strInvalidCalibData, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            CalibHeader = h;
            // A file longer than DataCalib is cut to the array's length.
            Array.Copy(data, cpdaControls.DataCalib, Math.Min(h.cDataLen, cpdaControls.DataCalib.Length));
            cpdaControls.CPDAsetup.DP.sensitivity = h.Dparams.sensitivity;
            cpdaControls.CPDAsetup.DP.kofPD = h.Dparams.kofPD;
            cpdaControls.CPDAsetup.DP.kofPDtoV = h.Dparams.kofPDtoV;
            cpdaControls.CPDAsetup.cValue = h.FreqLF;
            DrawCalib();
            // Both cursors go back to 0, which AfterDraw treats as unset.
            cT1 = 0; cT2 = 0;
            calcParam();
            ShowInfo();
            toolStripStatusLabel2.ForeColor = Color.Green;
            toolStripStatusLabel2.Text = Resources.strLoadData___;
        }

        /// <summary>
        /// Reads a measurement file as MeasToFile writes it: the Hdr, then Int32 samples.
        /// </summary>
        internal static bool ReadMeasFile(string path, out FileHeader h, out int[] data)
        {
            h = new FileHeader();
            data = new int[0];
            byte[] b;
            try { b = System.IO.File.ReadAllBytes(path); }
            catch (Exception) { return false; }
            int size = Marshal.SizeOf(typeof(Hdr));
            // A file shorter than one header cannot be read as a measurement file.
            if (b.Length < size) return false;
            // The array is pinned so the address handed to PtrToStructure stays valid while the
            // header is copied out; Free runs even if the copy throws.
            GCHandle g = GCHandle.Alloc(b, GCHandleType.Pinned);
            try { h = ((Hdr)Marshal.PtrToStructure(g.AddrOfPinnedObject(), typeof(Hdr))).Meas; }
            finally { g.Free(); }
            // Everything after the header is read as whole Int32 samples, and a tail of 1 to 3
            // bytes is dropped. For example, a header plus 10 bytes gives 2 samples. A file
            // holding only a header yields an empty array and still returns true.
            data = new int[(b.Length - size) / 4];
            Buffer.BlockCopy(b, size, data, 0, data.Length * 4);
            return true;
        }

        /// <summary>
        /// The calibration trace (CalibHeader, DataCalib) in tChart1, volts over ns.
        /// </summary>
        private void DrawCalib()
        {
            tChart1.Series.Clear();
            tChart1.Aspect.View3D = false;
            tChart1.Text = Resources.strREF_CALIB;
            tChart1.Axes.Left.Title.Text = Resources.Ed_izm_V;
            tChart1.Axes.Bottom.Title.Text = Resources.Ed_izm_ns;
            tChart1.Axes.Left.Title.Visible = true;
            Steema.TeeChart.Styles.Line ser = new Steema.TeeChart.Styles.Line();
            ser.Color = Color.Blue;
            tChart1.Series.Add(ser);
            // The loop is bounded by both the header's sample count and the length of DataCalib.
            for (int i = 0; i < CalibHeader.cDataLen - 1 && i < cpdaControls.DataCalib.Length; i++)
                ser.Add(CalibHeader.RegPDFreq > 0 ? i * 1E9 / CalibHeader.RegPDFreq : i, cpdaControls.tv(cpdaControls.DataCalib[i], "FAST_ADC", CalibHeader));
            tChart1.Refresh();
        }

        // The next calibration checks that the calibrator has been taken off.
        private void checkBox1_Click(object sender, EventArgs e)
        {
            CheckRemoveCalibrator = checkBox1.Checked;
            if (CheckRemoveCalibrator)
                MessageBox.Show(Resources.strNeedRemoveCalibrator, Resources.strAttention, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // The radio checked marks the quantity computed from the other two: L, Ku or the time T.
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            textBoxLen.ReadOnly = radioButton3.Checked;
            textBoxKu.ReadOnly = radioButton4.Checked;
            textBoxTime.ReadOnly = radioButton5.Checked;
            // This event fires for the radio being unchecked as well as the one being checked;
            // acting only on the checked one recomputes once per change.
            if (((RadioButton)sender).Checked) { RecalcCable(); calcParam(); }
        }

        /// <summary>
        /// T = 2 L Ku / c (ns): the checked quantity from the other two, then into CPDAcabInfo.
        /// </summary>
        private void RecalcCable()
        {
            if (localChange) return;
            // The constant is scaled by 1e-9 so that T comes out in ns. Example: with c = 0.3 per
            // ns, L = 600 and Ku = 2, T = 2 * 600 * 2 / 0.3 = 8000 ns.
            double c = cpdaControls.US_LightSpeedMPerS * 1e-9;
            double len = ParseD(textBoxLen.Text, 0), ku = ParseD(textBoxKu.Text, 0), t = ParseD(textBoxTime.Text, 0);
            // Solving for L or Ku needs a positive divisor; if Ku (or L) is not positive, the
            // branch falls through and T is computed instead.
            if (radioButton3.Checked && ku > 0) len = t * c / (2 * ku);
            else if (radioButton4.Checked && len > 0) ku = t * c / (2 * len);
            else t = 2 * len * ku / c;
            // localChange is held while the boxes are rewritten, so handlers that check it, this
            // method included, do nothing meanwhile.
            localChange = true;
            textBoxLen.Text = Math.Round(len).ToString();
            textBoxKu.Text = F(Math.Round(ku, 4));
            textBoxTime.Text = t.ToString("0.0");
            localChange = false;
            // Non-positive results are not stored, so CPDAcabInfo keeps its last valid length and
            // Ku.
            if (len > 0) cpdaControls.CPDAcabInfo.CLen = (int)Math.Round(len);
            if (ku > 0) cpdaControls.CPDAcabInfo.KuMain = (float)ku;
        }

        private void textBoxLen_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberKey(e, true, false);
        }

        private void textBoxLen_Leave(object sender, EventArgs e)
        {
            RecalcCable();
            calcParam();
        }

        private void textBoxJoints_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) { buttonAddJoint_Click(sender, e); e.Handled = true; return; }
            NumberKey(e, false, false);
        }

        /// <summary>
        /// Reads the joint distance typed in textBoxJoints: within the cable and not there yet.
        /// </summary>
        private bool ReadJoint(out int d)
        {
            // The default of -1 makes an empty or unparsable box fail the range check.
            d = (int)Math.Round(ParseD(textBoxJoints.Text, -1));
            int len = (int)Math.Round(ParseD(textBoxLen.Text, 0));
            // A joint must lie strictly inside the cable: 0 < d < length.
            if (d <= 0 || d >= len)
            {
                MessageBox.Show(Resources.strValueMustBeLessLen, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A distance already in the list is refused without a message.
            foreach (ListViewItem it in listViewJoints.Items)
                if (it.SubItems[1].Text == d.ToString()) return false;
            return true;
        }

        private void buttonAddJoint_Click(object sender, EventArgs e)
        {
            int d;
            // Nine joints at most, matching the ten segment slots that StoreJoints fills.
            if (listViewJoints.Items.Count >= 9 || !ReadJoint(out d)) return;
            listViewJoints.Items.Add(new ListViewItem(new string[] { "", d.ToString() }));
            StoreJoints();
        }

        private void buttonEditJoint_Click(object sender, EventArgs e)
        {
            int d;
            if (listViewJoints.SelectedItems.Count == 0 || !ReadJoint(out d)) return;
            listViewJoints.SelectedItems[0].SubItems[1].Text = d.ToString();
            StoreJoints();
        }

        private void buttonDeleteJoint_Click(object sender, EventArgs e)
        {
            if (listViewJoints.SelectedItems.Count == 0) return;
            if (MessageBox.Show(Resources.strAreYouSureToDeleteSegment + "?", Resources.strConfirmDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            listViewJoints.Items.Remove(listViewJoints.SelectedItems[0]);
            StoreJoints();
        }

        /// <summary>
        /// The joints (distances from the start) as segments: nSeg, SLen, CT in CPDAcabInfo; the
        /// last segment runs to the cable's end. The list is renumbered in distance order.
        /// </summary>
        private void StoreJoints()
        {
            System.Collections.Generic.List<int> d = new System.Collections.Generic.List<int>();
            // Listed distances are truncated to whole numbers.
            foreach (ListViewItem it in listViewJoints.Items) d.Add((int)ParseD(it.SubItems[1].Text, 0));
            // The distances are sorted so segments come out in cable order and the list numbers
            // 1..n follow distance.
            d.Sort();
            listViewJoints.Items.Clear();
            for (int i = 0; i < d.Count; i++) listViewJoints.Items.Add(new ListViewItem(new string[] { (i + 1).ToString(), d[i].ToString() }));
            CableInfo ci = cpdaControls.CPDAcabInfo;
            if (ci.SLen == null) ci.SLen = new int[10];
            if (ci.CT == null) ci.CT = new CableType[10];
            // If the length box cannot be parsed, the stored CLen is used.
            int len = (int)Math.Round(ParseD(textBoxLen.Text, ci.CLen));
            int prev = 0;
            // There are ten slots because at most nine joints are allowed (buttonAddJoint stops at
            // 9), and nine joints make ten segments.
            for (int i = 0; i < 10; i++)
            {
                if (ci.CT[i].ID == null) ci.CT[i].ID = new byte[50];
                if (i <= d.Count)
                {
                    // Segment i runs from the previous joint to joint i, and the segment after the
                    // last joint ends at the cable length. Example: length 1000 with joints at 300
                    // and 700 gives SLen 300, 400, 300 and nSeg 3; slots 3..9 get 0.
                    int end = i < d.Count ? d[i] : len;
                    ci.SLen[i] = end - prev;
                    prev = end;
                    // A segment without its own Ku takes the main Ku.
                    if (ci.CT[i].Ku <= 0) ci.CT[i].Ku = ci.KuMain;
                }
                else ci.SLen[i] = 0;
            }
            ci.nSeg = d.Count + 1;
            cpdaControls.CPDAcabInfo = ci;
        }

        // Shared by the four gain combos: DimSett.gain, the others follow.
        private void comboBoxGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (localChange) return;
            int i = ((ComboBox)sender).SelectedIndex;
            if (i < 0) return;
            // Index i selects gain 2^i, so index 0 gives 1 and index 3 gives 8. All four combos
            // write this one value.
            cpdaControls.CPDAsetup.DP.gain = (byte)(1 << i);
            showDParams();
        }

        // Calibration state at a glance: the sensitivity box turns red while the device is not calibrated.
        private void tableLayoutPanel21_Paint(object sender, PaintEventArgs e)
        {
            // The box is white once the device reports calibration or a calibration trace is
            // loaded, and coral otherwise.
            Color c = cpdaControls.CPDAcabInfo.calibOK != 0 || CalibHeader.cDataLen > 0 ? Color.White : Color.Coral;
            // The colour is assigned only when it changes, because this runs on every paint of the
            // panel.
            if (textBoxSens.BackColor != c) textBoxSens.BackColor = c;
        }

        // Cursor T1 / T2: the next click on the trace places it.
        private void button32_Click(object sender, EventArgs e) { cursorMode = 1; tChart1.Cursor = Cursors.Cross; }

        private void button33_Click(object sender, EventArgs e) { cursorMode = 2; tChart1.Cursor = Cursors.Cross; }

        private void tChart1_MouseDown(object sender, MouseEventArgs e)
        {
            if (tChart1.Series.Count == 0 || tChart1.Series[0].Count == 0) return;
            double x = tChart1.Series[0].XScreenToValue(e.X);
            // A right click with no mode set places T2, as does button33's mode; every other click
            // places T1.
            if (cursorMode == 2 || (cursorMode == 0 && e.Button == MouseButtons.Right)) cT2 = x;
            else cT1 = x;
            calcParam();
        }

        private void tChart1_MouseUp(object sender, MouseEventArgs e)
        {
            // A cursor mode lasts for one click only.
            cursorMode = 0;
            tChart1.Cursor = Cursors.Default;
        }

        private void tChart1_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            if (tChart1.Series.Count == 0 || tChart1.Series[0].Count == 0) return;
            Steema.TeeChart.Styles.Series s = tChart1.Series[0];
            double[] at = { cT1, cT2 };
            Color[] col = { Color.Red, Color.Green };
            for (int i = 0; i < 2; i++)
            {
                // A cursor at 0 or below counts as unset and is not drawn.
                if (at[i] <= 0) continue;
                // The line spans the left axis's full range at the cursor's x.
                Point v = new Point(s.CalcXPosValue(at[i]), s.CalcYPosValue(tChart1.Axes.Left.Minimum));
                Point v1 = new Point(s.CalcXPosValue(at[i]), s.CalcYPosValue(tChart1.Axes.Left.Maximum));
                using (Pen p = new Pen(col[i], 1.0f)) g.DrawLine(p, v, v1);
            }
        }

        #endregion

        #region service tab

        // Self-test.
        private void button4_Click_2(object sender, EventArgs e)
        {
            if (StartJob(RunSelfTest))
            {
                listBox2.Items.Clear();
                toolStripStatusLabel2.ForeColor = Color.Black;
                toolStripStatusLabel2.Text = Resources.strWaitDeviceAnswer___;
            }
        }

        private void listBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // An index outside the list, such as -1 on an empty list, gets only the background.
            if (e.Index < 0 || e.Index >= listBox2.Items.Count) return;
            string s = listBox2.Items[e.Index].ToString().TrimEnd();
            // Lines ending in OK are drawn green and lines containing ERROR red.
            Color c = s.EndsWith("OK") ? Color.Green : s.Contains("ERROR") ? Color.Red : e.ForeColor;
            using (Brush b = new SolidBrush(c)) e.Graphics.DrawString(s, e.Font, b, e.Bounds.Location);
            e.DrawFocusRectangle();
        }

        // Esetup: read from the device.
        private void button5_Click(object sender, EventArgs e)
        {
            // dataLoaded is shared with the worker, hence the lock.
            StartJob(() => { if (cpdaControls.GetCPDAEsetup()) lock (_lock) dataLoaded = true; });
        }

        // Esetup: write to the device (the worker reads it back).
        private void button6_Click(object sender, EventArgs e)
        {
            if (!CollectEsetup()) return;
            // This is not queued as a job; the worker picks up setESetup, writes the data and
            // reads it back.
            setESetup = true;
            toolStripStatusLabel2.ForeColor = Color.Black;
            toolStripStatusLabel2.Text = Resources.strLoadDataInDevice;
        }

        // HV source calibration: enter.
        private void buttonstart_Click(object sender, EventArgs e)
        {
            // The averages restart from zero on each entry, and hvCalibMode is set only if the
            // device accepts.
            if (StartJob(() => { if (cpdaControls.EnterHVcalib()) { avgIndex = 0; sumavgHV = 0; sumavgADC = 0; hvCalibMode = true; } }))
            {
                toolStripButton2.Enabled = false;
                toolStripButton3.Enabled = false;
            }
        }

        // HV source calibration: exit.
        private void buttonstop_Click(object sender, EventArgs e)
        {
            hvCalibMode = false;
            // endHVcalib is set whether or not the exit job could be queued, so the UI leaves HV
            // calibration either way.
            if (!StartJob(() => { cpdaControls.ExitFromHVC(); lock (_lock) endHVcalib = true; }))
                lock (_lock) endHVcalib = true;
        }

        // DAC: set the value of textBox20.
        private void button18_Click(object sender, EventArgs e)
        {
            double v;
            if (!ReadNumber(textBox20, -100, 100, out v)) return;
            // The worker applies the value when it sees setAparams.
            dacValue = v;
            setAparams = true;
        }

        // DAC: one step (textBox21) up.
        private void button19_Click(object sender, EventArgs e)
        {
            double v, st;
            if (!ReadNumber(textBox20, -100, 100, out v) || !ReadNumber(textBox21, -100, 100, out st)) return;
            // The box shows the new value so the next press steps from it.
            dacValue = v + st;
            textBox20.Text = F(dacValue);
            setAparams = true;
        }

        // Adds a row: DAC voltage and the averaged HV reading (the ADC voltage kept in its Tag).
        private void buttonadd_Click(object sender, EventArgs e)
        {
            // At most 75 rows, the size of the HVC dac and HVdata arrays.
            if (listView2.Items.Count >= 75) return;
            ListViewItem it = new ListViewItem(new string[] { (listView2.Items.Count + 1).ToString(), cpdaControls.AD.DACvoltage.ToString("0.0000"), avgHV.ToString() });
            // The averaged ADC voltage is kept in the Tag for the k, b fit.
            it.Tag = avgADC;
            listView2.Items.Add(it);
        }

        // Writes the table to the device; the worker reads it back and shows it.
        private void buttontable_Click(object sender, EventArgs e)
        {
            HVCinfo h = HVC;
            if (h.dac == null) h.dac = new float[75];
            if (h.HVdata == null) h.HVdata = new int[75];
            h.nS = listView2.Items.Count;
            // All 75 entries are written, and those beyond nS are zeroed.
            for (int i = 0; i < 75; i++)
            {
                h.dac[i] = i < h.nS ? (float)ParseD(listView2.Items[i].SubItems[1].Text, 0) : 0;
                h.HVdata[i] = i < h.nS ? (int)ParseD(listView2.Items[i].SubItems[2].Text, 0) : 0;
            }
            HVC = h;
            setHVCInfo = true;
        }

        // Reads the table from the device.
        private void button34_Click(object sender, EventArgs e)
        {
            StartJob(() => { if (cpdaControls.GetHVCdata(ref HVC)) BeginInvoke((Action)ShowHVC); });
        }

        /// <summary>
        /// The HV table (HVC) in listView2 and tChart3: output voltage over DAC voltage.
        /// </summary>
        private void ShowHVC()
        {
            // Rows added here keep their ADC voltage (Tag) for the k, b fit when the device gives the same row back.
            object[] tags = new object[listView2.Items.Count];
            for (int i = 0; i < tags.Length; i++) tags[i] = listView2.Items[i].Tag;
            listView2.Items.Clear();
            tChart3.Series.Clear();
            tChart3.Aspect.View3D = false;
            tChart3.Text = Resources.strGraphCalibHV;
            Steema.TeeChart.Styles.Line ser = new Steema.TeeChart.Styles.Line();
            ser.Color = Color.Blue;
            ser.Pointer.Visible = true;
            tChart3.Series.Add(ser);
            for (int i = 0; HVC.dac != null && i < HVC.nS && i < 75; i++)
            {
                ListViewItem it = listView2.Items.Add(new ListViewItem(new string[] { (i + 1).ToString(), HVC.dac[i].ToString("0.0000"), HVC.HVdata[i].ToString() }));
                // Tags are restored by row index; rows past the old count get none.
                if (i < tags.Length) it.Tag = tags[i];
                ser.Add(HVC.dac[i], HVC.HVdata[i]);
            }
            tChart3.Refresh();
        }

        // koef_k and koef_b of the HV source: least squares of the averaged output over the ADC voltage of the rows.
        private void buttoncalib_Click(object sender, EventArgs e)
        {
            int n = 0;
            double sx = 0, sy = 0, sxx = 0, sxy = 0;
            foreach (ListViewItem it in listView2.Items)
            {
                // Rows without an ADC voltage in their Tag are left out of the fit.
                if (!(it.Tag is double)) continue;
                double x = (double)it.Tag, y = ParseD(it.SubItems[2].Text, 0);
                n++; sx += x; sy += y; sxx += x * x; sxy += x * y;
            }
            // d is zero when all ADC voltages are equal, and the fit needs at least two rows.
            double d = n * sxx - sx * sx;
            if (n < 2 || d == 0)
            {
                MessageBox.Show(Resources.strNoCalculate, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // k = (n Σxy − Σx Σy) / d and b = (Σy − k Σx) / n. Example: rows (1, 10) and (2, 20)
            // give d = 2*5 − 9 = 1, k = (2*50 − 3*30) / 1 = 10 and b = (30 − 30) / 2 = 0.
            double k = (n * sxy - sx * sy) / d;
            textBox5.Text = F(k);
            textBox6.Text = F((sy - k * sx) / n);
        }

        #endregion

        #region single measurement

        private int MeasType()
        {
            // 0 is PD, 1 tan delta, 2 test, and anything else is 3 (VLF).
            return rbPD.Checked ? 0 : rbTg.Checked ? 1 : rbTest.Checked ? 2 : 3;
        }

        // Measurement type: PD, tan delta, voltage test, VLF (SNCH).
        private void rbPD_Click(object sender, EventArgs e)
        {
            typeMeas = MeasType();
            textBoxPDlevel.Enabled = typeMeas == 0;
            comboBoxGainOneRead.Enabled = typeMeas == 0;
            textBoxFrequency.Enabled = typeMeas != 0;
            button7_.Tag = typeMeas == 0 ? "PD" : typeMeas == 1 ? "TG" : typeMeas == 2 ? "TEST" : "VLF";
            // The period display is on by default for tan delta and the voltage test.
            checkBox2.Checked = typeMeas == 1 || typeMeas == 2;
        }

        // Show the output voltage's period while it runs.
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            ShowPeriod = checkBox2.Checked;
        }

        // Polarity of the registration.
        private void comboBoxDir_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (localChange || comboBoxDir.SelectedIndex < 0) return;
            cpdaControls.CPDAsetup.Inverse = (byte)comboBoxDir.SelectedIndex;
        }

        // Vertical scale of the charge chart: the full slider is automatic, less shows that share of the voltage.
        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            // At full slider, or when no voltage is set, the axis stays automatic.
            if (trackBar1.Value >= trackBar1.Maximum || cpdaControls.CPDAsetup.DP.HVol <= 0)
            {
                tChart2.Axes.Left.Automatic = true;
            }
            else
            {
                tChart2.Axes.Left.Automatic = false;
                tChart2.Axes.Left.Minimum = 0;
                // The axis runs from 0 to HVol * value / maximum; for example, maximum 10, value 3
                // and HVol 12000 give 0..3600. Math.Max(1, …) keeps a zero slider from collapsing
                // the axis to 0..0.
                tChart2.Axes.Left.Maximum = cpdaControls.CPDAsetup.DP.HVol * Math.Max(1, trackBar1.Value) / (double)trackBar1.Maximum;
            }
            tChart2.Refresh();
        }

        // Start: sends the settings, runs the measurement, downloads and saves it.
        private void button7__Click(object sender, EventArgs e)
        {
            // Invalid cable or setup fields also end a running cycle.
            if (!CollectCable() || !CollectDP()) { cyclework = false; return; }
            // The type is read now, so changing a radio during the run does not change the type
            // the result is recorded under.
            int t = MeasType();
            if (!StartJob(() =>
            {
                // A measurement that throws ends as one whose device answer failed (2).
                byte c = 2;
                // The finally block publishes the result under _lock even if MeasureOnce throws,
                // so the UI always learns that the job ended.
                try { c = MeasureOnce(PS, t, true); }
                finally { lock (_lock) { typeMeas = t; dimCode = c; infomeasureEnd = true; } }
            }))
            {
                cyclework = false;
                return;
            }
            // Cycle mode starts only once the job has been accepted; a refused start clears it
            // above.
            cyclework = checkBox5.Checked;
            EnableMeasurementControls(false);
            toolStripStatusLabel2.ForeColor = Color.Black;
            toolStripStatusLabel2.Text = Resources.strMeasStarted;
        }

        // Stop what runs: the measurement, the cycle, the programme.
        private void button8_Click(object sender, EventArgs e)
        {
            cyclework = false;
            checkBox5.Checked = false;
            progStop = true;
            cpdaControls.flagSTOP = true;
            // A running job sees flagSTOP and progStop. StopMeasure is queued only when the worker
            // is idle and the link is up, so it never replaces a queued job.
            if (!jobRunning && job == null && DataProcess.LinkConnect) job = () => { cpdaControls.StopMeasure(); };
            toolStripStatusLabel2.ForeColor = Color.Black;
            toolStripStatusLabel2.Text = Resources.strMeasCanceling___;
        }

        // Cycle mode: a finished measurement starts the next.
        private void checkBox5_Click(object sender, EventArgs e)
        {
            // Cycle mode takes effect only while a job runs; checking the box while idle leaves it
            // off.
            cyclework = checkBox5.Checked && jobRunning;
        }

        // Save the last measurement under another name.
        private void button9__Click(object sender, EventArgs e)
        {
            // Nothing has been measured yet when both exist and NLF are 0.
            if (PDHeader.exist == 0 && PDHeader.NLF == 0)
            {
                MessageBox.Show(Resources.strNoDataToSave, Resources.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            saveFileDialog1.InitialDirectory = PS.CurrentSavePath;
            saveFileDialog1.FileName = cpdaControls.GetFileName(PDHeader.typeFile, PDHeader);
            string ext = System.IO.Path.GetExtension(saveFileDialog1.FileName);
            // The filter keeps the extension that GetFileName chose for this measurement type.
            saveFileDialog1.Filter = "*" + ext + "|*" + ext;
            saveFileDialog1.DefaultExt = ext.TrimStart('.');
            saveFileDialog1.ShowDialog();
        }

        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cpdaControls.MeasToFile(saveFileDialog1.FileName, PDHeader, true);
            toolStripStatusLabel2.ForeColor = Color.Green;
            toolStripStatusLabel2.Text = Resources.strDataSaved;
        }

        // Filter type (none, band-pass, band-stop, high-pass, low-pass): which of F1 / F2 it uses.
        private void cbTYPE_FILTER_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = cbTYPE_FILTER.SelectedIndex;
            textBoxF1.Enabled = i == 1 || i == 2 || i == 3;
            textBoxF2.Enabled = i == 1 || i == 2 || i == 4;
            if (!localChange && i >= 0) cpdaControls.CPDAcabInfo.TYPE_FILTER = (byte)i;
        }

        // The folder measurements are saved to.
        private void button13_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = PS.CurrentSavePath;
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK) return;
            PS.CurrentSavePath = folderBrowserDialog1.SelectedPath;
            PS.Save();
            textBoxPath.Text = PS.CurrentSavePath;
            textBoxPath2.Text = PS.CurrentSavePath;
        }

        #endregion

        #region programme

        private void comboBoxSaveEmpty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (localChange || comboBoxSaveEmpty.SelectedIndex < 0) return;
            PS.SaveEmpty = comboBoxSaveEmpty.SelectedIndex;
            PS.Save();
        }

        private void textBoxUo_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberKey(e, false, false);
        }

        /// <summary>
        /// Uo (V, 1..200000) or the pause (s, 0..3600) from its box into Setup.Prog; a wrong value
        /// shows strEnterInvalidUo or strEnterInvalidPause.
        /// </summary>
        private bool CheckUoPause(TextBox t)
        {
            // The NaN default makes an empty or unparsable box fail.
            double v = ParseD(t.Text, double.NaN);
            if (t == textBoxUo)
            {
                if (double.IsNaN(v) || v < 1 || v > 200000)
                {
                    MessageBox.Show(Resources.strEnterInvalidUo, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                Programm p = cpdaControls.CPDAsetup.Prog;
                p.VUo = (int)v;
                // Steps given as multiples of Uo follow a new Uo through Hvol = Uo[i] * VUo, so
                // 1.5 with VUo 10000 gives 15000.
                for (int i = 0; p.Hvol != null && i < p.nSteps; i++)
                    if (p.typeUo[i] != 0) p.Hvol[i] = (int)Math.Round(p.Uo[i] * v);
                cpdaControls.CPDAsetup.Prog = p;
            }
            else
            {
                if (double.IsNaN(v) || v < 0 || v > 3600)
                {
                    MessageBox.Show(Resources.strEnterInvalidPause, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The pause is stored in whole seconds; any fraction is dropped.
                cpdaControls.CPDAsetup.Prog.interval = (int)v;
            }
            return true;
        }

        private void textBoxUo_Leave(object sender, EventArgs e)
        {
            if (localChange) return;
            if (CheckUoPause((TextBox)sender) && sender == textBoxUo) ShowProg();
        }

        private void EnsureProg()
        {
            Programm p = cpdaControls.CPDAsetup.Prog;
            // Any null array is allocated here, so the step code can index steps without null
            // checks.
            if (p.Hvol == null) p.Hvol = new int[50];
            if (p.Uo == null) p.Uo = new float[50];
            if (p.pCL == null) p.pCL = new int[50];
            if (p.n == null) p.n = new int[50];
            if (p.type == null) p.type = new byte[50];
            if (p.typeUo == null) p.typeUo = new byte[50];
            if (p.KOF == null) p.KOF = new short[21];
            if (p.Reserv2 == null) p.Reserv2 = new int[36];
            if (p.Reserv3 == null) p.Reserv3 = new int[49];
            cpdaControls.CPDAsetup.Prog = p;
        }

        /// <summary>
        /// Step i of Setup.Prog edited in a small dialog (voltage in V or as a multiple of Uo,
        /// count, PD level, type); a new step when i equals nSteps.
        /// </summary>
        private void EditStep(int i, string caption)
        {
            EnsureProg();
            Programm p = cpdaControls.CPDAsetup.Prog;
            // There are only 50 step slots.
            if (i >= 50) return;
            bool isNew = i >= p.nSteps;
            using (Form f = new Form())
            {
                f.Text = caption;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = false;
                f.AutoSize = true;
                f.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                TableLayoutPanel t = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
                // A new step starts at Uo, or at the setup's voltage when Uo is not set.
                TextBox tU = new TextBox { Text = isNew ? (p.VUo > 0 ? p.VUo : cpdaControls.CPDAsetup.DP.HVol).ToString() : p.typeUo[i] != 0 ? F(p.Uo[i]) : p.Hvol[i].ToString(), Width = 120 };
                CheckBox cUo = new CheckBox { Text = "x Uo", Checked = !isNew && p.typeUo[i] != 0, AutoSize = true };
                TextBox tN = new TextBox { Text = isNew ? "1" : p.n[i].ToString(), Width = 120 };
                TextBox tP = new TextBox { Text = isNew ? cpdaControls.CPDAsetup.DP.pCl.ToString() : p.pCL[i].ToString(), Width = 120 };
                ComboBox cT = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
                cT.Items.AddRange(new object[] { rbPD.Text, rbTg.Text });
                // A stored type above 1 is shown as the second entry.
                cT.SelectedIndex = isNew ? 0 : Math.Min(1, (int)p.type[i]);
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = Resources.strCancel, DialogResult = DialogResult.Cancel };
                t.Controls.Add(new Label { Text = columnHeader4.Text, AutoSize = true }, 0, 0); t.Controls.Add(tU, 1, 0);
                t.Controls.Add(cUo, 1, 1);
                t.Controls.Add(new Label { Text = columnHeader6.Text, AutoSize = true }, 0, 2); t.Controls.Add(tN, 1, 2);
                t.Controls.Add(new Label { Text = Resources.strPDLevel_pCl, AutoSize = true }, 0, 3); t.Controls.Add(tP, 1, 3);
                t.Controls.Add(new Label { Text = columnHeader7.Text, AutoSize = true }, 0, 4); t.Controls.Add(cT, 1, 4);
                t.Controls.Add(ok, 0, 5); t.Controls.Add(cancel, 1, 5);
                f.Controls.Add(t);
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                // The dialog reopens after invalid input until the values pass or it is cancelled;
                // cancelling leaves the programme untouched.
                while (f.ShowDialog(this) == DialogResult.OK)
                {
                    double u = ParseD(tU.Text, double.NaN), n = ParseD(tN.Text, double.NaN), q = ParseD(tP.Text, double.NaN);
                    // With x Uo checked, the box holds a multiple and hv = u * VUo. If VUo is not
                    // set, hv is 0 and the Uo message is shown.
                    double hv = cUo.Checked ? u * p.VUo : u;
                    if (double.IsNaN(u) || u <= 0 || hv < 1 || hv > 200000)
                    {
                        MessageBox.Show(cUo.Checked && p.VUo <= 0 ? Resources.strEnterInvalidUo : Resources.strInvalidValue, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    if (double.IsNaN(n) || n < 1 || n > 1000 || double.IsNaN(q) || q < 0)
                    {
                        MessageBox.Show(Resources.strInvalidValue, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    p.Hvol[i] = (int)Math.Round(hv);
                    p.Uo[i] = cUo.Checked ? (float)u : 0;
                    p.typeUo[i] = (byte)(cUo.Checked ? 1 : 0);
                    p.n[i] = (int)n;
                    p.pCL[i] = (int)q;
                    p.type[i] = (byte)cT.SelectedIndex;
                    // Only a new step grows nSteps, since i equals the old nSteps.
                    if (isNew) p.nSteps = i + 1;
                    cpdaControls.CPDAsetup.Prog = p;
                    ShowProg();
                    break;
                }
            }
        }

        // Add a step.
        private void button10_Click(object sender, EventArgs e)
        {
            EnsureProg();
            if (cpdaControls.CPDAsetup.Prog.nSteps >= 50) return;
            EditStep(cpdaControls.CPDAsetup.Prog.nSteps, Resources.strAddTaskToProgram);
        }

        // Edit the selected step.
        private void button11_Click(object sender, EventArgs e)
        {
            if (listViewProg.SelectedIndices.Count == 0) return;
            EditStep(listViewProg.SelectedIndices[0], Resources.strEditTask);
        }

        private void listViewProg_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            button11_Click(sender, e);
        }

        // Delete the selected step.
        private void button12_Click(object sender, EventArgs e)
        {
            if (listViewProg.SelectedIndices.Count == 0) return;
            if (MessageBox.Show(Resources.strDelJob + "?", Resources.strConfirmDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            EnsureProg();
            Programm p = cpdaControls.CPDAsetup.Prog;
            // Later steps move down one place; the last old slot keeps its values but lies beyond
            // the new nSteps.
            for (int k = listViewProg.SelectedIndices[0]; k < p.nSteps - 1; k++)
            {
                p.Hvol[k] = p.Hvol[k + 1]; p.Uo[k] = p.Uo[k + 1]; p.typeUo[k] = p.typeUo[k + 1];
                p.n[k] = p.n[k + 1]; p.pCL[k] = p.pCL[k + 1]; p.type[k] = p.type[k + 1];
            }
            p.nSteps--;
            cpdaControls.CPDAsetup.Prog = p;
            ShowProg();
        }

        // Load a programme from a file.
        private void button7_Click_1(object sender, EventArgs e)
        {
            openFileDialogMeasureProgram.ShowDialog();
        }

        // Save the programme to a file.
        private void button9_Click_1(object sender, EventArgs e)
        {
            saveFileDialogMeasureProgram.ShowDialog();
        }

        private void saveFileDialogMeasureProgram_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            EnsureProg();
            object o = cpdaControls.CPDAsetup.Prog;
            new FileHandler().SaveFile(ref o, saveFileDialogMeasureProgram.FileName);
        }

        private void openFileDialogMeasureProgram_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            object o;
            new FileHandler().LoadFile(out o, openFileDialogMeasureProgram.FileName);
            // A null result closes the dialog without a message; any other result that is not a
            // Programm keeps the dialog open with an error.
            if (!(o is Programm)) { e.Cancel = o != null; if (o != null) MessageBox.Show(Resources.strInvalidFileFormat, Resources.strErrorOpeningFile, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            cpdaControls.CPDAsetup.Prog = (Programm)o;
            ShowProg();
        }

        // Run the programme: written to the device with the setup, then its measurements in turn.
        private void button14_Click(object sender, EventArgs e)
        {
            EnsureProg();
            // Checks run in this order: Uo and pause, a non-empty programme, then cable and setup.
            // Any failure starts nothing.
            if (!CheckUoPause(textBoxUo) || !CheckUoPause(textBoxPause)) return;
            if (cpdaControls.CPDAsetup.Prog.nSteps <= 0)
            {
                MessageBox.Show(Resources.strInvalidProg, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!CollectCable() || !CollectDP()) return;
            // The setup write and the programme run in one job. If SetSetup fails, the programme
            // is reported as stopped with code 2.
            if (!StartJob(() => { if (cpdaControls.SetSetup()) RunProgramme(PS); else lock (_lock) { dimCode = 2; informProgStop = true; } })) return;
            EnableMeasurementControls(false);
            foreach (ListViewItem it in listViewProg.Items) it.BackColor = listViewProg.BackColor;
            ListBoxItemsAdd(Resources.strRunProgramm + " [" + DateTime.Now.ToString() + "]");
            toolStripStatusLabel2.ForeColor = Color.Black;
            toolStripStatusLabel2.Text = Resources.strMeasStarted;
        }

        // Stop the programme.
        private void button15_Click(object sender, EventArgs e)
        {
            progStop = true;
            cpdaControls.flagSTOP = true;
        }

        // Clear the log.
        private void button16_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }

        #endregion

        #region fast registration

        // Start the fast registration (repeated by the worker until stopped).
        private void button22_Click(object sender, EventArgs e)
        {
            // Index 3 is used on the first registration or when nothing is selected.
            comboLenRegIndex = firstreg || comboBoxLenReg.SelectedIndex < 0 ? 3 : comboBoxLenReg.SelectedIndex;
            regLevel = trackBar2.Value;
            regStop = false;
            regMode = true;
            EnableFastRegControls(false);
            toolStripStatusLabel2.ForeColor = Color.Black;
            toolStripStatusLabel2.Text = Resources.strRegRun;
        }

        // Stop it.
        private void button23_Click(object sender, EventArgs e)
        {
            // When no registration is running, the stop is reported at once through inforegStop.
            if (regMode) regStop = true;
            else lock (_lock) inforegStop = true;
        }

        // Registration length (comboBoxLenReg) and the charge scale of the chart (comboBoxPoverka).
        private void comboBoxLenReg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler is shared with comboBoxPoverka; a length chosen before the first
            // registration is not taken here.
            if (sender == comboBoxLenReg && !firstreg && comboBoxLenReg.SelectedIndex >= 0) comboLenRegIndex = comboBoxLenReg.SelectedIndex;
            // The reference is refilled only once ContHeader holds a registration frequency.
            if (sender == comboBoxPoverka && ContHeader.RegPDFreq != 0) FillFastRef();
        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            regLevel = trackBar2.Value;
        }

        private void trackBar2_MouseUp(object sender, MouseEventArgs e)
        {
            regLevel = trackBar2.Value;
        }

        #endregion
    }
}

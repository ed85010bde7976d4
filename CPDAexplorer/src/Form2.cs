/*
 * Refreshes the main window on each tick of timer2 from state that other code writes into
 * DataProcess, cpdaControls and this form's fields. A tick recolours the status-bar labels for
 * link, battery, temperature, humidity and overheat, and enables or disables the control panels as
 * the link comes and goes. It then handles one-shot flags such as dataLoaded, inforegOK, TestEnd,
 * infocalibOK, infomeasureEnd, informProgStop and infocalibHVOk, and clears each one after
 * handling it so that each event is acted on in exactly one tick. Charts are extended by plotting
 * only the samples past those already shown. All of this runs inside lock(_lock), so it is
 * serialised with any other code that locks the same object.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using CPDAInterface;
using System.Media;
using XLSExport;
using static CPDAInterface.cpdaControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics.Eventing.Reader;
using Range = Microsoft.Office.Interop.Word.Range;
using Application = Microsoft.Office.Interop.Word.Application;
using Font = System.Drawing.Font;
using CPDAexplorer.Properties;


namespace CPDAexplorer
{
    public partial class Form2 : Form
    {


        /// <summary>
        /// Runs on the UI thread as the timer2 handler, so every control can be touched directly.
        /// Sections run in a fixed order, and several of them read flags that earlier sections have
        /// just reset or set. For example, the dataLoaded section may call button22_Click before
        /// the inforegOK section runs in the same tick.
        /// </summary>
        void timer2_Tick(object sender, EventArgs e)
        {
            // Every read and reset of the shared flags below happens while _lock is held. A flag
            // set by other code under the same lock therefore cannot be lost between the check and
            // the reset.
            lock (_lock)
            {
            
                
                // These four lines show the DataProcess packet counters, unformatted, on every
                // tick, whether or not a device is connected.
                label50.Text = "Годных пакетов " + DataProcess.GoodPacket;
                label51.Text = "Битых пакетов " + DataProcess.ErrorPacket;
                label52.Text = "Переинициализаций " + DataProcess.NoAnswerPacket;
                label53.Text = "Предыдущий ответ " + DataProcess.NoCheckCmd;


                // The second-link indicator toolStripStatusLabel7 is shown only for the
                // D_PDDetector device type. For every other type it is hidden in the else branch.
                if (CPDAESetup.deviceType == D_PDDetector)
                {
                    toolStripStatusLabel7.Visible = true;
                    if (DataProcess.LinkConnect2)
                    {
                        toolStripStatusLabel7.ForeColor = Color.Green;
                        toolStripStatusLabel7.Text = Resources.strHVConnected;
                        label11.Text = Resources.strTestVoltage;
                    }
                    else { toolStripStatusLabel7.ForeColor = Color.Red; toolStripStatusLabel7.Text = ""; label11.Text = Resources.strKof; }

                    // This is edge detection on LinkConnect2. showDParams runs once when the
                    // second link changes state, and OldLinkConnect2 is updated first so that the
                    // next tick sees no change.
                    if (DataProcess.LinkConnect2 != DataProcess.OldLinkConnect2)
                    {
                        DataProcess.OldLinkConnect2 = DataProcess.LinkConnect2;
                        showDParams();
                    }
                }

                else
                {
                    toolStripStatusLabel7.Visible = false;
                }


                // The connected branch repaints every status label on each tick. The disconnected
                // branch blanks their texts but leaves the Visible state as the last connected
                // tick set it.
                if (DataProcess.LinkConnect)
                {

                    
                    toolStripStatusLabel1.ForeColor = Color.Green;

                    // FWversion is formatted with two decimals and any comma is replaced by a dot.
                    // A value of 1.5 therefore always reads "1.50", even in cultures that use a
                    // comma as the decimal separator.
                    toolStripStatusLabel1.Text = Resources.strDeviceConnected + " №" + CPDAESetup.numDevice + " CPDA-F v" + CPDAESetup.FWversion.ToString("0.00").Replace(',', '.') + "." + CPDAESetup.verDevice + "." + CPDAESetup.verFirmWare;


                    // A negative battery level hides the label. Above 50 shows green, 26 to 50
                    // shows yellow, and 25 or less blinks. For example, 50 gives yellow and 25
                    // gives the blink.
                    if (DataProcess.DeviceBatteryLevel >= 0) // уровень батареии корпуса
                    {
                        toolStripStatusLabel3.Visible = true;
                        // Low-level blink, driven by the counter blink, which advances once per tick: ticks 1–4
                        // show red text on white, ticks 5–9 white text on red, and on tick 10
                        // blink returns to 0 and the colours from tick 9 stay. So one blink cycle
                        // spans ten ticks. The same scheme is used with blink2, blink3, blink4,
                        // blink6 and blink7 below.
                        if (DataProcess.DeviceBatteryLevel > 50) { toolStripStatusLabel3.BackColor = Color.Green; toolStripStatusLabel3.ForeColor = Color.White; }
                        else if (DataProcess.DeviceBatteryLevel > 25) { toolStripStatusLabel3.BackColor = Color.Yellow; toolStripStatusLabel3.ForeColor = Color.Black; }
                        else { blink++; if (blink < 5) { toolStripStatusLabel3.BackColor = Color.White; toolStripStatusLabel3.ForeColor = Color.Red; } else if (blink < 10) { toolStripStatusLabel3.BackColor = Color.Red; toolStripStatusLabel3.ForeColor = Color.White; } else blink = 0; }
                        toolStripStatusLabel3.Text = Resources.strDeviceBattery + DataProcess.DeviceBatteryLevel + "%";
                    }
                    else toolStripStatusLabel3.Visible = false;

                    // The source battery uses the same thresholds and blink scheme as the device
                    // battery. The text is "SB=" followed by the level and a percent sign.
                    if (DataProcess.SourceBatteryLevel >= 0) { toolStripStatusLabel4.Visible = true; if (DataProcess.SourceBatteryLevel > 50) { toolStripStatusLabel4.BackColor = Color.Green; toolStripStatusLabel4.ForeColor = Color.White; } else if (DataProcess.SourceBatteryLevel > 25) { toolStripStatusLabel4.BackColor = Color.Yellow; toolStripStatusLabel4.ForeColor = Color.Black; } else { blink2++; if (blink2 < 5) { toolStripStatusLabel4.BackColor = Color.White; toolStripStatusLabel4.ForeColor = Color.Red; } else if (blink2 < 10) { toolStripStatusLabel4.BackColor = Color.Red; toolStripStatusLabel4.ForeColor = Color.White; } else blink2 = 0; } toolStripStatusLabel4.Text = "SB=" + DataProcess.SourceBatteryLevel + "%"; }
                    else toolStripStatusLabel4.Visible = false;

                    // A temperature of -128 or lower hides the label. Below 40 shows green, 40 to
                    // 59 shows yellow, and 60 or more blinks. For example, 40 gives yellow and 60
                    // gives the blink.
                    if (DataProcess.DeviceTempLevel > -128)
                    {
                        toolStripStatusLabel5.Visible = true;
                        if (DataProcess.DeviceTempLevel < 40) { toolStripStatusLabel5.BackColor = Color.Green; toolStripStatusLabel5.ForeColor = Color.White; }
                        else if (DataProcess.DeviceTempLevel < 60) { toolStripStatusLabel5.BackColor = Color.Yellow; toolStripStatusLabel5.ForeColor = Color.Black; }
                        else { blink3++; if (blink3 < 5) { toolStripStatusLabel5.BackColor = Color.White; toolStripStatusLabel5.ForeColor = Color.Red; } else if (blink3 < 10) { toolStripStatusLabel5.BackColor = Color.Red; toolStripStatusLabel5.ForeColor = Color.White; } else blink3 = 0; }
                        toolStripStatusLabel5.Text = "DT=" + DataProcess.DeviceTempLevel + "C";
                    }
                    else toolStripStatusLabel5.Visible = false;

                    // The source temperature uses the same -128 cutoff and 40/60 thresholds as the
                    // device temperature, with its own blink4 counter.
                    if (DataProcess.SourceTempLevel > -128) { toolStripStatusLabel6.Visible = true; if (DataProcess.SourceTempLevel < 40) { toolStripStatusLabel6.BackColor = Color.Green; toolStripStatusLabel6.ForeColor = Color.White; } else if (DataProcess.SourceTempLevel < 60) { toolStripStatusLabel6.BackColor = Color.Yellow; toolStripStatusLabel6.ForeColor = Color.Black; } else { blink4++; if (blink4 < 5) { toolStripStatusLabel6.BackColor = Color.White; toolStripStatusLabel6.ForeColor = Color.Red; } else if (blink4 < 10) { toolStripStatusLabel6.BackColor = Color.Red; toolStripStatusLabel6.ForeColor = Color.White; } else blink4 = 0; } toolStripStatusLabel6.Text = "ST=" + DataProcess.SourceTempLevel + "C"; }
                    else toolStripStatusLabel6.Visible = false;

                    // A humidity of 0 or less hides the label. Below 30 shows green, 30 to 59
                    // shows yellow, and 60 or more blinks on blink6.
                    if (DataProcess.SourceHumLevel > 0) { toolStripStatusLabel8.Visible = true; if (DataProcess.SourceHumLevel < 30) { toolStripStatusLabel8.BackColor = Color.Green; toolStripStatusLabel8.ForeColor = Color.White; } else if (DataProcess.SourceHumLevel < 60) { toolStripStatusLabel8.BackColor = Color.Yellow; toolStripStatusLabel8.ForeColor = Color.Black; } else { blink6++; if (blink6 < 5) { toolStripStatusLabel8.BackColor = Color.White; toolStripStatusLabel8.ForeColor = Color.Red; } else if (blink6 < 10) { toolStripStatusLabel8.BackColor = Color.Red; toolStripStatusLabel8.ForeColor = Color.White; } else blink6 = 0; } toolStripStatusLabel8.Text = "SH=" + DataProcess.SourceHumLevel + "%"; }
                    else toolStripStatusLabel8.Visible = false;

                    // A negative SourceOverHeat hides the label. A value of exactly 1 shows the
                    // normal text in green. Any other non-negative value, including 0, shows the
                    // overheat text and blinks on blink7.
                    if (DataProcess.SourceOverHeat >= 0) { toolStripStatusLabel9.Visible = true; if (DataProcess.SourceOverHeat == 1) { toolStripStatusLabel9.Text = "ИСТОЧНИК В НОРМЕ"; toolStripStatusLabel9.BackColor = Color.Green; toolStripStatusLabel9.ForeColor = Color.White; } else { toolStripStatusLabel9.Text = "ПЕРЕГРЕВ ИСТОЧНИКА!"; blink7++; if (blink7 < 5) { toolStripStatusLabel9.BackColor = Color.White; toolStripStatusLabel9.ForeColor = Color.Red; } else if (blink7 < 10) { toolStripStatusLabel9.BackColor = Color.Red; toolStripStatusLabel9.ForeColor = Color.White; } else blink7 = 0; } }
                    else toolStripStatusLabel9.Visible = false;


                    // The panels are re-enabled on every connected tick, independently of the
                    // one-time EnableMeasurementControls call below.
                    panel1.Enabled = true;
                    // EnableMeasurementControls(true) runs only on the first tick of a connection, so later ticks
                    // do not re-enable controls that other code has disabled.
                    if (firstconnection) { EnableMeasurementControls(true); firstconnection = false; }

                    panel3.Enabled = true;
         
                }
                else
                  
                {
                    // The device labels are blanked on every disconnected tick. Disabling the
                    // panels, however, waits until DataProcess.CommandWork() reports false.
                    toolStripStatusLabel1.ForeColor = Color.Red; toolStripStatusLabel1.BackColor = Color.White;
                    toolStripStatusLabel1.Text = Resources.strDEVICE_NOT_CONNECTED; toolStripStatusLabel3.Text = ""; toolStripStatusLabel4.Text = ""; toolStripStatusLabel5.Text = ""; toolStripStatusLabel6.Text = ""; toolStripStatusLabel8.Text = ""; toolStripStatusLabel9.Text = "";

                    // While a command is still working, the panels and controls keep their state
                    // even though the link is down. They are only reset once it has stopped.
                    if (!DataProcess.CommandWork())
                    {
                        panel1.Enabled = false;
                        panel3.Enabled = false;
                        // Calibration and fast-registration controls are enabled and measurement
                        // controls disabled, in that order, before the source indicator is turned
                        // off.
                        EnableCalibrationControls(true); EnableFastRegControls(true);

                        EnableMeasurementControls(false);
                        lSourceOff();
                        
                        // Because of this guard, ShowInfo and the deviceType reset run once per
                        // disconnection rather than on every disconnected tick.
                        if (!firstconnection)
                        {
                            firstconnection = true;
                            // Setting deviceType to 255 makes the deviceType == D_PDDetector branch above
                            // hide toolStripStatusLabel7 from the next tick on. firstconnection
                            // goes back to true so that the next connection calls EnableMeasurementControls(true)
                            // again.
                            CPDAESetup.deviceType = 255;
                            ShowInfo();
                        }
                    }
                }


                // This detects only the transition from connected to disconnected, using
                // OldLinkConnect, and clears the operation status text once at that moment.
                if (OldLinkConnect == true && DataProcess.LinkConnect == false)
                {
                    toolStripStatusLabel2.ForeColor = Color.Red; toolStripStatusLabel2.Text = "";
                }
                OldLinkConnect = DataProcess.LinkConnect;


                // dataLoaded is cleared first, then the info, source indicator and parameters are
                // refreshed. On the first load after startup (firstreg), button22_Click is invoked
                // directly with null arguments.
                if (dataLoaded)
                {
                    dataLoaded = false;
                    toolStripStatusLabel2.Text = Resources.strDataLoaded;

                    toolStripStatusLabel2.ForeColor = Color.Green;
                    ShowInfo();
                    lSourceOff();
                    showDParams();
                    if (firstreg) button22_Click(null, null);
                }

                // The length list is rebuilt only on the first registration result. Later results
                // only refresh the fast-registration view through FillFastRef.
                if (inforegOK)
                {
                    if (firstreg)
                    {
                        comboBoxLenReg.Items.Clear();

                        // Each entry is a sample count times 1e9 divided by RegPDFreq, which is
                        // the same scale used for GraphX below. For example, RegPDFreq = 100000000
                        // gives 2560 for 256 samples. The division is done in double, so a
                        // RegPDFreq of 0 produces infinity text instead of an exception.
                        comboBoxLenReg.Items.Add((256000000000.0 / ContHeader.RegPDFreq).ToString("0")); //256
                        comboBoxLenReg.Items.Add((512000000000.0 / ContHeader.RegPDFreq).ToString("0")); //512
                        comboBoxLenReg.Items.Add((768000000000.0 / ContHeader.RegPDFreq).ToString("0")); //768
                        comboBoxLenReg.Items.Add((1024000000000.0 / ContHeader.RegPDFreq).ToString("0")); //1024
                        comboBoxLenReg.Items.Add((1280000000000.0 / ContHeader.RegPDFreq).ToString("0")); //1280
                        comboBoxLenReg.Items.Add((1536000000000.0 / ContHeader.RegPDFreq).ToString("0")); //1536
                        comboBoxLenReg.Items.Add((1792000000000.0 / ContHeader.RegPDFreq).ToString("0")); //1792
                        comboBoxLenReg.Items.Add((2048000000000.0 / ContHeader.RegPDFreq).ToString("0")); //2048
                        comboBoxLenReg.Items.Add((2560000000000.0 / ContHeader.RegPDFreq).ToString("0")); //2560
                        comboBoxLenReg.Items.Add((3072000000000.0 / ContHeader.RegPDFreq).ToString("0")); //3072
                        comboBoxLenReg.Items.Add((3584000000000.0 / ContHeader.RegPDFreq).ToString("0")); //3584
                        comboBoxLenReg.Items.Add((4096000000000.0 / ContHeader.RegPDFreq).ToString("0")); //4096
                        comboBoxLenReg.Items.Add((5120000000000.0 / ContHeader.RegPDFreq).ToString("0")); //5120
                        comboBoxLenReg.Items.Add((6144000000000.0 / ContHeader.RegPDFreq).ToString("0")); //6144
                        comboBoxLenReg.Items.Add((7168000000000.0 / ContHeader.RegPDFreq).ToString("0")); //7168
                        comboBoxLenReg.Items.Add((8192000000000.0 / ContHeader.RegPDFreq).ToString("0")); //8192
                        // Index 3 selects the entry computed for 1024 samples.
                        comboBoxLenReg.SelectedIndex = 3;
                        firstreg = false;
                    }
                    FillFastRef();
                    inforegOK = false;
                }

                // When registration stops, the fast-registration controls are re-enabled and a
                // stop message is shown in blue.
                if (inforegStop)
                {
                    EnableFastRegControls(true);
                    toolStripStatusLabel2.ForeColor = Color.Blue; toolStripStatusLabel2.Text = Resources.strRegStoped;
                    inforegStop = false;
                }

                if (dataUploaded)
                {
                    dataUploaded = false;
                    toolStripStatusLabel2.Text = Resources.strDataLoaded;

                    toolStripStatusLabel2.ForeColor = Color.Green;
                }

                // Each resulttest code is paired with a fixed name by its index: 0 to 3 are bus
                // patterns, then FRAM, SRAM1, SRAM2, SRAM1_2 and ADC. Code 0 appends ERROR and the
                // hex value from datatest, for example 0x1A2. Code 1 appends OK, and code 2 or any
                // other value leaves only the name.
                if (TestEnd)
                {
                    // vd is declared once outside the loop and set by the first switch on each
                    // pass. Each index 0 to 8 starts a fresh string.
                    string vd = "";
                    listBox2.Items.Clear();
                    for (int i = 0; i < resulttest.Length; i++)
                    {
                        switch (i)
                        {
                            case 0: vd = "BUS 0x0000 "; break;
                            case 1: vd = "BUS 0xFFFF "; break;
                            case 2: vd = "BUS 0xAAAA "; break;
                            case 3: vd = "BUS 0x5555 "; break;
                            case 4: vd = "FRAM "; break;
                            case 5: vd = "SRAM1 "; break;
                            case 6: vd = "SRAM2 "; break;
                            case 7: vd = "SRAM1_2 "; break;
                            case 8: vd = "ADC "; break;
                        }
                        switch (resulttest[i])
                        {
                            case 0: vd += "ERROR " + string.Format("0x{0:X}", datatest[i]); break;
                            case 1: vd += "OK"; break;
                            case 2: break;
                        }
                        listBox2.Items.Add(vd + Environment.NewLine);
                    }
                    TestEnd = false;
                }

                // infocalibOK is cleared and the calibration controls are re-enabled before the
                // result is examined, whatever the outcome.
                if (infocalibOK)
                {
                    infocalibOK = false;
                    EnableCalibrationControls(true);

                    if (CResult.sucsess == 0)
                    {
                        // This is the check that the calibrator has been removed. The device
                        // coefficients are copied into CalibHeader so that tv can convert the
                        // samples. If the largest absolute converted value is below 0.5, the check
                        // ends and CheckRemoveCalibrator becomes false. Otherwise it stays true.
                        if (CheckRemoveCalibrator)
                        {
                            double maxABSVold = 0, maxABSV = 0;
                            CalibHeader.Dparams.kofPDtoV = cpdaControls.CResult.kofPDtoV;
                            CalibHeader.Dparams.kofPD = cpdaControls.CResult.kofPD;
                            CalibHeader.version = cpdaControls.CResult.Version;
                            // The loop stops at DataLen - 1, so the last sample is not included in
                            // the maximum. The same bound is used for the plot loops below.
                            for (int i = 0; i < (cpdaControls.CResult.DataLen - 1); i++)
                            {
                                maxABSV = Math.Abs(cpdaControls.tv(cpdaControls.CResult.Data[i], "FAST_ADC", CalibHeader));
                                if (maxABSVold < maxABSV)
                                    maxABSVold = maxABSV;

                            }
                            if (maxABSVold < 0.5)
                                CheckRemoveCalibrator = false;
                        }
                        else
                        {
                            // On a successful calibration, the sensitivity and coefficients are
                            // stored into the live setup first. The whole DP block is then copied
                            // into CalibHeader, so both stay in step.
                            cpdaControls.CPDAsetup.DP.sensitivity = cpdaControls.CResult.sens;

                            cpdaControls.CPDAsetup.DP.kofPD = cpdaControls.CResult.kofPD;
                            cpdaControls.CPDAsetup.DP.kofPDtoV = cpdaControls.CResult.kofPDtoV;


                            toolStripStatusLabel2.ForeColor = Color.Green;
                            toolStripStatusLabel2.Text = Resources.strCalibComplete;
                            cpdaControls.CPDAsetup.cValue = cpdaControls.CResult.Vp;
                            CalibHeader.Dparams = cpdaControls.CPDAsetup.DP;
                            CalibHeader.CInfo = cpdaControls.CPDAcabInfo;
                            CalibHeader.cDataLen = (Int32)cpdaControls.CResult.DataLen;


                            CalibHeader.RegPDFreq = cpdaControls.CResult.RegFreq;
                            CalibHeader.FreqLF = cpdaControls.CPDAsetup.cValue;
                            CalibHeader.Pshift = cpdaControls.CPDAsetup.nC;
                            CalibHeader.RegLFFreq = (UInt32)cpdaControls.CPDAsetup.CalibFreq;
                            CalibHeader.typeFile = 2;
                            CalibHeader.version = cpdaControls.CResult.Version;
                            // The timestamp is set before the version remapping. A reported
                            // version of 3 is stored as NewVersion, and any other value is kept as
                            // the device sent it.
                            cpdaControls.SetMeasNowTime(ref CalibHeader);
                            if (CalibHeader.version == 3) CalibHeader.version = NewVersion;
                            // The raw samples are copied into DataCalib, which the plot loop below
                            // reads through tv.
                            for (int i = 0; i < CalibHeader.cDataLen; i++) cpdaControls.DataCalib[i] = cpdaControls.CResult.Data[i];

                            // The plot buffers have a fixed size of 10000, so cDataLen - 1 must
                            // not exceed 10000.
                            double[] GraphX = new double[10000];
                            double[] GraphY = new double[10000];

                            for (int i = 0; i < CalibHeader.cDataLen - 1; i++)
                            {
                                GraphY[i] = cpdaControls.tv(cpdaControls.DataCalib[i], "FAST_ADC", CalibHeader);
                                // X is sample index times 1e9 / RegPDFreq. For example, with
                                // RegPDFreq = 100000000, sample 3 is plotted at 30.
                                GraphX[i] = i * 1E9 / CalibHeader.RegPDFreq;
                            }
                            // All existing series are removed, so the chart shows only this
                            // calibration pulse as a single blue 2D line.
                            tChart1.Series.Clear();
                            tChart1.Aspect.View3D = false;
                            tChart1.Axes.Depth.Maximum = 7.5;
                            tChart1.Axes.Depth.Minimum = -7.5;
                            tChart1.Text = Resources.strREF_CALIB;
                            tChart1.Axes.Left.Title.Text = Resources.Ed_izm_V;
                            tChart1.Axes.Bottom.Title.Text = Resources.Ed_izm_ns;
                            tChart1.Axes.Left.Title.Visible = true;
                            tChart1.Visible = true;
                            Steema.TeeChart.Styles.Line ser = new Steema.TeeChart.Styles.Line();
                            ser.Color = System.Drawing.Color.Blue;
                            ser.LinePen.Width = 1;

                            tChart1.Series.Add(ser);
                            for (int i = 0; i < CalibHeader.cDataLen - 1; i++) tChart1.Series[tChart1.Series.Count - 1].Add(GraphX[i], GraphY[i]);

                            // cT1 and cT2 are zeroed before calcParam recomputes the parameters
                            // from the new calibration data.
                            cT1 = 0;
                            cT2 = 0;
                            calcParam();


                            ShowInfo();
                        }
                    }
                    else
                    {
                        // Error dialogs appear only for a normal calibration, not during the
                        // calibrator-removal check. Error codes outside 1 to 3 set the red status
                        // text without a dialog. Either way, CheckRemoveCalibrator is cleared on
                        // failure.
                        if (!CheckRemoveCalibrator)
                        {
                            toolStripStatusLabel2.ForeColor = Color.Red;
                            toolStripStatusLabel2.Text = Resources.strErrorCalib;

                            switch (cpdaControls.CResult.errorCode)
                            {
                                case 1: //noData
                                    MessageBox.Show(Resources.strNoCalibPulses, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case 2: //wrongFreq
                                    MessageBox.Show(Resources.strInvalidFreqSequencePulses, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case 3: //UHigh
                                    MessageBox.Show(Resources.strBigPulses, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                            }
                        }
                        CheckRemoveCalibrator = false;
                    }


                    // CalibrationEnd is reset for both success and failure once the result has
                    // been handled.
                    CalibrationEnd = false;
                }

                // In cycle mode, Thread.Sleep pauses the handler, and with it the UI thread, for
                // two seconds while _lock is held. This happens before the results are shown and
                // the next measurement starts.
                if (infomeasureEnd)
                {
                    infomeasureEnd = false;
                    if (cyclework)
                        System.Threading.Thread.Sleep(2000);
                    lSourceOff();

                    EnableMeasurementControls(true);
                    // dimCode selects the outcome. 0 means success. 1, 3 and 4 each get their own
                    // status text, and 1 and 3 also show a dialog. Any other code changes nothing
                    // here.
                    if (dimCode == 0)
                    {
                        toolStripStatusLabel2.ForeColor = Color.Blue;
                        toolStripStatusLabel2.Text = Resources.strMeasSucessComplete;

                        // showDimData is skipped only when deviceType is 4 and typeMeas is 2
                        // together. Either condition alone still shows the data.
                        if (CPDAESetup.deviceType != 4 || typeMeas != 2)
                        {
                            showDimData();
                        }


                    }
                    else
                    {
                        if (dimCode == 1)
                        {
                            toolStripStatusLabel2.ForeColor = Color.Red;
                            toolStripStatusLabel2.Text = Resources.strErrorLineNotCharged;

                            MessageBox.Show(Resources.strErrorLineNotCharged + Environment.NewLine + Resources.strCheckConnection, Resources.strCheckConnection, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (dimCode == 3)
                        {
                            toolStripStatusLabel2.ForeColor = Color.Red;
                            toolStripStatusLabel2.Text = Resources.strErrorNoises;

                            MessageBox.Show(Resources.strHighLevelNoises + Environment.NewLine + Resources.strUpTreshold + Environment.NewLine + Resources.strAndRetry, Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (dimCode == 4)
                        {
                            toolStripStatusLabel2.ForeColor = Color.Black;
                            toolStripStatusLabel2.Text = Resources.strMeasCanceled;
                        }
                    }
                    // In cycle mode, finishing a measurement immediately starts the next one
                    // through button7__Click.
                    if (cyclework)
                        button7__Click(null, null);
                }

                // lSourceOnBlink is called on every tick while StartMeasureBlink is set, so the
                // indicator steps once per tick.
                if (StartMeasureBlink)
                    lSourceOnBlink();

                // Commands 4, 5 and 9 share this live high-voltage view. If none of them is
                // active, the voltage label is hidden.
                if (DataProcess.GetCommand(4) || DataProcess.GetCommand(5) || DataProcess.GetCommand(9))
                {
                    // chv is clamped to the range 0 to HVol only when tabControl3 has a single
                    // tab. Otherwise the raw value is displayed.
                    if (tabControl3.TabCount == 1)
                    {
                        if (chv > cpdaControls.CPDAsetup.DP.HVol) chv = cpdaControls.CPDAsetup.DP.HVol;
                        if (chv < 0) chv = 0;
                    }
                    // The displayed voltage is rounded to the nearest 50. For example, chv = 1234
                    // gives 24.68, which rounds to 25 and displays as 1250.
                    labelChv.Text = "U = " + (int)(Math.Round(chv / 50) * 50) + " " + Resources.Ed_izm_V;
                 

                    if (CPDAESetup.deviceType == D_PDDetector)
                    {
                        if (DataProcess.LinkConnect2)
                        {
                            labelChv.Visible = true;

                            // Only samples with indexes from the series' current point count up to
                            // currZarad are appended. Each sample is therefore plotted once, and
                            // its X is milliseconds since FirstTime.
                            int _DataPeriodLen = cpdaControls.currZarad;
                            int _ShowPeriodLen = tChart2.Series[tChart2.Series.Count - 1].Count;

                            if (_DataPeriodLen > _ShowPeriodLen)
                            {
                                for (int i = _ShowPeriodLen; i < _DataPeriodLen; i++)
                                {
                                    tChart2.Series[tChart2.Series.Count - 1].Add((cpdaControls.HV_TIME[i] - cpdaControls.FirstTime).TotalMilliseconds, cpdaControls.HV_DATA[i]);
                                }
                            }
                        }
                        else labelChv.Visible = false;
                    }
                    else
                    {
                        int _DataPeriodLen = cpdaControls.currZarad;
                        int _ShowPeriodLen = tChart2.Series[tChart2.Series.Count - 1].Count;
                        // n is the window length for the moving average used in the single-tab
                        // view.
                        int n = 256;
                        labelChv.Visible = true;
                        if (_DataPeriodLen > _ShowPeriodLen)
                        {

                            for (int i = _ShowPeriodLen; i < _DataPeriodLen; i++)
                            {
                                // Each raw sample is converted as koef_k × (kofUItoV × raw) +
                                // koef_b.
                                float ddd = cpdaControls.CPDAESetup.koef_k * (cpdaControls.CPDAsetup.DP.kofUItoV * cpdaControls.DataZarad[i]) + cpdaControls.CPDAESetup.koef_b;
                                if (tabControl3.TabCount == 1)
                                {
                                    if (ddd < 0) ddd = 0;
                                    if (ddd > cpdaControls.CPDAsetup.DP.HVol) ddd = cpdaControls.CPDAsetup.DP.HVol;
                                    // globSum is a field that keeps the running sum of clamped
                                    // values across ticks. Each point adds the newest value and,
                                    // once i reaches 256, subtracts the value 256 samples back.
                                    globSum += ddd;

                                    if (i >= n)
                                    {
                                        float ddd2 = cpdaControls.CPDAESetup.koef_k * (cpdaControls.CPDAsetup.DP.kofUItoV * cpdaControls.DataZarad[i - n]) + cpdaControls.CPDAESetup.koef_b;
                                        if (ddd2 < 0) ddd2 = 0;
                                        if (ddd2 > cpdaControls.CPDAsetup.DP.HVol) ddd2 = cpdaControls.CPDAsetup.DP.HVol;
                                        globSum -= ddd2;
                                    }

                                    // The sum is always divided by 256, even before 256 samples
                                    // exist. For example, 128 samples of a steady 1000 plot as
                                    // 500. X is i × 1000 / FreqZarad, so with FreqZarad = 100,
                                    // sample 50 lands at 500.
                                    tChart2.Series[tChart2.Series.Count - 1].Add((1.0 / DataProcess.FreqZarad) * 1000 * i, (globSum / (double)n));
                                }
                                else tChart2.Series[tChart2.Series.Count - 1].Add((1.0 / DataProcess.FreqZarad) * 1000 * i, ddd);
                            }
                        }
                    }
                    
                }
                else labelChv.Visible = false;


                // Command 8 plots one period at a time. CurChart counts the points already handled
                // in the current period.
                if (DataProcess.GetCommand(8))
                {

                    if (ShowPeriod)
                    {
                        int _DataPeriodLen = cpdaControls.currPeriod;
                        if (_DataPeriodLen > CurChart)
                        {
                            for (int i = CurChart; i < _DataPeriodLen; i++)
                            {
                                float ddd = CPDAESetup.koef_k * (CPDAsetup.DP.kofUItoV * cpdaControls.DataPeriod[i]) + CPDAESetup.koef_b;
                                // On the first period, points are appended. After UpdateChart is
                                // set, the same indexes are overwritten in place, so the series
                                // length stays one period long.
                                if (!UpdateChart) 
                                    tChart2.Series[tChart2.Series.Count - 1].Add((1.0 / DataProcess.FreqPeriod) * 1000 * (double)i, ddd);
                                else
                                    tChart2.Series[tChart2.Series.Count - 1].YValues[i] = ddd;
                            }
                            CurChart = _DataPeriodLen;
                            tChart2.Refresh();

                        }
                        // When PeriodDone is set and all Period points have been drawn, the
                        // counters are zeroed. The next period then redraws from index 0 over the
                        // existing points.
                        if (DataProcess.PeriodDone)
                        {
                            if (cpdaControls.Period > 0)
                             if (CurChart == cpdaControls.Period)
                            {
                                cpdaControls.currPeriod = 0;
                                cpdaControls.Period = 0;
                                DataProcess.PeriodDone = false;
                                UpdateChart = true;
                                CurChart = 0;

                            }
                        }
                    }
                }



                // While command 6 runs, the current program step numPr is highlighted in coral.
                // The previous row's colour is restored and the list scrolls to keep the step
                // visible.
                if (DataProcess.GetCommand(6))
                {
                    if (tabControl3.TabCount == 1)
                    {
                        if (chv > cpdaControls.CPDAsetup.DP.HVol) chv = cpdaControls.CPDAsetup.DP.HVol;
                        if (chv < 0) chv = 0;
                    }
                    chv1.Text = ((int)(Math.Round(chv / 50) * 50)).ToString();
                    chv1.Visible = true;
                    listViewProg.Items[numPr].BackColor = System.Drawing.Color.Coral;
                    if (numPr > 0) listViewProg.Items[numPr - 1].BackColor = listViewProg.BackColor;
                    listViewProg.Items[numPr].EnsureVisible();
                }
                else chv1.Visible = false;
                #region ProgResults
                // Each completed program measurement adds a log line, with the PD count when typeM
                // is 0. The percent is integer nic × 100 / nc, so nic = 1 and nc = 3 give 33. nc
                // must be nonzero.
                if (informProgOK)
                {
                    if (typeM == 0)
                        ListBoxItemsAdd(Resources.strMeasure_ + nic + "/" + nc + " " + PDHeader.Dparams.HVol + " {" + Resources.strPD_ + " " + PDHeader.NPart + "}[" + DateTime.Now.ToString() + "]");
                    else ListBoxItemsAdd(Resources.strMeasure_ + nic + "/" + nc + " " + PDHeader.Dparams.HVol + " [" + DateTime.Now.ToString() + "]");
                    labelPercent.Text = ((byte)(nic * 100 / nc)).ToString() + " %";
                    progressBarPercent.Value = nic * 100 / nc;
                    progressBarPercent.Visible = true;
                    labelPercent.Visible = true;
                    informProgOK = false;
                }

                // When a program stops, the progress display is hidden, the step highlight is
                // cleared, and numPr is reset to 0 before the reason is logged from dimCode.
                if (informProgStop)
                {
                    informProgStop = false;

                    progressBarPercent.Visible = false;
                    labelPercent.Visible = false;


                    EnableMeasurementControls(true);
                    listViewProg.Items[numPr].BackColor = listViewProg.BackColor;
                    numPr = 0;
                    if (dimCode == 1) ListBoxItemsAdd(Resources.strMeasEndedLineNotCharge_ + "[" + DateTime.Now.ToString() + "]");
                    if (dimCode == 3) ListBoxItemsAdd(Resources.strMeasEndedGegNoise_ + "[" + DateTime.Now.ToString() + "]");
                    if ((dimCode == 2) || (dimCode == 4)) ListBoxItemsAdd(Resources.strMeasCancelByUser_ + "[" + DateTime.Now.ToString() + "]");
                    // The program counts as complete only if every step ran (nic == nc). Otherwise
                    // the stopped text is shown.
                    if (nic == nc)
                    {
                        toolStripStatusLabel2.ForeColor = Color.Blue;
                        toolStripStatusLabel2.Text = Resources.strMeasSucessComplete;
                    }
                    else
                    {
                        toolStripStatusLabel2.ForeColor = Color.Black;
                        toolStripStatusLabel2.Text = Resources.strMeasStopped;
                    }

                    lSourceOff();
                }
                #endregion

                #region calibHV

                // Each HV calibration reading is shown immediately and also added to a
                // five-reading window. Every fifth reading, the averages are displayed and the
                // sums and index are reset.
                if (infocalibHVOk)
                {
                    textBoxControlV.Text = cpdaControls.AD.DACvoltage.ToString("0.0000");
                    textBoxUout.Text = cpdaControls.AD.HVr.ToString();

                    sumavgHV += cpdaControls.AD.HVr;
                    sumavgADC += cpdaControls.AD.ADCvoltage;
                    avgIndex++;
                    if (avgIndex >= 5)
                    {
                        avgHV = sumavgHV / 5;
                        avgADC = (double)(sumavgADC / 5);
                        textBoxAvg.Text = avgHV.ToString();
                        textBoxOS.Text = avgADC.ToString("0.0000");
                        avgIndex = 0;
                        sumavgHV = 0;
                        sumavgADC = 0;
                    }

                    infocalibHVOk = false;
                }

                // Finishing HV calibration re-enables the two toolbar buttons.
                if (endHVcalib)
                {
                    endHVcalib = false;
                    toolStripButton2.Enabled = true;
                    toolStripButton3.Enabled = true;
                }



                #endregion

                // The loading window is created lazily while startpercent is set and updated on
                // each tick. If the user breaks it, cycle mode is turned off and flagSTOP is
                // raised.
                if (cpdaControls.startpercent)
                {
                    if (Fload == null) Fload = new ULoadForm(Resources.strLoading, Resources.strLoadData___, PS);

                    Fload.percent = cpdaControls.percent;
                    Fload.Text = cpdaControls.percentName;
                    if (Fload.mbreak == true)
                    {
                        cyclework = false;
                        cpdaControls.flagSTOP = true;
                    }
                }
                else
                {
                    // Once startpercent clears, the window is closed and the field is set to null,
                    // so the next load creates a new one.
                    if (Fload != null) { Fload.Close(); Fload = null; }
                }
            }
        }
    }
}

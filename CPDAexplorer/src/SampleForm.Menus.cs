/*
 * Handles the sample form's menu, button and control events, keeping the per-pulse analysis flags
 * of the loaded sample, the report data and the on-screen views in step. Accepting or clearing a
 * pulse edits aFlag and Error for the current file in Sample.AnalyseArray. It then runs a fixed
 * refresh chain: RefreshCounters and ShowCounters, calcMainData and ShowMainData, graph
 * recalculation, RefreshDefectTables and ShowAPD, and marks the sample unsaved. Chart images come
 * from Graph.CopyChart or from a cropped capture of the primary screen, and go to the report
 * appendix, an image file or the print preview; numG, set when a chart's context menu opens, picks
 * the chart. Report fields are also written straight from text boxes, combo boxes and file
 * dialogs, and closing the form offers to save.
 */
using CPDAInterface;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.Versioning;
using System.Windows.Forms;


using Microsoft.Office.Interop.Word;
namespace CPDAexplorer
{
    public partial class SampleForm : Form
    {
        /// <summary>
        /// Decides whether the form may close. A true startpercent cancels the close outright.
        /// Otherwise SaveInfo runs first, and an unsaved sample gets a Yes/No/Cancel prompt: Cancel
        /// keeps the form open, No closes without saving, and Yes either saves or asks for a file
        /// name.
        /// </summary>
        private void SampleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult res;
            string sLoc = "";


            if (startpercent)
            {
                e.Cancel = true;
            }
            else
            {
                // SaveInfo runs on every close that startpercent does not block, and it runs
                // before Saved is checked.
                SaveInfo();
                if (!Saved)
                {
                    sLoc = Properties.Resources.strSaveChangesBeforeClosingS;

                    // Button2 is the default, so pressing Enter answers No and closes without
                    // saving.
                    res = MessageBox.Show(sLoc, this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (res == DialogResult.Cancel) e.Cancel = true;

                    if (res == DialogResult.Yes)
                    {

                        // With a known file name, the sample is written through
                        // FileHandler.SaveFile, which takes it by ref as an object, hence the
                        // object local; Saved is then set.
                        if (sampleFileName != "")
                        {
                            object o = Sample;
                            FileHandler f = new FileHandler();
                            f.SaveFile(ref o, sampleFileName);
                            Saved = true;
                        }
                        else
                        {
                            // With no file name yet, the dialog opens at the current save path
                            // with a .pdp filter. This handler checks only whether the dialog
                            // returned OK.
                            saveFileDialog1.InitialDirectory = PS.CurrentSavePath;
                            saveFileDialog1.FileName = Properties.Resources.strCPDASample;
                            saveFileDialog1.Title = Properties.Resources.strSavingSample;
                            saveFileDialog1.Filter = Properties.Resources.strCPDASample + "  (*.pdp)|*.pdp";
                            // A cancelled save dialog keeps the unsaved sample open.
                            if (saveFileDialog1.ShowDialog() != DialogResult.OK) e.Cancel = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Accepts the current pulse, index cPD of file cFile, but only when that file's Type is 0;
        /// for other types nothing happens. Accepted means aFlag true and Error false.
        /// </summary>
        private void принятьToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (Sample.AnalyseArray[Sample.cFile].Type == 0)
            {


                Sample.AnalyseArray[Sample.cFile].aFlag[Sample.cPD] = true;
                Sample.AnalyseArray[Sample.cFile].Error[Sample.cPD] = false;

                Saved = false;

                // When the sample PDM currently holds has zero accepted pulses, PDmapInit runs
                // before PDS is switched to Sample.
                if (PDM.PDS.Accepted == 0) PDM.PDmapInit();
                PDM.PDS = Sample;
                // Counters are refreshed before calcMainData, and both come before the graphs and
                // defect tables are redrawn.
                Sample.RefreshCounters();
                ShowCounters();
                Sample.Report.calcMainData(Sample);
                ShowMainData();


                // Unlike the navigation handlers, this ignores the result of GetNextPD. The redraw
                // that follows is for whatever pulse is current after the move.
                GetNextPD(true);
                RecalcAndDrawPDGraphs(true);
                RefreshDefectTables();
                ShowAPD();
            }
        }
        /// <summary>
        /// The menu navigation passes true to GetNextPD and GetPrevPD, whereas button4_Click_1 and
        /// buttonNextFile_Click pass false. ShowAPD runs only when the move returns true.
        /// </summary>
        private void перейтиНаСледующийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetNextPD(true)) ShowAPD();
        }
        private void предыдущийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetPrevPD(true)) ShowAPD();
        }
        /// <summary>
        /// The reverse of accepting: for a Type 0 file it clears both aFlag and Error of the
        /// current pulse, runs the same refresh chain without moving to another pulse, and forwards
        /// Refresh to RecalcAndDrawPDGraphs.
        /// </summary>
        private void RemoveItem(bool Refresh)
        {
            if (Sample.AnalyseArray[Sample.cFile].Type == 0)
            {
                Sample.AnalyseArray[Sample.cFile].aFlag[Sample.cPD] = false;
                Sample.AnalyseArray[Sample.cFile].Error[Sample.cPD] = false;
                Sample.RefreshCounters();
                ShowCounters();
                Sample.Report.calcMainData(Sample);
                ShowMainData();
                RecalcAndDrawPDGraphs(Refresh);
                RefreshDefectTables();
                ShowAPD();
                Saved = false;
            }

        }
        private void очиститьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveItem(true);
        }
        /// <summary>
        /// A change of unit only redraws the current pulse; no analysis data is touched.
        /// </summary>
        private void comboBoxEdIzm_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowAPD();
        }
        private void автоматическийПоФайлуToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies Report.Data into the text boxes: charge levels and frequencies with one decimal,
        /// capacitance with four and Tan with two. The FLowLevel and FLevel values are divided by
        /// 1000 and rounded to three places, then shown with one decimal. For example, 12345
        /// becomes 12.345 and is displayed as "12.3".
        /// </summary>
        public void ShowMainData()
        {
            textBoxPclA.Text = Sample.Report.Data.PDlevelA.ToString("0.0");
            textBoxPclB.Text = Sample.Report.Data.PDlevelB.ToString("0.0");
            textBoxPclC.Text = Sample.Report.Data.PDlevelC.ToString("0.0");

            textBoxFLowLevelA.Text = Math.Round(Sample.Report.Data.FLowLevelA / 1000d, 3).ToString("0.0");
            textBoxFLowLevelB.Text = Math.Round(Sample.Report.Data.FLowLevelB / 1000d, 3).ToString("0.0");
            textBoxFLowLevelC.Text = Math.Round(Sample.Report.Data.FLowLevelC / 1000d, 3).ToString("0.0");

            textBoxFLevelA.Text = Math.Round(Sample.Report.Data.FLevelA / 1000d, 3).ToString("0.0");
            textBoxFLevelB.Text = Math.Round(Sample.Report.Data.FLevelB / 1000d, 3).ToString("0.0");
            textBoxFLevelC.Text = Math.Round(Sample.Report.Data.FLevelC / 1000d, 3).ToString("0.0");

            textBoxFreqA.Text = Sample.Report.Data.freqA.ToString("0.0");
            textBoxFreqB.Text = Sample.Report.Data.freqB.ToString("0.0");
            textBoxFreqC.Text = Sample.Report.Data.freqC.ToString("0.0");

            textBoxCA.Text = Sample.Report.Data.capacitanceA.ToString("0.0000");
            textBoxCB.Text = Sample.Report.Data.capacitanceB.ToString("0.0000");
            textBoxCC.Text = Sample.Report.Data.capacitanceC.ToString("0.0000");

            textBoxTgA.Text = Sample.Report.Data.TanA.ToString("0.00");
            textBoxTgB.Text = Sample.Report.Data.TanB.ToString("0.00");
            textBoxTgC.Text = Sample.Report.Data.TanC.ToString("0.00");


        }
        /// <summary>
        /// Writes the accepted, error and not-evaluated counts into the status labels, each after
        /// its localized caption.
        /// </summary>
        public void ShowCounters()
        {
            tSAccept.Text = Properties.Resources.strAcceptPulses + " " + Sample.Accepted.ToString();
            tSError.Text = Properties.Resources.strErrorPulses + " " + Sample.Errors.ToString();
            tSNoEvaluate.Text = Properties.Resources.strNoEvaluatePulses + " " + Sample.NoEvaluate.ToString();
        }

        private void автоматическийПоВыборкеToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            if (GetPrevPD(false)) ShowAPD();
        }

        private void buttonNextFile_Click(object sender, EventArgs e)
        {
            if (GetNextPD(false)) ShowAPD();
        }
        /// <summary>
        /// This combo, comboBox1 and checkBoxFilter all redraw the graphs with false, without
        /// touching the flags.
        /// </summary>
        private void comboBoxEdAL_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalcAndDrawPDGraphs(false);
        }
        /// <summary>
        /// After a Yes answer, withdraws every acceptance in the sample. For each file, pulses
        /// below PDcount that have aFlag set lose both aFlag and Error. A pulse that was not
        /// accepted keeps its flags, so a set Error flag on it survives.
        /// </summary>
        private void отменитьПоВсейВыборкеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult res;
            string sLoc = "";
            string caption = "";
            sLoc = Properties.Resources.strDoYouRealyWantToClearSample + Environment.NewLine;
            caption = Properties.Resources.strDELETE_ANALYSE_INFORMATION;

            res = MessageBox.Show(sLoc, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);


            if (res == DialogResult.Yes)
            {
                // With a null AnalyseArray, the handler only shows a warning and changes nothing.
                if (Sample.AnalyseArray != null)
                {
                    this.Cursor = Cursors.WaitCursor;


                    for (int i = 0; i < Sample.AnalyseArray.Length; i++)
                    {
                        for (int ii = 0; ii < Sample.AnalyseArray[i].PDcount; ii++)
                        {
                            if (Sample.AnalyseArray[i].aFlag[ii])
                            {
                                Sample.AnalyseArray[i].aFlag[ii] = false;
                                Sample.AnalyseArray[i].Error[ii] = false;
                            }

                        }
                    }

                    // Entries of AControlAccept are appended back to AControl before
                    // AControlAccept is cleared, so no entry is lost. AControl is re-sorted and
                    // its table rebuilt, and the accepted table is rebuilt after the Clear, so it
                    // ends empty.
                    for (int i = 0; i < Sample.AControlAccept.Count; i++) Sample.AControl.Add(Sample.AControlAccept[i]);
                    SortAControl(Sample.AControl);
                    CreateAverageTable(true);
                    Sample.AControlAccept.Clear();
                    CreateAverageTableAccept(true);


                    Saved = false;
                    Sample.RefreshCounters();
                    ShowCounters();
                    Sample.Report.calcMainData(Sample);
                    ShowMainData();
                    RecalcAndDrawPDGraphs(true);
                    RefreshDefectTables();
                    ShowAPD();
                    // The wait cursor is restored here, on the same path that set it.
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    MessageBox.Show(CPDAexplorer.Properties.Resources.strNoMeasuresInSample, CPDAexplorer.Properties.Resources.strActionAbort, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalcAndDrawPDGraphs(false);
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Sample.Report.Data.PDlevelC = Convert.ToDouble(textBoxPclC.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Calls PDM.CalcDefectItems, then refills the A, B and C defect lists with one row for
        /// each non-null entry: the distance in metres, the percent, and Muft in metres, or strNo
        /// when Muft is -1. Each list is cleared even when its array is null, so a null array
        /// leaves an empty table.
        /// </summary>
        private void RefreshDefectTables()
        {
            int i;

            ListViewItem.ListViewSubItem[] sbItems;
            ListViewItem lvItem = null;

            PDM.CalcDefectItems();

            listViewDefectsA.Items.Clear();

            if (PDM.DefectsA != null)
            {
                for (i = 0; i < PDM.DefectsA.Length; i++)
                {
                    if (PDM.DefectsA[i] != null)
                    {
                        lvItem = new ListViewItem(PDM.DefectsA[i].Distance.ToString() + " " + CPDAexplorer.Properties.Resources.Ed_izm_m, 0);
                        // The first column holds the item text, so the subitem array has one slot
                        // fewer than the columns. Filling slots 0 and 1 needs at least three
                        // columns.
                        sbItems = new ListViewItem.ListViewSubItem[listViewDefectsA.Columns.Count - 1];
                        sbItems[0] = new ListViewItem.ListViewSubItem(lvItem, PDM.DefectsA[i].Percent.ToString());
                        if (PDM.DefectsA[i].Muft != -1)
                            sbItems[1] = new ListViewItem.ListViewSubItem(lvItem, PDM.DefectsA[i].Muft.ToString() + " " + CPDAexplorer.Properties.Resources.Ed_izm_m);
                        else
                            sbItems[1] = new ListViewItem.ListViewSubItem(lvItem, CPDAexplorer.Properties.Resources.strNo);

                        lvItem.SubItems.AddRange(sbItems);
                        listViewDefectsA.Items.Add(lvItem);

                    }
                }

            }

            listViewDefectsB.Items.Clear();
            if (PDM.DefectsB != null)
            {
                for (i = 0; i < PDM.DefectsB.Length; i++)
                {
                    if (PDM.DefectsB[i] != null)
                    {
                        lvItem = new ListViewItem(PDM.DefectsB[i].Distance.ToString() + " " + CPDAexplorer.Properties.Resources.Ed_izm_m, 0);
                        sbItems = new ListViewItem.ListViewSubItem[listViewDefectsB.Columns.Count - 1];
                        sbItems[0] = new ListViewItem.ListViewSubItem(lvItem, PDM.DefectsB[i].Percent.ToString());
                        if (PDM.DefectsB[i].Muft != -1)
                            sbItems[1] = new ListViewItem.ListViewSubItem(lvItem, PDM.DefectsB[i].Muft.ToString() + " " + CPDAexplorer.Properties.Resources.Ed_izm_m);
                        else
                            sbItems[1] = new ListViewItem.ListViewSubItem(lvItem, CPDAexplorer.Properties.Resources.strNo);
                        lvItem.SubItems.AddRange(sbItems);
                        listViewDefectsB.Items.Add(lvItem);
                    }
                }
            }

            listViewDefectsC.Items.Clear();
            if (PDM.DefectsC != null)
            {
                for (i = 0; i < PDM.DefectsC.Length; i++)
                {
                    if (PDM.DefectsC[i] != null)
                    {
                        lvItem = new ListViewItem(PDM.DefectsC[i].Distance.ToString() + " " + CPDAexplorer.Properties.Resources.Ed_izm_m, 0);
                        sbItems = new ListViewItem.ListViewSubItem[listViewDefectsC.Columns.Count - 1];
                        sbItems[0] = new ListViewItem.ListViewSubItem(lvItem, PDM.DefectsC[i].Percent.ToString());
                        if (PDM.DefectsC[i].Muft != -1)
                            sbItems[1] = new ListViewItem.ListViewSubItem(lvItem, PDM.DefectsC[i].Muft.ToString() + " " + CPDAexplorer.Properties.Resources.Ed_izm_m);
                        else
                            sbItems[1] = new ListViewItem.ListViewSubItem(lvItem, CPDAexplorer.Properties.Resources.strNo);
                        lvItem.SubItems.AddRange(sbItems);
                        listViewDefectsC.Items.Add(lvItem);
                    }
                }
            }

            // The same array references are stored in the report data, so the report lists the
            // defects just shown. This is skipped when Report is null.
            if (Sample.Report != null)
            {
                Sample.Report.Data.defA = PDM.DefectsA;
                Sample.Report.Data.defB = PDM.DefectsB;
                Sample.Report.Data.defC = PDM.DefectsC;
            }
        }
        /// <summary>
        /// Same pattern as the C field: text that cannot be parsed is ignored and PDlevelA keeps
        /// its old value.
        /// </summary>
        private void textBoxPclA_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Sample.Report.Data.PDlevelA = Convert.ToDouble(textBoxPclA.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern for PDlevelB.
        /// </summary>
        private void textBoxPclB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Sample.Report.Data.PDlevelB = Convert.ToDouble(textBoxPclB.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// SelectedIndex is cast straight to CableType, so the combo order must match the enum's
        /// numeric values. An index of -1 (nothing selected) becomes the enum value -1.
        /// </summary>
        private void comboBoxCableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Sample.Report != null)
            {
                Sample.Report.Data.CType = (ReportTestData.CableType)comboBoxCableType.SelectedIndex;
            }
        }

        /// <summary>
        /// Adds an image of the chart chosen by numG to the report appendix. The context menu is
        /// closed and the form repainted first, so the menu is not in the capture. The whole
        /// primary screen is then copied into fullImage.
        /// </summary>
        private void добавитьВПриложениеКОтчётуToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Bitmap chartImage;
            Graph g = new Graph();
            contextMenuStrip4.Close();
            this.Refresh();
            AddGraphItemForm addGraphForm;
            string tempString1;
            string tempString2 = "";

            tempString1 = comboBoxPh.Text;
            Point pCorner = new Point(0, 0);
            Bitmap fullImage = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            string strDescription;

            using (Graphics G = Graphics.FromImage(fullImage))
            {
                G.CopyFromScreen(Screen.PrimaryScreen.Bounds.X, Screen.PrimaryScreen.Bounds.Y, 0, 0, Screen.PrimaryScreen.Bounds.Size, CopyPixelOperation.SourceCopy);
            }

            // numG 0 uses CopyChart on tChart4. Values 1, 2 and 3 crop tChart1, tChart3 and
            // tChartInOne from the screen capture, and any other value crops tChartInOne2.
            if (numG == 0)
            { chartImage = g.CopyChart(tChart4, System.Drawing.Imaging.ImageFormat.Bmp); tempString2 = Properties.Resources.strAmplDistOnLen + " "; }
            else if (numG == 1)
            {
                chartImage = new Bitmap(tChart1.Width, tChart1.Height);
                Graphics GFromImage = Graphics.FromImage(chartImage);
                // Drawing the capture at minus the chart's screen position puts that position at
                // the bitmap's origin, and the bitmap's size cuts off the rest. For example, a
                // chart at screen point (300, 200) is drawn from (-300, -200).
                GFromImage.DrawImage(fullImage, -tChart1.PointToScreen(pCorner).X, -tChart1.PointToScreen(pCorner).Y);
                tempString2 = Properties.Resources.strAFdistrib + " ";

            }
            else if (numG == 2)
            {
                chartImage = new Bitmap(tChart3.Width, tChart3.Height);
                Graphics GFromImage = Graphics.FromImage(chartImage);
                GFromImage.DrawImage(fullImage, -tChart3.PointToScreen(pCorner).X, -tChart3.PointToScreen(pCorner).Y);
                tempString2 = Properties.Resources.strHistogram + " ";

            }
            else if (numG == 3)
            {
                chartImage = new Bitmap(tChartInOne.Width, tChartInOne.Height);
                Graphics GFromImage = Graphics.FromImage(chartImage);
                GFromImage.DrawImage(fullImage, -tChartInOne.PointToScreen(pCorner).X, -tChartInOne.PointToScreen(pCorner).Y);
                tempString2 = Properties.Resources.strLFandPDChart + ", ";
                // Phases 0, 1 and 2 map to A, B and C. Any other value keeps the phase combo text
                // captured at the start. The charge figure is MaxV × 1000 × Sens with no decimals;
                // for example, MaxV 0.5 and Sens 2 give "1000".
                if (Sample.AnalyseArray[Sample.cFile].Phase == 0) tempString1 = Properties.Resources.strPhase + " A, ";
                if (Sample.AnalyseArray[Sample.cFile].Phase == 1) tempString1 = Properties.Resources.strPhase + " B, ";
                if (Sample.AnalyseArray[Sample.cFile].Phase == 2) tempString1 = Properties.Resources.strPhase + " C, ";
                tempString1 = tempString1 + Sample.AnalyseArray[Sample.cFile].HVol.ToString() + Properties.Resources.Ed_izm_V + ", ";
                tempString1 = tempString1 + Sample.AnalyseArray[Sample.cFile].PDcount.ToString() + " " + Properties.Resources.strPD_ + ", ";
                tempString1 = tempString1 + (Sample.AnalyseArray[Sample.cFile].MaxV * 1000 * Sample.AnalyseArray[Sample.cFile].Sens).ToString("0") + " " + Properties.Resources.Ed_izm_pCl + ".";


            }
            else
            {
                chartImage = new Bitmap(tChartInOne2.Width, tChartInOne2.Height);
                Graphics GFromImage = Graphics.FromImage(chartImage);
                GFromImage.DrawImage(fullImage, -tChartInOne2.PointToScreen(pCorner).X, -tChartInOne2.PointToScreen(pCorner).Y);
                tempString2 = Properties.Resources.strLFandPDChart + ", ";
                tempString1 = "";


                // Finds the file whose FileName matches the current pulse of the current averaged
                // entry, in AControl when CurrentList is 0 and in AControlAccept otherwise. With
                // no match, i stays 0 and the first file is described.
                int i = 0;
                if (CurrentList == 0)
                {
                    for (int ii = 0; ii < Sample.AnalyseArray.Length; ii++)
                        if (Sample.AnalyseArray[ii].FileName == Sample.AControl[currentaverage].Items[Sample.AControl[currentaverage].currentpulse].Filename)
                        {
                            i = ii;
                            break;
                        }
                }
                else
                {
                    for (int ii = 0; ii < Sample.AnalyseArray.Length; ii++)
                        if (Sample.AnalyseArray[ii].FileName == Sample.AControlAccept[currentaverageaccept].Items[Sample.AControlAccept[currentaverageaccept].currentpulse].Filename)
                        {
                            i = ii;
                            break;
                        }
                }

                if (Sample.AnalyseArray[i].Phase == 0) tempString1 = Properties.Resources.strPhase + " A, ";
                if (Sample.AnalyseArray[i].Phase == 1) tempString1 = Properties.Resources.strPhase + " B, ";
                if (Sample.AnalyseArray[i].Phase == 2) tempString1 = Properties.Resources.strPhase + " C, ";
                tempString1 = tempString1 + Sample.AnalyseArray[i].HVol.ToString() + Properties.Resources.Ed_izm_V + ", ";
                tempString1 = tempString1 + Sample.AnalyseArray[i].PDcount.ToString() + " " + Properties.Resources.strPD_ + ", ";
                tempString1 = tempString1 + (Sample.AnalyseArray[i].MaxV * 1000 * Sample.AnalyseArray[i].Sens).ToString("0") + " " + Properties.Resources.Ed_izm_pCl + ".";
            }

            // The description is the chart kind followed by the file details. It is the text the
            // dialog shows; the stored item gets the dialog's comment.
            strDescription = tempString2 + tempString1;

            addGraphForm = new AddGraphItemForm(chartImage, strDescription, PS);
            addGraphForm.ShowDialog();
            // Only a dialog that reports dataOK changes the report. AInfo is created on first use,
            // the image is added with the user's comment, and listView3 is rebuilt, numbering the
            // images from 1.
            if (addGraphForm.dataOK)
            {
                if (Sample.Report.AInfo == null) Sample.Report.AInfo = new ReportAInfo();
                Sample.Report.AInfo.AddItem(new GraphItem(chartImage, addGraphForm.comment));

                int i;

                ListViewItem.ListViewSubItem[] sbItems;
                ListViewItem lvItem = null;


                listView3.Items.Clear();

                for (i = 0; i < Sample.Report.AInfo.Count; i++)
                {
                    lvItem = new ListViewItem(Properties.Resources.strImage + " " + (i + 1).ToString(), 0);
                    sbItems = new ListViewItem.ListViewSubItem[listView3.Columns.Count - 1];
                    sbItems[0] = new ListViewItem.ListViewSubItem(lvItem, Sample.Report.AInfo.Items[i].Description.ToString());

                    lvItem.SubItems.AddRange(sbItems);
                    listView3.Items.Add(lvItem);

                }
                listView3.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                // Auto-sizing runs first, and then the first column is fixed at 200 pixels.
                listView3.Columns[0].Width = 200;
                Saved = false;
            }
        }

        /// <summary>
        /// Records numG as 1 before the shared context menu opens, so its items act on tChart1.
        /// </summary>
        private void tChart1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                numG = 1;
                contextMenuStrip4.Show((Control)sender, e.X, e.Y);
            }
        }

        /// <summary>
        /// Only opens the dialog; the image is written in saveFileDialogGraph_FileOk when the user
        /// confirms.
        /// </summary>
        private void сохранитьВФайлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            contextMenuStrip4.Close();
            this.Refresh();
            saveFileDialogGraph.ShowDialog();

        }




        /// <summary>
        /// Unlike the appendix, every chart here, including numG 1 to 4, is taken through CopyChart
        /// rather than from a screen capture. FilterIndex is 1-based: 1 writes BMP, 2 writes JPEG,
        /// and any other index writes nothing.
        /// </summary>
        private void saveFileDialogGraph_FileOk(object sender, CancelEventArgs e)
        {
            if (saveFileDialogGraph.FileName != "")
            {
                Bitmap chartImage;
                Graph g = new Graph();
                if (numG == 0) chartImage = g.CopyChart(tChart4, System.Drawing.Imaging.ImageFormat.Bmp);
                else if (numG == 1) chartImage = g.CopyChart(tChart1, System.Drawing.Imaging.ImageFormat.Bmp);
                else if (numG == 2) chartImage = g.CopyChart(tChart3, System.Drawing.Imaging.ImageFormat.Bmp);
                else if (numG == 3) chartImage = g.CopyChart(tChartInOne, System.Drawing.Imaging.ImageFormat.Bmp);
                else chartImage = g.CopyChart(tChartInOne2, System.Drawing.Imaging.ImageFormat.Bmp);

                if (saveFileDialogGraph.FilterIndex == 1) chartImage.Save(saveFileDialogGraph.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                else if (saveFileDialogGraph.FilterIndex == 2) chartImage.Save(saveFileDialogGraph.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            }

        }

        /// <summary>
        /// A right click on the appendix list opens its menu, which holds the view and delete
        /// items.
        /// </summary>
        private void listView3_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip7.Show((Control)listView3, e.X, e.Y);
            }
        }

        /// <summary>
        /// Opens the first selected appendix item in AddGraphItemForm for viewing. A row must be
        /// selected. The dialog's result is not read, so nothing edited there is stored.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {

            AddGraphItemForm addGraphForm = new AddGraphItemForm(Sample.Report.AInfo.Items[listView3.SelectedIndices[0]].Image, Sample.Report.AInfo.Items[listView3.SelectedIndices[0]].Description, PS);
            addGraphForm.Text = Properties.Resources.strViewAppendix;
            addGraphForm.ShowDialog();
        }

        /// <summary>
        /// After confirmation, removes the first selected item and rebuilds listView3 the same way
        /// as after adding, so the image numbers close up.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            DialogResult res = DialogResult.No;



            res = MessageBox.Show(Properties.Resources.strDoYouRealyWantToDeleteImage, Properties.Resources.strDELETING_IMAGES_FROM_ANNEX, MessageBoxButtons.YesNo);

            if (res == DialogResult.Yes)
            {
                Sample.Report.AInfo.RemoveItem(listView3.SelectedIndices[0]);


                int i;

                ListViewItem.ListViewSubItem[] sbItems;
                ListViewItem lvItem = null;

                listView3.Items.Clear();

                for (i = 0; i < Sample.Report.AInfo.Count; i++)
                {
                    lvItem = new ListViewItem(Properties.Resources.strImage + " " + (i + 1).ToString(), 0);
                    sbItems = new ListViewItem.ListViewSubItem[listView3.Columns.Count - 1];
                    sbItems[0] = new ListViewItem.ListViewSubItem(lvItem, Sample.Report.AInfo.Items[i].Description.ToString());
                    lvItem.SubItems.AddRange(sbItems);
                    listView3.Items.Add(lvItem);

                }

                listView3.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                listView3.Columns[0].Width = 200;

                Saved = false;

            }
        }

        private void checkBoxFilter_CheckedChanged(object sender, EventArgs e)
        {
            RecalcAndDrawPDGraphs(false);
        }

        /// <summary>
        /// Copies tChart2 into the field b, which printDocument1_PrintPage draws. The image is
        /// scaled by 0.8 in both directions with bicubic interpolation before the preview opens.
        /// </summary>
        private void отправитьНаПечатьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Graph g = new Graph();
            this.Refresh();
            b = g.CopyChart(tChart2, System.Drawing.Imaging.ImageFormat.Bmp);
            int paperSize = printDocument1.DefaultPageSettings.PaperSize.Width;
            double ratio = (double)paperSize / (double)b.Width;
            ratio = 0.8;
            b = Graph.resizedImage(b, ratio, ratio, System.Drawing.Drawing2D.InterpolationMode.Bicubic);

            printPreviewDialog1.Document = printDocument1;
            // The printer settings from printDialog1 are applied before the preview, whose own Print
            // button sends the page to the printer; closing the preview prints nothing.
            printDocument1.PrinterSettings = printDialog1.PrinterSettings;
            printDocument1.DocumentName = "Image of PD-diagram";
            printPreviewDialog1.ShowDialog();
        }

        /// <summary>
        /// The dialog's PrinterSettings are stored whatever button closed it.
        /// </summary>
        private void настройкиПечатиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            printDialog1.ShowDialog();
            CurrentPrinterSettings = printDialog1.PrinterSettings;
        }

        /// <summary>
        /// Draws b 10 pixels from the top-left corner. HasMorePages is left unset, so one page is
        /// printed.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(b, 10, 10);
        }

        private void comboBoxConversion_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowAPD();
        }

        /// <summary>
        /// Sets the logo flag and the preview's visibility from the check box. When checked, it
        /// reloads the bitmap from LogoPath; if loading fails, the earlier Header.Logo stays.
        /// </summary>
        private void checkBoxLogo_CheckedChanged(object sender, EventArgs e)
        {
            Sample.Report.reportLogo = checkBoxLogo.Checked;
            pictureBoxLogo.Visible = checkBoxLogo.Checked;
            if (Sample.Report.reportLogo)
            {

                try
                {
                    Sample.Report.Header.Logo = new System.Drawing.Bitmap(Sample.Report.LogoPath);
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Opens the picker at the current logo path; the logo is loaded in openFileDialog1_FileOk.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = Sample.Report.LogoPath;
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// LogoPath is stored before the load is tried, so an unreadable file's path is kept while
        /// Header.Logo and the preview stay unchanged. The preview is shown only if the logo flag
        /// is set.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            Sample.Report.LogoPath = openFileDialog1.FileName;

            try
            {
                Sample.Report.Header.Logo = new System.Drawing.Bitmap(Sample.Report.LogoPath);
                pictureBoxLogo.Image = (System.Drawing.Image)Sample.Report.Header.Logo;
                pictureBoxLogo.Visible = Sample.Report.reportLogo;
            }
            catch
            {
            }
        }

        private void обновитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            showAverageGraphs();
        }

        /// <summary>
        /// A left click reuses the selection handler. A right click calls DataToExcel with 0.
        /// </summary>
        private void listViewAverage_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                listViewAverage_SelectedIndexChanged(sender, e);
            if (e.Button == MouseButtons.Right) DataToExcel(0);
        }

        /// <summary>
        /// Adds one row, with str1 as the item text and str2 in the next column, to any list view,
        /// clearing it first when needToClear is true. The list needs at least two columns so that
        /// slot 0 of the subitem array exists.
        /// </summary>
        static void addStrInList2(ListView LV, string str1, string str2, bool needToClear)
        {
            ListViewItem.ListViewSubItem[] sbItems;
            ListViewItem lvItem = null;
            if (needToClear) LV.Items.Clear();
            lvItem = new ListViewItem(str1, 0);
            sbItems = new ListViewItem.ListViewSubItem[LV.Columns.Count - 1];
            sbItems[0] = new ListViewItem.ListViewSubItem(lvItem, str2);
            lvItem.SubItems.AddRange(sbItems);
            LV.Items.Add(lvItem);
        }
    }

}

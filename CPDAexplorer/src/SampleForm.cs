/*
 * Drives a form that shows one sample: its list of recorded files, its pulse-group tables and its
 * partial-discharge charts, along with the report that belongs to it. The constructor sets the
 * thread culture and sets up the charts. It loads the report header and image list, then rebuilds
 * file paths that no longer resolve under the base folder before reloading the sample. The
 * sample's current file and pulse (cFile, cPD) and the selected group indices (currentaverage,
 * currentaverageaccept, picked by CurrentList) are shared state. The navigation helpers move that
 * state, and the enable/disable routines read it to decide which buttons work. Files whose Type is
 * not 0 are skipped when stepping between files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using System.Threading;
using System.Globalization;
using static CPDAInterface.cpdaControls;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

using System.Diagnostics;
using System.IO.Compression;
using System.Collections.Generic;

namespace CPDAexplorer
{
    public partial class SampleForm : Form
    {
        private TempContainer TempStrReport = new TempContainer();


        FileHandler tFile = new FileHandler();
        MyMath m = new MyMath();

        private string sampleFileName = "";
        private bool Saved = false;

        private byte numG = 0;

        private double tun = 0.3;

        private bool needzoom3 = true;

        private bool needzoom4 = true;


        private int PDStart = 0;

        private double PDFilterAmpl = 0;


        private bool firstchart1 = true;
        private bool firstchart4 = true;

        /// <summary>
        /// Index into Sample.AControl of the group in use; -1 means none, and CreateAverageTable
        /// resets it to -1 when the list is empty so that EnableDisableButtons1 turns off the group
        /// buttons.
        /// </summary>
        private int currentaverage = -1;
        /// <summary>
        /// Same role as currentaverage, but for Sample.AControlAccept.
        /// </summary>
        private int currentaverageaccept = -1;

        /// <summary>
        /// Chooses which group list EnableDisableButtons1 works on: 0 means Sample.AControl, any
        /// other value means Sample.AControlAccept.
        /// </summary>
        private int CurrentList = 0;

        private byte percent = 0;



        private bool MyEnabled = true;
        private bool DoCreateAverageTable = false;


        private bool NoRightButton = false;



        private System.ComponentModel.IContainer components = null;

        private List<ReportHeader> list = new List<ReportHeader>();

        public SampleForm(PDprogramm _Sample, string SampleFileName, bool _Saved, ProgrammSettings _PS)
        {
            // The culture is set before InitializeComponent so that the designer's resource
            // lookups, which use CurrentUICulture, load text in the chosen language. A language
            // code outside the four listed leaves the thread culture unchanged.
            PS = _PS;
            if (PS.Language == "en")
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
            }
            if (PS.Language == "ru")
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");
            }
            if (PS.Language == "es")
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
            }
            if (PS.Language == "zh")
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh");
            }

            InitializeComponent();


            comboBoxPhases.SelectedIndex = 0;
            Sample = _Sample;
            // When the report asks for a logo, the stored header logo is cast to an Image. If the
            // cast fails, the catch leaves the picture box visible but empty, and construction
            // goes on.
            if (Sample.Report != null)
            {
                checkBoxLogo.Checked = Sample.Report.reportLogo;
                if (Sample.Report.reportLogo)
                {
                    pictureBoxLogo.Visible = true;
                    try
                    {
                        pictureBoxLogo.Image = (System.Drawing.Image)Sample.Report.Header.Logo;
                    }
                    catch
                    { }
                }
            }

            tChart2.Axes.Left.Title.Angle = 90;
            tChart2.Axes.Left.Title.Text = Properties.Resources.Ed_izm_V;
            tChart2.Text = Properties.Resources.strRefPDPulse;
            tChart2.Axes.Bottom.Title.Text = Properties.Resources.Ed_izm_ns;
            tChart2.Axes.Bottom.Automatic = true;
            tChart2.Axes.Left.Automatic = true;
            tChart2.Visible = true;
            tChart2.Aspect.View3D = false;

            tChart2.Refresh();


            tChartAverage.Visible = true;
            tChartAverage.Aspect.View3D = false;
            tChartAverage.Axes.Bottom.Title.Text = Properties.Resources.Ed_izm_ns;
            tChartAverage.Axes.Left.Title.Text = "%/100";
            tChartAverage.Axes.Left.Title.Angle = 90;
            tChartAverage.Axes.Left.SetMinMax(-1, 1);

            tChartInOne.Text = Properties.Resources.strLFandPDChart;
            tChartInOne.Axes.Bottom.Title.Text = Properties.Resources.Ed_izm_ms;
            tChartInOne.Axes.Left.Title.Text = Properties.Resources.Ed_izm_V;
            ((Shape)tChartInOne.Axes.Left.Title).Visible = true;

            tChartInOne2.Text = Properties.Resources.strLFandPDChart;
            tChartInOne2.Axes.Bottom.Title.Text = Properties.Resources.Ed_izm_ms;
            tChartInOne2.Axes.Left.Title.Text = Properties.Resources.Ed_izm_V;
            ((Shape)tChartInOne2.Axes.Left.Title).Visible = true;

            toolTip1.SetToolTip(this.buttonPrevFile, Properties.Resources.strPreFile);
            toolTip1.SetToolTip(this.buttonPrevPulse, Properties.Resources.strPrePulse);
            toolTip1.SetToolTip(this.buttonNextFile, Properties.Resources.strNextFile);
            toolTip1.SetToolTip(this.buttonNextPulse, Properties.Resources.strNextPulse);
            this.Text = Properties.Resources.strSample;
            oldpath = "";

            // These defaults are created before any method below reads them, so the group lists
            // are never null from here on, even when the loaded sample had none.
            if (PDM == null) PDM = new PDmapNew(Sample, PS.ColorTopPD, PS.nDefects, PS);
            if (Sample.AControl == null) Sample.AControl = new List<AverageControlNew>();
            if (Sample.AControlAccept == null) Sample.AControlAccept = new List<AverageControlNew>();
            sampleFileName = SampleFileName;
            Saved = _Saved;



            comboBoxPh.SelectedIndex = 0;
            DrawLegend();
            ReadReportStr();
            // One row per stored report image, showing its description. The sample is then marked
            // unsaved.
            if (Sample.Report != null && Sample.Report.Header.Number != "")
                if (Sample.Report.AInfo != null)
                    if (Sample.Report.AInfo.Count != 0)
                    {
                        ListViewItem item1 = null;
                        listView3.Items.Clear();
                        for (int i = 0; i < Sample.Report.AInfo.Count; i++)
                        {
                            item1 = new ListViewItem(Properties.Resources.strImage + " " + (i + 1).ToString(), 0);

                            ListViewItem.ListViewSubItem[] subItems1 = new ListViewItem.ListViewSubItem[listView3.Columns.Count - 1];
                            subItems1[0] = new ListViewItem.ListViewSubItem(item1, Sample.Report.AInfo.Items[i].Description.ToString());

                            item1.SubItems.AddRange(subItems1);
                            listView3.Items.Add(item1);
                        }
                        listView3.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
                        listView3.Columns[0].Width = 200;
                        listView3.Columns[1].Width = listView3.Width - 200;

                        Saved = false;
                    }
            // A sample with no report gets a new one, numbered from the program settings, and that
            // number is shown in the form.
            if (Sample.Report == null)
            {
                Sample.Report = new ReportCPDA(PS.NumberReport, PS);
                textBoxNumber.Text = Sample.Report.Header.Number;
            }



            comboBoxCableType.SelectedIndex = (int)Sample.Report.Data.CType;
            // Checks every file entry against BasePath. When a file is missing, the Base subtree
            // is searched recursively for the same file name. The first hit becomes the new
            // relative path, found by removing the BasePath prefix. If nothing is found, the entry
            // is queued for removal.
            if (Sample.AnalyseArray != null && Sample.AnalyseArray.Length != 0)
            {
                int[] ToDel = null;
                string SToDel = "The following files are not found and removed from the library." + Environment.NewLine + Environment.NewLine;
                // Starts at 1 so the first Array.Resize makes ToDel one long; each later miss
                // grows it by one. For example, entries 2 and 5 missing gives ToDel = {2, 5}.
                int countToDel = 1;

                string SChanged = "The following paths were corrected:" + Environment.NewLine + Environment.NewLine;
                int countChanged = 0;

                for (int i = 0; i < Sample.AnalyseArray.Length; i++)
                {
                    if (!File.Exists(PS.BasePath + "\\" + Sample.AnalyseArray[i].FileName))
                    {
                        string[] f = Directory.GetFiles(PS.BasePath + "\\Base", Path.GetFileName(Sample.AnalyseArray[i].FileName), SearchOption.AllDirectories);
                        if (f.Length != 0)
                        {
                            SChanged += Sample.AnalyseArray[i].FileName + " to ";
                            string t = f[0].Replace(PS.BasePath + "\\", "");
                            // Group items point to files by name, so they are renamed here before
                            // the AnalyseArray entry changes. The comparison still uses the old
                            // name; renaming the entry first would leave the groups pointing at a
                            // name that no longer exists.
                            for (int k = 0; k < Sample.AControl.Count; k++)
                            {
                                for (int n = 0; n < Sample.AControl[k].Items.Count; n++) if (Sample.AControl[k].Items[n].Filename == Sample.AnalyseArray[i].FileName) Sample.AControl[k].Items[n].Filename = t;
                            }
                            for (int k = 0; k < Sample.AControlAccept.Count; k++)
                            {
                                for (int n = 0; n < Sample.AControlAccept[k].Items.Count; n++) if (Sample.AControlAccept[k].Items[n].Filename == Sample.AnalyseArray[i].FileName) Sample.AControlAccept[k].Items[n].Filename = t;
                            }
                            Sample.AnalyseArray[i].FileName = t;

                            SChanged += Sample.AnalyseArray[i].FileName + Environment.NewLine;
                            countChanged++;
                        }
                        else
                        {
                            // Indices are only collected here. Removal happens once after the
                            // loop, so the loop index i keeps matching AnalyseArray while the scan
                            // runs.
                            Array.Resize(ref ToDel, countToDel);
                            ToDel[ToDel.Length - 1] = i;

                            SToDel += Sample.AnalyseArray[i].FileName + Environment.NewLine;
                            countToDel++;
                        }
                    }
                }
                if (ToDel != null && ToDel.Length != 0)
                {
                    Sample.ItemRemove(ToDel);
                    MessageBox.Show(SToDel, "Warning! The following files are not found and removed from the library.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Saved = false;
                }
                if (countChanged > 0)
                {
                    MessageBox.Show(SChanged, "Warning! The following paths to files were corrected:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Saved = false;
                }
            }


            // Runs only after the paths are repaired and missing entries removed, so the reload
            // sees the corrected file list.
            GlobalReloadSample();

            comboBoxEdAL.SelectedIndex = (int)PS.EdIzm;
            comboBoxEdIzm.SelectedIndex = (int)PS.EdIzm;

            // The flag is set before the checkbox handlers are called directly, with null sender
            // and args, so the chart settings match the checkboxes' starting state.
            needautoscale = true;
            checkBox1_CheckedChanged(null, null);
            checkBox2_CheckedChanged(null, null);

        }

        /// <summary>
        /// Writes the pulses of the selected group to a spreadsheet and opens it. An index of 0
        /// uses the main group list; any other index uses the accept list. Nothing happens if that
        /// list view is disabled or has no selection.
        /// </summary>
        public void DataToExcel(int index)
        {
            int i, j, k, l, f;
            int[] d;
            List<AverageControlNew> aC;

            if (index == 0)
            {
                if (listViewAverage.Enabled && listViewAverage.SelectedIndices.Count > 0)
                {
                    f = listViewAverage.SelectedIndices[0];
                    // If the selected row is past the end of the list, it is clamped to the last
                    // group. When the list is empty this gives -1, which the f >= 0 check below
                    // rejects.
                    if (f > Sample.AControl.Count - 1) f = Sample.AControl.Count - 1;
                    aC = Sample.AControl;
                }
                else return;
            }
            else
            {
                if (listViewAverageAccept.Enabled && listViewAverageAccept.SelectedIndices.Count > 0)
                {
                    f = listViewAverageAccept.SelectedIndices[0];
                    if (f > Sample.AControlAccept.Count - 1) f = Sample.AControlAccept.Count - 1;
                    aC = Sample.AControlAccept;
                }
                else return;
            }

            if (Sample != null)
                if (aC != null && f >= 0)
                    if (aC.Count > 0 && aC[f].Items.Count > 0)
                        if (Sample.AnalyseArray != null)
                        {
                            XLSExport.ExcelDocument xls = new XLSExport.ExcelDocument();
                            xls.UserName = "OWTS diagnost";
                            xls.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                            this.Cursor = Cursors.WaitCursor;

                            // Each group item names a file and a pulse index inside it. The
                            // matching AnalyseArray entry is found by file name and falls back to
                            // entry 0 when none matches. That file is then loaded so DataPD holds
                            // its samples.
                            for (j = 0; j < aC[f].Items.Count; j++)
                            {
                                l = aC[f].Items[j].index;
                                k = 0;
                                for (i = 0; i < Sample.AnalyseArray.Length; i++)
                                    if (Sample.AnalyseArray[i].FileName == aC[f].Items[j].Filename)
                                    {
                                        k = i;
                                        break;
                                    }
                                Load_cFile(k);
                                d = new int[Sample.RefLen];
                                // The pulses sit back to back in DataPD, RefLen samples each, so
                                // pulse l starts at l * RefLen. For example, RefLen 512 and l = 3
                                // copy elements 1536 to 2047.
                                for (i = 0; i < Sample.RefLen; i++) d[i] = DataPD[i + l * Sample.RefLen];

                                // Each pulse uses three spreadsheet columns: time at j*3, sample
                                // value at j*3+1, and a narrow empty column at j*3+2 between
                                // pulses.
                                xls.ColumnWidth(j * 3, 50);
                                xls.ColumnWidth(j * 3 + 1, 50);
                                xls.ColumnWidth(j * 3 + 2, 20);

                                for (i = 0; i < Sample.RefLen - 1; i++)
                                {
                                    xls[i, j * 3].Alignment = XLSExport.Alignment.MiddleCenter;
                                    xls[i, j * 3 + 1].Alignment = XLSExport.Alignment.MiddleCenter;
                                    // Rows 0 to RefLen-2 are written. The time column is i * 1e9 /
                                    // RegPDFreq; for example, with RegPDFreq = 100000000, row 5
                                    // gets 5 * 1e9 / 1e8 = 50.
                                    xls.WriteCell(i, j * 3, (float)i * 1000000000 / SHeader.RegPDFreq);
                                    xls.WriteCell(i, j * 3 + 1, d[i]);
                                }
                            }

                            // The file is written to the current working directory under a fixed
                            // name. Create truncates any earlier file, so nothing remains past the
                            // new data.
                            FileStream output = new FileStream("table.xls", FileMode.Create);
                            xls.Save(output);
                            output.Close();

                            // Opens table.xls with the program the shell associates with that file
                            // type. This file was just written to the working directory.
                            Process p = Process.Start("table.xls");

                            this.Cursor = Cursors.Default;
                        }
        }

        /// <summary>
        /// Rebuilds listViewAverage from Sample.AControl, one row per group, showing its name and
        /// item count. Rows are coloured by phase the same way as the file list: 0 yellow, 1 green,
        /// 2 red; other phase values keep the default colour. When focus is true and groups exist,
        /// the first row is selected.
        /// </summary>
        public void CreateAverageTable(bool focus)
        {
            ListViewItem item1 = null;
            listViewAverage.Items.Clear();

            for (int i = 0; i < Sample.AControl.Count; i++)
            {
                item1 = new ListViewItem(Sample.AControl[i].name, 0);

                if (Sample.AControl[i].phase == 0) item1.BackColor = Color.LightYellow;
                if (Sample.AControl[i].phase == 1) item1.BackColor = Color.FromArgb(155, 255, 140);
                if (Sample.AControl[i].phase == 2) item1.BackColor = Color.FromArgb(254, 118, 121);

                ListViewItem.ListViewSubItem[] subItems1 = new ListViewItem.ListViewSubItem[listViewAverage.Columns.Count - 1];
                subItems1[0] = new ListViewItem.ListViewSubItem(item1, Sample.AControl[i].Items.Count.ToString());

                item1.SubItems.AddRange(subItems1);
                listViewAverage.Items.Add(item1);
            }
            if (focus)
            {
                listViewAverage.Focus();
                if (Sample.AControl.Count > 0) listViewAverage.Items[0].Selected = true;

            }
            if (Sample.AControl.Count == 0) currentaverage = -1;
        }

        /// <summary>
        /// Same as CreateAverageTable but for Sample.AControlAccept and listViewAverageAccept. Here
        /// focus only selects the first row and does not focus the list.
        /// </summary>
        public void CreateAverageTableAccept(bool focus)
        {
            ListViewItem item1 = null;
            listViewAverageAccept.Items.Clear();

            for (int i = 0; i < Sample.AControlAccept.Count; i++)
            {
                item1 = new ListViewItem(Sample.AControlAccept[i].name, 0);

                if (Sample.AControlAccept[i].phase == 0) item1.BackColor = Color.LightYellow;
                if (Sample.AControlAccept[i].phase == 1) item1.BackColor = Color.FromArgb(155, 255, 140);
                if (Sample.AControlAccept[i].phase == 2) item1.BackColor = Color.FromArgb(254, 118, 121);

                ListViewItem.ListViewSubItem[] subItems1 = new ListViewItem.ListViewSubItem[listViewAverageAccept.Columns.Count - 1];
                subItems1[0] = new ListViewItem.ListViewSubItem(item1, Sample.AControlAccept[i].Items.Count.ToString());

                item1.SubItems.AddRange(subItems1);
                listViewAverageAccept.Items.Add(item1);
            }
            if (focus)
            {
                if (Sample.AControlAccept.Count > 0) listViewAverageAccept.Items[0].Selected = true;
                
            }
            if (Sample.AControlAccept.Count == 0) currentaverageaccept = -1;
        }

        /// <summary>
        /// A negative PDStart means no filter parameters are available. In that case the PD filter
        /// checkbox is cleared and nothing is recalculated or drawn.
        /// </summary>
        public void RecalcAndDrawPDGraphs(bool InitChart)
        {
            if (checkBoxFilterPD.Checked && PDStart < 0)
            {
                MessageBox.Show(Properties.Resources.strNoFilterParameters, Properties.Resources.strAttention, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                checkBoxFilterPD.Checked = false;
            }
            else
            {
                // On first drawing the map is computed with a 0..0 range. Otherwise it uses
                // tChart4's current bottom-axis range, so a zoomed view keeps its limits after the
                // recalculation.
                if (InitChart) PDM.RecalcMap(comboBoxPh.SelectedIndex, 0, 0, checkBoxFilterPD.Checked, PDStart, checkBox3.Checked, PDFilterAmpl);
                else PDM.RecalcMap(comboBoxPh.SelectedIndex, tChart4.Axes.Bottom.Minimum, tChart4.Axes.Bottom.Maximum, checkBoxFilterPD.Checked, PDStart, checkBox3.Checked, PDFilterAmpl);
                textBox2.Text = PDM.PDIV.ToString();
            // The three charts are drawn from the map just recalculated, so they must come after
            // RecalcMap.
            PDM.DrawMapAL(tChart4, InitChart, comboBoxPh.SelectedIndex, comboBoxEdAL.SelectedIndex, PS, checkBox3.Checked, PDFilterAmpl);
            PDM.DrawMapAF(tChart1, InitChart, comboBoxPh.SelectedIndex, comboBoxEdAL.SelectedIndex);
            PDM.DrawGisPD(tChart3, InitChart, comboBoxPh.SelectedIndex);
            }
        }
        /// <summary>
        /// Applies the resource strings for PS.Language to the form's controls up to three levels
        /// deep. TeeChart controls at the second level, and everything inside them, are left
        /// unchanged.
        /// </summary>
        void translate()
        {
            foreach (Control c in this.Controls)
            {
                System.ComponentModel.ComponentResourceManager resources
                  = new System.ComponentModel.ComponentResourceManager(typeof(SampleForm));
                resources.ApplyResources(c, c.Name, new System.Globalization.CultureInfo(PS.Language));

                if (c.HasChildren)
                {
                    foreach (Control cc in c.Controls)
                    {
                        if (cc.GetType() != typeof(Steema.TeeChart.TChart))
                        {


                            resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleForm));
                            resources.ApplyResources(cc, cc.Name, new System.Globalization.CultureInfo(PS.Language));

                            {

                                if (cc.HasChildren)
                                {
                                    foreach (Control ccc in cc.Controls)
                                    {
                                        resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleForm));
                                        resources.ApplyResources(ccc, ccc.Name, new System.Globalization.CultureInfo(PS.Language));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the seven colour legend labels with pulse-count bands that are fractions of
        /// PS.ColorTopPD, truncated to int. For example, ColorTopPD = 100 gives 0-10, 10-20, 20-30,
        /// 30-40, 40-60, 60-80, and then 80 with the "and above" text.
        /// </summary>
        void DrawLegend()
        {
            string a = CPDAexplorer.Properties.Resources.strError;
            a = " " + CPDAexplorer.Properties.Resources.strPulsos;

            label17.Text = ((int)(PS.ColorTopPD * 0)).ToString() + "-" + ((int)(PS.ColorTopPD * 0.1)).ToString() + a;
            label17.ForeColor = Color.Black;
            label19.Text = ((int)(PS.ColorTopPD * 0.1)).ToString() + "-" + ((int)(PS.ColorTopPD * 0.2)).ToString() + a;
            label19.ForeColor = Color.FromArgb(98, 98, 255);
            label20.Text = ((int)(PS.ColorTopPD * 0.2)).ToString() + "-" + ((int)(PS.ColorTopPD * 0.3)).ToString() + a;
            label20.ForeColor = Color.FromArgb(115, 214, 238);
            label21.Text = ((int)(PS.ColorTopPD * 0.3)).ToString() + "-" + ((int)(PS.ColorTopPD * 0.4)).ToString() + a;
            label21.ForeColor = Color.FromArgb(111, 251, 129);
            label22.Text = ((int)(PS.ColorTopPD * 0.4)).ToString() + "-" + ((int)(PS.ColorTopPD * 0.6)).ToString() + a;
            label22.ForeColor = Color.FromArgb(252, 248, 92);
            label23.Text = ((int)(PS.ColorTopPD * 0.6)).ToString() + "-" + ((int)(PS.ColorTopPD * 0.8)).ToString() + a;
            label23.ForeColor = Color.FromArgb(241, 136, 31);
            label24.Text = ((int)(PS.ColorTopPD * 0.8)).ToString() + "-" + CPDAexplorer.Properties.Resources.strAndAbove + a;
            label24.ForeColor = Color.Red;

        }


        /// <summary>
        /// Refills the segment list and the file list and refreshes both button sets. It counts
        /// files per phase and stores those counts in the report data. It also redraws the current
        /// pulse when its file has Type 0, or whenever there is no file list at all.
        /// </summary>
        public void refreshSampleInfo()
        {
            ListViewItem item1 = null;

            int phA = 0;
            int phB = 0;
            int phC = 0;

            listView2.Items.Clear();
            // One row per cable segment: its number from 1 and its length with the metre unit from
            // resources.
            for (int i = 0; i < Sample.nSeg; i++)
            {
                item1 = new ListViewItem((i + 1).ToString(), 0);

                ListViewItem.ListViewSubItem[] subItems1 = new ListViewItem.ListViewSubItem[listView2.Columns.Count - 1];
                subItems1[0] = new ListViewItem.ListViewSubItem(item1, Sample.SLen[i].ToString() + Properties.Resources.Ed_izm_m);

                item1.SubItems.AddRange(subItems1);
                listView2.Items.Add(item1);
            }
            
            EnableDisableButtons();
            EnableDisableButtons1();

            listView1.Items.Clear();
            if (Sample.AnalyseArray != null)
            {
                for (int i = 0; i < Sample.AnalyseArray.Length; i++)
                {
                    item1 = new ListViewItem(Sample.AnalyseArray[i].FileName, 0);

                    ListViewItem.ListViewSubItem[] subItems1 = new ListViewItem.ListViewSubItem[listView1.Columns.Count - 1];
                    subItems1[0] = new ListViewItem.ListViewSubItem(item1, Sample.AnalyseArray[i].PDcount.ToString());
                    // The amplitude column is MaxV * 1000 * Sens, rounded to a whole number by the
                    // "0" format. For example, MaxV 0.0025 and Sens 2 show 5.
                    subItems1[1] = new ListViewItem.ListViewSubItem(item1, (Sample.AnalyseArray[i].MaxV * 1000 * Sample.AnalyseArray[i].Sens).ToString("0"));

                    // Phase 0, 1 and 2 show as A, B and C and are counted. Any other value shows
                    // "N.A", is not counted and keeps the default row colour.
                    string phase = "N.A";
                    if (Sample.AnalyseArray[i].Phase == 0)
                    {
                        phA++;
                        phase = "A";
                        item1.BackColor = Color.LightYellow;
                    }
                    if (Sample.AnalyseArray[i].Phase == 1)
                    {
                        phB++;
                        phase = "B";
                        item1.BackColor = Color.FromArgb(155, 255, 140);
                    }
                    if (Sample.AnalyseArray[i].Phase == 2)
                    {
                        phC++;
                        phase = "C";
                        item1.BackColor = Color.FromArgb(254, 118, 121);
                    }
                    subItems1[2] = new ListViewItem.ListViewSubItem(item1, phase);
                    if (Sample.AnalyseArray[i].Inverse) subItems1[3] = new ListViewItem.ListViewSubItem(item1, CPDAexplorer.Properties.Resources.strYes);
                    else subItems1[3] = new ListViewItem.ListViewSubItem(item1, CPDAexplorer.Properties.Resources.strNo);

                    subItems1[4] = new ListViewItem.ListViewSubItem(item1, Sample.AnalyseArray[i].HVol.ToString());
                    subItems1[5] = new ListViewItem.ListViewSubItem(item1, Sample.AnalyseArray[i].PCl.ToString());
                    subItems1[6] = new ListViewItem.ListViewSubItem(item1, Sample.AnalyseArray[i].Cinfo.CLen.ToString());

                    item1.SubItems.AddRange(subItems1);
                    listView1.Items.Add(item1);
                }
                if (Sample.AnalyseArray.Length != 0)
                {
                    textBoxLenDevice.Text = Sample.CableLen.ToString();

                    // cFile indexes the array right after the non-empty check, so it is assumed to
                    // lie within the list.
                    if (Sample.AnalyseArray[Sample.cFile].Type == 0)
                    {
                        ShowAPD();
                        checkBoxViewSource.Checked = true;
                        showAverageGraphs();
                    }
                }
                listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
                // If the file-name column auto-sizes to more than half the list width, its width
                // is halved, which leaves room for the other columns.
                if (listView1.Columns[0].Width > listView1.Width / 2) listView1.Columns[0].Width = listView1.Columns[0].Width / 2;
            }
            else
            {
                ShowAPD();
                showAverageGraphs();
            }

            if (Sample.Report != null)
            {
                if (Sample.Report.Data != null)
                {
                    // The per-phase totals from the loop above replace the report's stored counts.
                    // They stay 0 when there are no files.
                    Sample.Report.Data.countA = phA;
                    Sample.Report.Data.countB = phB;
                    Sample.Report.Data.countC = phC;
                }
            }
        }
        /// <summary>
        /// Looks forward from cFile + 1 for a file with Type 0. cFile is a value copy, so
        /// Sample.cFile is not changed. For example, types [0, 3, 3, 0] with cFile 0 return true at
        /// index 3. The last index, or a null array, gives false.
        /// </summary>
        private bool IfNextFile(int cFile)
        {
            bool be = false;
            if (Sample.AnalyseArray != null)
            {
                while (cFile < Sample.AnalyseArray.Length - 1)
                {
                    cFile++;
                    if (Sample.AnalyseArray[cFile].Type == 0)
                    {
                        be = true;
                        break;
                    }
                }
            }
            return be;
        }
        /// <summary>
        /// Mirror of IfNextFile that scans backward from cFile - 1. cFile 0 or an empty array gives
        /// false.
        /// </summary>
        private bool IfPrevFile(int cFile)
        {
            bool be = false;
            if (Sample.AnalyseArray != null)
                if (Sample.AnalyseArray.Length != 0)
                {
                    while (cFile > 0)
                    {
                        cFile--;
                        if (Sample.AnalyseArray[cFile].Type == 0)
                        {
                            be = true;
                            break;
                        }
                    }
                }
            return be;
        }
        /// <summary>
        /// The previous buttons are enabled when an earlier Type-0 file exists or the current pulse
        /// is past the first one. The next buttons are enabled when a later Type-0 file exists or
        /// cPD is below the last pulse, PDcount - 1.
        /// </summary>
        private void EnableDisableButtons()
        {
            if (IfPrevFile(Sample.cFile) || Sample.cPD > 0)
            {
                this.buttonPrevFile.Enabled = true;
                this.buttonPrevPulse.Enabled = true;
            }
            else
            {
                this.buttonPrevFile.Enabled = false;
                this.buttonPrevPulse.Enabled = false;
            }
            if (Sample.AnalyseArray != null && Sample.AnalyseArray.Length != 0)
            {
                if (IfNextFile(Sample.cFile) || Sample.cPD < Sample.AnalyseArray[Sample.cFile].PDcount - 1)
                {
                    this.buttonNextFile.Enabled = true;
                    this.buttonNextPulse.Enabled = true;
                }
                else
                {
                    this.buttonNextFile.Enabled = false;
                    this.buttonNextPulse.Enabled = false;
                }

                // A current file of Type 3 is not left on screen. The sample moves to the next
                // Type-0 file, or to the previous one if there is none ahead. The pulse is then
                // redrawn and the buttons are checked again for the new position.
                if (Sample.AnalyseArray[Sample.cFile].Type == 3)
                {
                    if (IfNextFile(Sample.cFile))
                    {
                        NextFileAndSkipNextTg();
                        ShowAPD();
                        EnableDisableButtons();
                    }
                    else if (IfPrevFile(Sample.cFile))
                    {
                        PrevFileAndSkipPrevTg();
                        ShowAPD();
                        EnableDisableButtons();
                    }
                }
            }
            else
            {
                this.buttonNextFile.Enabled = false;
                this.buttonNextPulse.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the group navigation and edit buttons for the list chosen by CurrentList. Prev/next
        /// follow the group's currentpulse against its item count. buttonAddFromGroup is enabled
        /// only for the main list, and button5 only for the accept list.
        /// </summary>
        private void EnableDisableButtons1()
        {
            if (CurrentList == 0)
            {
                // Everything inside this branch needs a valid selected group. With no selection or
                // an empty list, every button in the set is disabled in the else branch.
                if (Sample.AControl != null && currentaverage >= 0 && Sample.AControl.Count > 0 && Sample.AControl[currentaverage] != null)
                {
                    if (currentaverage < 0 || Sample.AControl[currentaverage].Items.Count == 0)
                    {
                        this.buttonNextFile1.Enabled = false;
                        this.buttonNextPulse1.Enabled = false;
                        this.buttonPrevFile1.Enabled = false;
                        this.buttonPrevPulse1.Enabled = false;
                    }
                    else
                    {
                        if (Sample.AControl[currentaverage].currentpulse > 0)
                        {
                            this.buttonPrevFile1.Enabled = true;
                            this.buttonPrevPulse1.Enabled = true;
                        }
                        else
                        {
                            this.buttonPrevFile1.Enabled = false;
                            this.buttonPrevPulse1.Enabled = false;
                        }
                        // Next is enabled while currentpulse is below the last item index. For
                        // example, 4 items allow next up to currentpulse 2.
                        if (Sample.AControl[currentaverage].currentpulse < Sample.AControl[currentaverage].Items.Count - 1)
                        {
                            this.buttonNextFile1.Enabled = true;
                            this.buttonNextPulse1.Enabled = true;
                        }
                        else
                        {
                            this.buttonNextFile1.Enabled = false;
                            this.buttonNextPulse1.Enabled = false;
                        }
                    }
                    if (Sample.AControl[currentaverage].Items.Count > 0)
                    {
                        buttonAdd.Enabled = true;
                        buttonDeclean.Enabled = true;
                        buttonAddFromGroup.Enabled = true;
                    }
                    else
                    {
                        buttonAdd.Enabled = false;
                        buttonDeclean.Enabled = false;
                        buttonAddFromGroup.Enabled = false;
                    }
                    button5.Enabled = false;
                    if (currentaverage >= 0) buttonDelete.Enabled = true; else buttonDelete.Enabled = false;
                }
                else
                {
                    this.buttonNextFile1.Enabled = false;
                    this.buttonNextPulse1.Enabled = false;
                    this.buttonPrevFile1.Enabled = false;
                    this.buttonPrevPulse1.Enabled = false;
                    buttonAdd.Enabled = false;
                    buttonDeclean.Enabled = false;
                    buttonDelete.Enabled = false;
                    buttonAddFromGroup.Enabled = false;
                    button5.Enabled = false;
                }
            }
            else
            {
                //контрольные периодические импульсы
                if (Sample.AControlAccept != null && currentaverageaccept >= 0 && Sample.AControlAccept.Count > 0 && Sample.AControlAccept[currentaverageaccept] != null)
                {
                    if (currentaverageaccept < 0 || Sample.AControlAccept[currentaverageaccept].Items.Count == 0)
                    {
                        this.buttonNextFile1.Enabled = false;
                        this.buttonNextPulse1.Enabled = false;
                        this.buttonPrevFile1.Enabled = false;
                        this.buttonPrevPulse1.Enabled = false;
                    }
                    else
                    {
                        if (Sample.AControlAccept[currentaverageaccept].currentpulse > 0)
                        {
                            this.buttonPrevFile1.Enabled = true;
                            this.buttonPrevPulse1.Enabled = true;
                        }
                        else
                        {
                            this.buttonPrevFile1.Enabled = false;
                            this.buttonPrevPulse1.Enabled = false;
                        }
                        if (Sample.AControlAccept[currentaverageaccept].currentpulse < Sample.AControlAccept[currentaverageaccept].Items.Count - 1)
                        {
                            this.buttonNextFile1.Enabled = true;
                            this.buttonNextPulse1.Enabled = true;
                        }
                        else
                        {
                            this.buttonNextFile1.Enabled = false;
                            this.buttonNextPulse1.Enabled = false;
                        }
                    }
                    if (Sample.AControlAccept[currentaverageaccept].Items.Count > 0)
                    {
                        buttonAdd.Enabled = true;
                        buttonDeclean.Enabled = true;
                    }
                    else
                    {
                        buttonAdd.Enabled = false;
                        buttonDeclean.Enabled = false;
                    }
                    buttonAddFromGroup.Enabled = false;
                    button5.Enabled = true;
                    if (currentaverageaccept >= 0) buttonDelete.Enabled = true; else buttonDelete.Enabled = false;
                }
                else
                {
                    this.buttonNextFile1.Enabled = false;
                    this.buttonNextPulse1.Enabled = false;
                    this.buttonPrevFile1.Enabled = false;
                    this.buttonPrevPulse1.Enabled = false;
                    buttonAdd.Enabled = false;
                    buttonDeclean.Enabled = false;
                    buttonDelete.Enabled = false;
                    buttonAddFromGroup.Enabled = false;
                    button5.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Moves Sample.cFile forward to the next Type-0 file and starts at its first pulse. If the
        /// last index is reached and it is not Type 0, cFile and cPD go back to their saved values,
        /// so the position is left as it was.
        /// </summary>
        private void NextFileAndSkipNextTg()
        {
            int TempPD = Sample.cPD;
            int TempFile = Sample.cFile;
            if (Sample.AnalyseArray != null)
            {
                while (true)
                {
                    Sample.cFile++;
                    if (Sample.AnalyseArray[Sample.cFile].Type == 0)
                    {
                        Sample.cPD = 0;
                        break;
                    }
                    // The type test comes before this check, so a Type-0 file at the last index is
                    // still accepted.
                    if (Sample.cFile == Sample.AnalyseArray.Length - 1)
                    {
                        Sample.cPD = TempPD;
                        Sample.cFile = TempFile;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Moves Sample.cFile backward to the previous Type-0 file and places cPD on that file's
        /// last pulse, PDcount - 1, so stepping back continues from the end. If index 0 is reached
        /// without a match, the saved position is restored.
        /// </summary>
        private void PrevFileAndSkipPrevTg()
        {
            int TempPD = Sample.cPD;
            int TempFile = Sample.cFile;
            if (Sample.AnalyseArray != null)
            {
                while (true)
                {
                    Sample.cFile--;
                    if (Sample.AnalyseArray[Sample.cFile].Type == 0)
                    {
                        Sample.cPD = Sample.AnalyseArray[Sample.cFile].PDcount - 1;
                        break;
                    }
                    if (Sample.cFile == 0)
                    {
                        Sample.cPD = TempPD;
                        Sample.cFile = TempFile;
                        break;
                    }
                }
            }
        }
    }
}

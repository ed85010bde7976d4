/*
 * Lists the measurement folders under PS.BasePath as a tree, and selecting a file loads its header
 * into TreeHeader. Depending on extension and typeFile, it then draws pulse, calibration or
 * sinusoid charts and fills the parameter tables. Every chart reads the sample buffers held by
 * cpdaControls and turns raw ADC counts into volts through its tv method. ShowDimInOneWindow fills
 * the times array that FindPD later reads, and it then calls ShowOnePD for the current pulse.
 * refreshCalibData seeds cT1 and cT2 from the header before CalcParam replaces them with the
 * analysed positions.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CPDAInterface;

namespace CPDAexplorer
{
    /// <summary>
    /// Основная форма РКЧД обозревателя
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Заполнение дерева
        /// </summary>
        private void PopulateTreeView()
        {
            // Clearing first means a missing Base folder leaves an empty tree rather than a stale
            // one.
            treeView1.Nodes.Clear();
            TreeNode rootNode = null;

            // Only the Base subfolder of PS.BasePath is scanned; the single-element array is the
            // shape GetDirectories takes.
            var info = new DirectoryInfo[] { new DirectoryInfo(PS.BasePath + "\\Base") };
            if (info[0].Exists)
            {
                // GetDirectories builds the node tree and hands the root back through the ref
                // argument; rootNode stays null until then, so it is only added inside this
                // branch.
                GetDirectories(info, ref rootNode, true);
                treeView1.Nodes.Add(rootNode);
                // Setting SelectedNode in code raises AfterSelect, so the root's path goes through
                // treeView1_AfterSelect once; a folder path fails File.Exists there and nothing is
                // loaded.
                treeView1.SelectedNode = rootNode;
                treeView1.SelectedNode.Expand();
            }
        }
        
        /// <summary>
        /// Загрузка формы
        /// </summary>
        private void Form1_Load(System.Object sender, EventArgs e)
        {
            // DataProcess calls back through MAction; pointing it at Form2.GetSetup lets that
            // library open the setup routine without a reference to this form.
            CPDAInterface.DataProcess.MAction = new System.Action(Form2.GetSetup);
            // Both flags are cleared before the status thread starts, so StatusLoop begins from a
            // known state.
            EndProc = NeedEndProc = false;
            // IsBackground lets the process exit when the forms close without waiting for
            // StatusLoop.
            new System.Threading.Thread(StatusLoop) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Подгонка контролов под разрешение экрана
        /// </summary>
        private void resize(Control CC, float kkh, float kkw)
        {
            // Only children are scaled; the container CC keeps its own size and position.
            foreach (Control CO in CC.Controls)
            {
                // kkh scales heights and Y coordinates, kkw widths and X coordinates; rounding
                // away from zero turns 10.5 into 11 rather than the banker's 10.
                CO.Height = (int)Math.Round(CO.Height * kkh, MidpointRounding.AwayFromZero);
                CO.Width = (int)Math.Round(CO.Width * kkw, MidpointRounding.AwayFromZero);
                CO.Location = new System.Drawing.Point((int)Math.Round(CO.Location.X * kkw, MidpointRounding.AwayFromZero), (int)Math.Round(CO.Location.Y * kkh, MidpointRounding.AwayFromZero));

                // Recursion reaches nested containers, so each level is scaled once relative to
                // its own parent.
                if (CO.Controls.Count != 0)
                    resize(CO, kkh, kkw);
            }
        }

        /// <summary>
        /// Процедура проверки существования каталога 
        /// </summary>
        /// <param name="path">Имя каталога</param>
        public void CheckAndCreate(String path)
        { 
            // A failure is not passed to the caller; it is shown in a message box and the method
            // returns normally, so callers cannot tell whether the directory now exists.
            if(!Directory.Exists(path))
            {
                try
                {
                  Directory.CreateDirectory(path);
                }
                catch (Exception a)
                {
                    MessageBox.Show(a.Message, Properties.Resources.strMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Выход
        /// </summary>
        private void настройкиToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // Exits the whole application, not just this form.
            Application.Exit();
        }

        /// <summary>
        /// Кликинг по дереву
        /// </summary>
        private void treeView1_NodeMouseClick(Object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only the right button is handled here; left clicks are handled by AfterSelect alone.
            if (e.Button == MouseButtons.Right)
            {
                // Selecting the clicked node first makes the menu act on it and, through
                // AfterSelect, loads it if it is a measurement file.
                treeView1.SelectedNode = e.Node;
                // The folder items show for nodes with the "folder" image key and for the root at
                // level 0, whatever its image.
                if (treeView1.SelectedNode.ImageKey == "folder" || treeView1.SelectedNode.Level == 0)
                {
                    свойстваToolStripMenuItem.Visible = true;
                    папкаРегистрацииToolStripMenuItem.Visible = true;
                    открытьПапкуВПроводникеToolStripMenuItem.Visible = true;

                }
                else
                {
                    свойстваToolStripMenuItem.Visible = false;
                    папкаРегистрацииToolStripMenuItem.Visible = false;
                    открытьПапкуВПроводникеToolStripMenuItem.Visible = false;
                }
                // e.X and e.Y are relative to the tree, so the tree's location is added to place
                // the menu in form coordinates.
                contextMenuStrip1.Show(this,treeView1.Location.X+e.X,treeView1.Location.Y+e.Y);
            }
        }

        /// <summary>
        /// Добавление строки в список параметров
        /// </summary>
        private void addStrInList2(ListView LV, string str1, string str2, bool needToClear)
        {
            ListViewItem LVI = null;
            ListViewItem.ListViewSubItem[] LVSI;
            // With needToClear set, the new row becomes the only one; callers pass true for the
            // first row of a fresh table.
            if (needToClear) LV.Items.Clear();
            LVI = new ListViewItem(str1, 0);
            // One slot per column after the first, but only slot 0 is filled, so the list needs at
            // least two columns or the next line throws.
            LVSI = new ListViewItem.ListViewSubItem[LV.Columns.Count - 1];
            LVSI[0] = new ListViewItem.ListViewSubItem(LVI, str2);
            LVI.SubItems.AddRange(LVSI);
            LV.Items.Add(LVI);
        }

        /// <summary>
        /// Показывает все ЧР в едином графике
        /// </summary>
        private void ShowDimInOneWindow()
        {
            // Arrays are sized before the NLF check, which is valid for a zero length.
            double[] timePoints = new double[TreeHeader.NLF]; // точки временной оси
            double[] amplPoints = new double[TreeHeader.NLF]; // точки амплитудной оси (тут крутим в вольтах)
            int i;

            MyMath m = new MyMath();
            int pdIndex, ww2, min, max;
            double pdTimePoint = 0;
            // Length of one pulse block in DataPD; each block is read below as samples followed by
            // a trailing time index.
            int aLenInPulses = cpdaControls.cInd(TreeHeader.Dparams.nReg);
            int[] maxPDamplitudes = new int[TreeHeader.NPart], minPDamplitudes = new int[TreeHeader.NPart];
            String DataTime;
            double PD_lev_pCl;

            // With no LF samples nothing is drawn and the chart keeps its previous content.
            if (TreeHeader.NLF == 0) return;

            tChartInOne.Visible = true;

            // заполняем массив со временными точками
            for (i = 0; i < TreeHeader.NLF; i++)
            {
                // Index to milliseconds: at a RegLFFreq of 10000, sample 25 sits at 2.5 ms.
                timePoints[i] = (i * 1000.0 / TreeHeader.RegLFFreq);
            }

            // получаем точки амплитудной оси в дельтах и переводим их в В
            for (i = 0; i < TreeHeader.NLF; i++)
            {
                // tv converts raw counts to volts with the "SLOW_ADC" scale from TreeHeader.
                amplPoints[i] = cpdaControls.tv(cpdaControls.DataLF[i], "SLOW_ADC", TreeHeader);
            }

            // настраиваем внешний вид
            tChartInOne.Aspect.View3D = false;
            tChartInOne.Axes.Left.Automatic = true;
            tChartInOne.Axes.Bottom.Automatic = true;
            tChartInOne.Text = Properties.Resources.strLFandPDChart;
            tChartInOne.Axes.Bottom.Title.Text = Properties.Resources.Ed_izm_ms;
            tChartInOne.Axes.Left.Title.Text = Properties.Resources.Ed_izm_V;
            tChartInOne.Axes.Left.Title.Visible = true;

            //Формируем ось частотного сигнала
            Steema.TeeChart.Styles.Line line1 = new Steema.TeeChart.Styles.Line { Color = System.Drawing.Color.Red };
            line1.LinePen.Width = 1;
            // Series are rebuilt on every call, so index 0 is the LF line and index 1 the pulse
            // bars added below.
            tChartInOne.Series.Clear();
            tChartInOne.Series.Add(line1);
            tChartInOne.Series[0].Clear();

            for (i = 0; i < TreeHeader.NLF; i++)
                tChartInOne.Series[0].Add(timePoints[i], amplPoints[i]);

            // PDscale is 5% of the LF peak with a floor of 500: a 20000 V peak gives 1000, while a
            // 4000 V peak gives 200, which is raised to 500.
            double tmpScale = tChartInOne.Series[0].MaxYValue();
            double PDscale = tmpScale * 500.0 / 10000.0;
            if (PDscale < 500)
                PDscale = 500;

            // times holds each pulse position in ms; FindPD reads it to map a click to a pulse, so
            // it is rebuilt whenever a file is shown.
            times = new double[TreeHeader.NPart];
            
            //Формирование столбцов ЧР
            Steema.TeeChart.Styles.Bar barr = new Steema.TeeChart.Styles.Bar { Color = System.Drawing.Color.DarkBlue };
            barr.Marks.Visible = false;
            barr.Pen.Visible = false;
            tChartInOne.Series.Add(barr);
            tChartInOne.Series[1].Clear();

            for (i = 0; i < TreeHeader.NPart; i++)
            {
                // Extremes come from block i, starting at i*aLenInPulses; they are kept for the
                // level calculations below.
                min = m.GetMinimum(cpdaControls.DataPD, i * aLenInPulses, aLenInPulses - 1);
                max = m.GetMaximum(cpdaControls.DataPD, i * aLenInPulses, aLenInPulses - 1);

                maxPDamplitudes[i] = max;
                minPDamplitudes[i] = min;

                // The bar keeps the sign of the chosen extreme, so it can point below the axis.
                if (m.MinIndex < m.MaxIndex)
                    ww2 = min;
                else
                    ww2 = max;

                // The last element of each block holds the pulse's sample index, not an amplitude;
                // multiplying by TimeConst and then 1000 gives the millisecond axis value.
                pdIndex = cpdaControls.DataPD[aLenInPulses*(i+1)-1];
                pdTimePoint = (double)pdIndex * (double)TreeHeader.TimeConst;
                times[i] = pdTimePoint * 1000.0;
                
                // Bar height is volts × PDscale × (trackBar1.Value + 1), so the slider at 0 leaves
                // the scale unchanged and at 3 quadruples it.
                tChartInOne.Series[1].Add(pdTimePoint * 1000.0, cpdaControls.tv(ww2, "FAST_ADC", TreeHeader) * PDscale * (trackBar1.Value + 1));
            }
            barr.CustomBarWidth = 2;

            // Only a positive count from CheckPDInfo is appended to the title in brackets.
            int N_PD_real_ = cpdaControls.CheckPDInfo(aLenInPulses, TreeHeader.NPart);
            if (N_PD_real_ > 0)
                tChartInOne.Text = Properties.Resources.strLFandPDChart + "[" + N_PD_real_.ToString() + "]";
            
            // вычисляем максимальный уровень ЧР
            if (TreeHeader.NPart != 0)
            {
                // PDlevel takes the single largest magnitude over all pulses, positive or
                // negative, in volts × sensitivity × 1000; it is stored in TreeHeader, where
                // FillMeasureParamsTable and textBoxQ read it.
                var x = cpdaControls.tv(m.GetMaximum(maxPDamplitudes, 0, maxPDamplitudes.Length), "FAST_ADC", TreeHeader);
                var d = cpdaControls.tv(m.GetMinimum(minPDamplitudes, 0, minPDamplitudes.Length), "FAST_ADC", TreeHeader);
                TreeHeader.PDlevel = (float)(TreeHeader.Dparams.sensitivity * Math.Max(Math.Abs(x), Math.Abs(d)) * 1000);
            }

            // вычисляем уровень разряда в пкл
            if (TreeHeader.NPart != 0)
            {
                double ww3 = 0;
                for(i=0;i<TreeHeader.NPart;i++)
                {
                    // Math.Abs(int.MinValue) throws OverflowException, so that value is raised by
                    // one before magnitudes are taken.
                    if (minPDamplitudes[i] == int.MinValue)
                        minPDamplitudes[i]++;
                    // Each pulse adds its larger magnitude: max 120 with min -80 adds 120, and max
                    // 30 with min -90 adds 90; these two average to 105 counts.
                    ww3 += Math.Abs(maxPDamplitudes[i]) > Math.Abs(minPDamplitudes[i]) ? Math.Abs(maxPDamplitudes[i]) : Math.Abs(minPDamplitudes[i]);
                }
                // The average is rounded to whole counts and then converted the same way as the
                // maximum level.
                int ww4 = (int)Math.Round(ww3 / TreeHeader.NPart);
                PD_lev_pCl = TreeHeader.Dparams.sensitivity * cpdaControls.tv(ww4, "FAST_ADC", TreeHeader) * 1000;
            }
            else
                PD_lev_pCl = 0;

            // частота сигнала
            textBoxFreq.Text = TreeHeader.FreqLF.ToString("0.0");

            // уровень ЧР
            textBoxQ.Text = TreeHeader.PDlevel.ToString("0");

            // дата регистрации
            DataTime = TreeHeader.DDay + "." + TreeHeader.DMonth + "." + TreeHeader.DYear + "  " + TreeHeader.DHour + ":" + TreeHeader.DMin + ":" + TreeHeader.DSec;
            // Date parts are joined without padding, so a minute of 5 shows as "5", not "05".
            textBoxTime.Text = DataTime;
            textBoxHV.Text = TreeHeader.Dparams.HVol.ToString();
            textBoxPCL.Text = TreeHeader.Dparams.pCl.ToString();
            textBoxTreg.Text = TreeHeader.Dparams.timeReg.ToString();

            // файловая информация
            textBoxALen.Text = TreeHeader.CInfo.CLen.ToString();
            textBoxATime.Text = TreeHeader.CInfo.CalibTime.ToString();
            // Shows 299.792458 divided by KuMain with one decimal; a KuMain of 2 shows 149.9.
            textBoxAKu.Text = (299.792458 / TreeHeader.CInfo.KuMain).ToString("0.0");
            // Runs after PDlevel is set above, because the table prints it.
            FillMeasureParamsTable(PD_lev_pCl);
            
            // true resets the stored cursor positions, so the current pulse is analysed from
            // scratch.
            ShowOnePD(true);
        }

        /// <summary>
        /// Выводим новые параметры выборки
        /// </summary>
        private void FillMeasureParamsTable(double aDPLevel)
        {
            ListViewItem LVI = null;
            ListViewItem.ListViewSubItem[] LVSI;
            listViewParamsOfSample.Items.Clear();
            LVI = new ListViewItem(Properties.Resources.strVoltage + ", " + Properties.Resources.Ed_izm_V, 0);
            LVSI = new ListViewItem.ListViewSubItem[listViewParamsOfSample.Columns.Count - 1];
            LVSI[0] = new ListViewItem.ListViewSubItem(LVI, TreeHeader.Dparams.HVol.ToString());
            LVI.SubItems.AddRange(LVSI);
            listViewParamsOfSample.Items.Add(LVI);
            // Rows are added in display order; only this first call clears the list.
            addStrInList2(listViewParamsOfSample, Properties.Resources.strVoltage + ", " + Properties.Resources.Ed_izm_V, TreeHeader.Dparams.HVol.ToString(), true);
            // RMS is the peak divided by √2, rounded to whole volts: 10000 gives 7071.
            addStrInList2(listViewParamsOfSample, Properties.Resources.strVoltageRMS + ", " + Properties.Resources.Ed_izm_V, (TreeHeader.Dparams.HVol / Math.Sqrt(2)).ToString("0"), false);
            addStrInList2(listViewParamsOfSample, Properties.Resources.strPDTreshold, TreeHeader.Dparams.pCl.ToString(), false);
            addStrInList2(listViewParamsOfSample, Properties.Resources.strPDRegTime, TreeHeader.Dparams.timeReg.ToString(), false);
            // Version 4 gets the Ed_izm_nClvsVus unit label, matching FillPulseParamsTable, where
            // version 4 reports area instead of amplitude.
            if (TreeHeader.version == 4)
                addStrInList2(listViewParamsOfSample, Properties.Resources.strChSens + ", " + Properties.Resources.Ed_izm_nClvsVus, TreeHeader.Dparams.sensitivity.ToString("0.000"), false);
            else
                addStrInList2(listViewParamsOfSample, Properties.Resources.strChSens + ", " + Properties.Resources.Ed_izm_nClvsV, TreeHeader.Dparams.sensitivity.ToString("0.000"), false);
            addStrInList2(listViewParamsOfSample, Properties.Resources.strNumOfPD, TreeHeader.NPart.ToString(), false);
            addStrInList2(listViewParamsOfSample, Properties.Resources.strPDLevel_pCl + "(" + Properties.Resources.strMaximum + ")", TreeHeader.PDlevel.ToString("0.0"), false);
            addStrInList2(listViewParamsOfSample, Properties.Resources.strPDLevel_pCl + "(" + Properties.Resources.strMiddle + ")", aDPLevel.ToString("0.0"), false);
            addStrInList2(listViewParamsOfSample, Properties.Resources.strCLLen + ", " + Properties.Resources.Ed_izm_m, TreeHeader.CInfo.CLen.ToString(), false);
            addStrInList2(listViewParamsOfSample, Properties.Resources.strKu1, (299.792458 / TreeHeader.CInfo.KuMain).ToString("0.0"), false);
            // TYPE_FILTER values 1 to 4 print BP, BS, HP or LP; HP shows only FREQ1, LP only
            // FREQ2, and any other value prints "None".
            if (TreeHeader.CInfo.TYPE_FILTER == 1)
                addStrInList2(listViewParamsOfSample, "Filter, MHz", "BP " + TreeHeader.CInfo.FREQ1.ToString("0.0") + ";" + TreeHeader.CInfo.FREQ2.ToString("0.0"), false);
            else if (TreeHeader.CInfo.TYPE_FILTER == 2)
                addStrInList2(listViewParamsOfSample, "Filter, MHz", "BS " + TreeHeader.CInfo.FREQ1.ToString("0.0") + ";" + TreeHeader.CInfo.FREQ2.ToString("0.0"), false);
            else if (TreeHeader.CInfo.TYPE_FILTER == 3)
                addStrInList2(listViewParamsOfSample, "Filter, MHz", "HP " + TreeHeader.CInfo.FREQ1.ToString("0.0"), false);
            else if (TreeHeader.CInfo.TYPE_FILTER == 4)
                addStrInList2(listViewParamsOfSample, "Filter, MHz", "LP " + TreeHeader.CInfo.FREQ2.ToString("0.0"), false);
            else
                addStrInList2(listViewParamsOfSample, "Filter, MHz", "None", false);
            String strMufta = "";
            int sum = 0;
            // Muff positions are built by walking the segments from the last one down to index 1.
            // Each position is CLen minus that segment's SLen plus the lengths already passed.
            // With CLen 1000, SLen[2]=200 and SLen[1]=300 this gives 800 then 900, joined with
            // "/". SLen[0] is never read.
            if (TreeHeader.CInfo.nSeg > 1)
            {
                for (int i = TreeHeader.CInfo.nSeg - 1; i > 0; i--)
                {
                    strMufta = strMufta + (TreeHeader.CInfo.CLen - TreeHeader.CInfo.SLen[i] + sum).ToString() + Properties.Resources.Ed_izm_m;
                    if (i > 1)
                        strMufta += "/";
                    sum += TreeHeader.CInfo.SLen[i];
                }
            }
            else
            {
                strMufta = Properties.Resources.strNo;
            }
            addStrInList2(listViewParamsOfSample, Properties.Resources.strMuffs + ":", strMufta, false);
            listViewParamsOfSample.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
            // Column 0 is fixed at 150 px and column 1 takes the list width less 160, leaving a 10
            // px margin.
            listViewParamsOfSample.Columns[0].Width = 150;
            listViewParamsOfSample.Columns[1].Width = listViewParamsOfSample.Width - 160;
        }

        /// <summary>
        /// Выводим новые параметры импульса
        /// </summary>
        private void FillPulseParamsTable(PDAnalyse.rInfo _PDi, ListView LV)
        {
            ListViewItem LVI = null;
            ListViewItem.ListViewSubItem[] LVSI;
     
            LV.Items.Clear();
            LVI = new ListViewItem(Properties.Resources.strVoltage + ", " + Properties.Resources.Ed_izm_V, 0);
            LVSI = new ListViewItem.ListViewSubItem[LV.Columns.Count - 1];
            LVSI[0] = new ListViewItem.ListViewSubItem(LVI, TreeHeader.Dparams.HVol.ToString());
            LVI.SubItems.AddRange(LVSI);
            LV.Items.Add(LVI);
            if (TreeHeader.version == 4)
            {
                // Version 4 reports pulse area, others amplitude; each is also shown × 1000 ×
                // sensitivity, so an area of 0.0125 with sensitivity 2 prints 25.
                addStrInList2(LV, Properties.Resources.strArea + ", " + Properties.Resources.Ed_izm_Vus, _PDi.Area1.ToString("0.0000"), true);
                addStrInList2(LV, Properties.Resources.strArea + ", " + Properties.Resources.Ed_izm_pCl, (_PDi.Area1 * 1000 * TreeHeader.Dparams.sensitivity).ToString("0"), false);
            }
            else
            {
                addStrInList2(LV, Properties.Resources.strAmplitude + ", " + Properties.Resources.Ed_izm_V, _PDi.AbsVAmpl1.ToString("0.00"), true);
                addStrInList2(LV, Properties.Resources.strAmplitude + ", " + Properties.Resources.Ed_izm_pCl, (_PDi.AbsVAmpl1 * 1000.0 * TreeHeader.Dparams.sensitivity).ToString("0"), false);
            }
            // A pol1 of 0 shows positive; any other value shows negative.
            if (_PDi.pol1 == 0)
                addStrInList2(LV, Properties.Resources.strPolarity, Properties.Resources.strPositive, false);
            else
                addStrInList2(LV, Properties.Resources.strPolarity, Properties.Resources.strNegative, false);
            // ph is scaled by 7.5 into degrees: a ph of 4 prints 30.
            addStrInList2(LV, Properties.Resources.strPhaseAngle + ", " + Properties.Resources.Ed_izm_Grad, (_PDi.ph * 7.5).ToString(), false);
            LV.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
            LV.Columns[0].Width = 150;
            LV.Columns[1].Width = LV.Width - 160;
        }

        /// <summary>
        /// Показ текущего ЧР
        /// </summary>
        private void ShowOnePD(bool needallrecalc)
        {
            int[] PhInd2;
            double[] points, ph1;

            PDAnalyse prepare = new PDAnalyse();

            tChartOnePD.Visible = true;
            tChartOnePD.Aspect.View3D = false;
            tChartOnePD.Axes.Left.Automatic = true;
            tChartOnePD.Series.Clear();
            Steema.TeeChart.Styles.Line lin = new Steema.TeeChart.Styles.Line { LinePen = { Width = 1 }, Color = System.Drawing.Color.Blue };
            tChartOnePD.Series.Add(lin);
            tChartOnePD.Axes.Bottom.Title.Text = Properties.Resources.Ed_izm_ns;
            tChartOnePD.Axes.Left.Title.Text = Properties.Resources.Ed_izm_V;

            PDAnalyse.rInfo PDI;
            int[] ass, ass2, ass3;

            // Same block length as in ShowDimInOneWindow, so CurrentPD addresses the same block.
            int aLenInPulses = cpdaControls.cInd(TreeHeader.Dparams.nReg);

            // With no pulses or a zero block length, the chart and table are hidden rather than
            // left showing stale data.
            if (TreeHeader.NPart > 0 && aLenInPulses > 0)
            {
                listViewParamsOfPD.Visible = true;

                points = new double[aLenInPulses - 1];
                ph1 = new double[aLenInPulses - 1];
                // Fixed 8192-entry buffer; only the first aLenInPulses-1 entries are filled and
                // drawn.
                int[] samples = new int[8192];
                PhInd2 = new int[aLenInPulses];

                // КИХ-фильтр высоких частот
                int filterScale = 65536;
                // The delay line starts at zero on every call, so the first 34 outputs mix in
                // zeros rather than earlier samples.
                int[] delayLine = new int[35];
                int[] filterCoeffs = new int[] { -3, -9, -50, -55, 25, 108, 73, 0, 129, 427, 301, -822, -2357, -2223, 1667, 9070, 16593, 19783, 16593, 9070, 1667, -2223, -2357, -822, 301, 427, 129, 0, 73, 108, 25, -55, -50, -9, -3 };

                for (int i = 0; i < 35; i++)
                    delayLine[i] = 0;

                // Copies block CurrentPD without its trailing index element.
                for (int i = 0; i < aLenInPulses - 1; i++)
                    samples[i] = cpdaControls.DataPD[aLenInPulses * CurrentPD + i];

                // Filtering changes only the plotted trace; the analysis below uses the unfiltered
                // PhInd2.
                if (FilterCheck)
                {
                    for (int i = 0; i < aLenInPulses - 1; i++)
                    {
                        int acc;
                        // Each step shifts the 35-tap history by one, puts the new sample at 0,
                        // forms the integer dot product with the coefficients and divides by
                        // 65536; the division truncates toward zero, so -1.5 becomes -1.
                        for (int k = 34; k > 0; k--)
                            delayLine[k] = delayLine[k - 1];
                        delayLine[0] = samples[i];
                        acc = 0;
                        for (int k = 0; k < 35; k++)
                            acc += filterCoeffs[k] * delayLine[k];
                        samples[i] = acc / filterScale;
                    }
                }

                for (int i = 0; i < aLenInPulses - 1; i++)
                {
                    // Index to nanoseconds: at a RegPDFreq of 100000000, each step is 10 ns.
                    points[i] = (i * 1e9 / TreeHeader.RegPDFreq);
                    ph1[i] = cpdaControls.tv(samples[i], "FAST_ADC", TreeHeader);
                }

                tChartOnePD.Series[0].Add(points, ph1);

                // PhInd2 takes the whole block, trailing index included, as input for ASignal.
                for (int i = 0; i < aLenInPulses; i++)
                    PhInd2[i] = cpdaControls.DataPD[aLenInPulses * CurrentPD + i];

                // On a fresh display the cursors are zeroed; otherwise the previous positions go
                // to ASignal, so a cursor placement survives redraws.
                if (needallrecalc)
                {
                    cOnePDposition1 = 0;
                    cOnePDposition2 = 0;
                }

                ass = null;
                ass2 = null;
                ass3 = null;

                // The three ref arrays start null and are not read afterwards.
                PDI = PDAnalyse.ASignal(PhInd2, aLenInPulses, 0.25, false, TreeHeader, cOnePDposition1, cOnePDposition2, 0.0, 
                    ref ass, ref ass2, ref ass3);

                // Left1 and Left2 come back as sample indices and are turned into nanoseconds for
                // the cursor positions; the raw indices and error are kept in fields.
                cOnePDposition1 = (float)(PDI.Left1 * 1E9f / (float)TreeHeader.RegPDFreq);
                cOnePDposition2 = (float)(PDI.Left2 * 1E9f / (float)TreeHeader.RegPDFreq);
                Left1 = PDI.Left1;
                Left2 = PDI.Left2;
                Right1 = PDI.Right1;
                Right2 = PDI.Right2;
                Error = PDI.error;

                FillPulseParamsTable(PDI, listViewParamsOfPD);

                // The title distance is CLen minus the cursor gap in metres, computed as gap ×
                // 299792458 / (2 × KuMain × 1e9). A 200 ns gap with KuMain 1.5 is about 20.0 m, so
                // a 1000 m line shows L= 980.0.
                tChartOnePD.Text = Properties.Resources.strCurrentPulse + " - " + (CurrentPD + 1).ToString() + " L= " + (TreeHeader.CInfo.CLen - Math.Abs(cOnePDposition2 - cOnePDposition1) * 299792458 / (2f * TreeHeader.CInfo.KuMain * 1E9f)).ToString("0.0") + " " + Properties.Resources.Ed_izm_m;
            }
            else
            {
                tChartOnePD.Visible = false;
                listViewParamsOfPD.Visible = false;
            }
        }

        /// <summary>
        /// Вывод расстояния до ошибки
        /// </summary>
        private void OutDistance()
        {
            //расчитываем растсотяние до ошибки
            double StolbDEF = Math.Abs(cT1 - cT2) * 299792458 / (2f * TreeHeader.CInfo.KuMain * 1E9f);
            // Same conversion as the ShowOnePD title, but without subtracting from CLen and
            // rounded to whole metres: a 100 ns gap with KuMain 1.5 prints 10.
            label15.Text = StolbDEF.ToString("0");
        }

        /// <summary>
        /// Расчет параметров калибровки
        /// </summary>
        private void refreshCalibData()
        {
            // cDataLen-1 points are drawn, leaving out the last element of DataCalib.
            double[] points = new double[TreeHeader.cDataLen - 1], ph1 = new double[TreeHeader.cDataLen - 1];

            // cT1 and cT2 start from the header's cursors; OutDistance shows them before CalcParam
            // replaces them, and the label is not refreshed after that.
            cT1 = TreeHeader.cT1;
            cT2 = TreeHeader.cT2;

            OutDistance();

            for (int i = 0; i < TreeHeader.cDataLen - 1; i++)
            {
                points[i] = (i*1e9 / TreeHeader.RegPDFreq);
                ph1[i] = cpdaControls.tv(cpdaControls.DataCalib[i], "FAST_ADC", TreeHeader);
            }
            // The filter box band-passes the trace between the two frequencies in kHz; its
            // spectrogram goes to the image tab.
            double low, high;
            // Filtering runs only when both boxes parse and 0 < low ≤ high; an unchecked box draws
            // the raw trace with no message.
            if (checkBoxFilterC.Checked && double.TryParse(textBoxLowC.Text, out low) && double.TryParse(textBoxHightC.Text, out high) && low > 0 && low <= high)
                ph1 = Filter.WaveFilter(ph1, low, high, TreeHeader.RegPDFreq, pictureBox1);
            else if (checkBoxFilterC.Checked)
                MessageBox.Show(Properties.Resources.strInvalidFilterValue, Properties.Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The chart is reset so the blue trace is Series[0] and CalcParam's red segment
            // becomes Series[1].
            tChart3.Series.Clear();
            Steema.TeeChart.Styles.Line lin = new Steema.TeeChart.Styles.Line { Color = System.Drawing.Color.Blue };
            lin.LinePen.Width = 1;
            tChart3.Series.Add(lin);
            tChart3.Series[0].Add(points, ph1);
            CalcParam();
        }

        /// <summary>
        /// Расчёт параметров на графике калибровки
        /// </summary>
        private void CalcParam()
        {
            int[] im2 = null;
            // Preallocated at cDataLen and passed by ref; the segment drawn below is read from
            // whatever array ASignal leaves here.
            int[] signalData = new int[TreeHeader.cDataLen];
            int[] oscData = null;
            // Passes 0.5 and true where ShowOnePD passes 0.25 and false; the current cT1 and cT2
            // seed the analysis.
            PDAnalyse.rInfo PDI = PDAnalyse.ASignal(cpdaControls.DataCalib, TreeHeader.cDataLen, 0.5, true, TreeHeader, cT1, cT2, 0.0, 
                ref im2, ref signalData, ref oscData);
            // Results replace cT1 and cT2 in nanoseconds, so a later call starts from these
            // positions.
            cT1 = PDI.Left1 * 1E9/TreeHeader.RegPDFreq;
            cT2 = PDI.Left2*1E9/TreeHeader.RegPDFreq;
            Left1 = PDI.Left1;
            Right1 = PDI.Right1;
            Left2 = PDI.Left2;
            Right2 = PDI.Right2;
            Left2S = PDI.Left2S;
            Right2S = PDI.Right2S;

            // Only samples Left2S through Right2S inclusive are drawn, giving Right2S-Left2S+1
            // points at their original times.
            double[] points = new double[Right2S - Left2S + 1], ph1 = new double[Right2S - Left2S + 1];
            for (int i = Left2S; i <= Right2S; i++)
            {
                points[i - Left2S] = (i*1E9/ TreeHeader.RegPDFreq);
                ph1[i - Left2S] = cpdaControls.tv(signalData[i], "FAST_ADC", TreeHeader);
            }
            if (tChart3.Series.Count > 1)
                tChart3.Series[1].Clear();
            Steema.TeeChart.Styles.Line lin = new Steema.TeeChart.Styles.Line { Color = System.Drawing.Color.Red };
            lin.LinePen.Width = 1;
            tChart3.Series.Add(lin);
            tChart3.Series[1].Add(points, ph1);
        }

        /// <summary>
        /// Индикация синусоид
        /// </summary>
        private void LoadTanGraphs()
        {
            double[] points, ph1;
            int aLen = 0;

            // Uses NLF samples on the LF time base, like the pulse overview, but reads DataTAN
            // with the "SLOW_ADC_TAN" scale.
            aLen = (int)TreeHeader.NLF;

            points = new double[aLen];
            ph1 = new double[points.Length];

            tChart4.Series.Clear();

            for (int i = 0; i < aLen; i++)
            {
                points[i] = (i*1000.0 / TreeHeader.RegLFFreq);
                ph1[i] = cpdaControls.tv(cpdaControls.DataTAN[i], "SLOW_ADC_TAN", TreeHeader);
            }

            Steema.TeeChart.Styles.Line lin = new Steema.TeeChart.Styles.Line { Color = System.Drawing.Color.Green };
            lin.LinePen.Width = 1;
            tChart4.Series.Add(lin);
            tChart4.Series[tChart4.Series.Count - 1].Clear();
            for (int i = 0; i < aLen; i++)
                tChart4.Series[tChart4.Series.Count - 1].Add(points[i], ph1[i]);

            // Shows HVol followed by the volt unit.
            textBox1.Text = TreeHeader.Dparams.HVol.ToString() + " " + Properties.Resources.Ed_izm_V;
        }

        /// <summary>
        /// Выбор файла из панели дерева дирректорий и открытие его для просмотра
        /// </summary>
        private void treeView1_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            String Path;
            FileInfo TmpFileInfo;
            FileHandler TmpFileHandler = new FileHandler();

            // FullPath joins the node texts with the tree's separator, so the node hierarchy
            // mirrors the folders under BasePath.
            Path = PS.BasePath + "\\" + treeView1.SelectedNode.FullPath;
            
            // Folders and missing files fail File.Exists and leave the display unchanged.
            if (File.Exists(Path))
            {
                TmpFileInfo = new FileInfo(Path);
                bool needrecalc = false;
                // Extension checks are case-sensitive, so ".PDM" is not loaded; only these four
                // extensions fill TreeHeader through MeasFromFile.
                if ((TmpFileInfo.Extension == ".pdm") || (TmpFileInfo.Extension == ".stm") || (TmpFileInfo.Extension == ".cdm") || (TmpFileInfo.Extension == ".ttm"))
                {
                    SelectedPath = Path;
                    PDAnalyse.MeasFromFile(SelectedPath, ref TreeHeader, cpdaControls.TreeHeader_ID, ref needrecalc);
                }

                // Each view needs both the extension and the matching typeFile; a file whose
                // header disagrees with its extension loads its header but changes no view.
                if ((TmpFileInfo.Extension == ".pdm") && (TreeHeader.typeFile == 0))
                {
                    #region
                    panelGraphics_InOne.Visible = true;

                    tabControl1.Visible = true;
                    tabControl1.TabPages[0].Select();
                    tabControl1.SelectedIndex = 0;
                    buttonCalcTAN.Visible = false;
                    tChart4.Visible = false;

                    // Starts at the first pulse, since a CurrentPD left from a previous file could
                    // exceed this file's pulse count.
                    CurrentPD = 0;
                    ShowDimInOneWindow();
                    #endregion
                }

                // An .stm file only switches to the first tab; no chart is drawn for it here.
                if ((TmpFileInfo.Extension == ".stm") && (TreeHeader.typeFile == 1))
                {
                    #region
                    tabControl1.TabPages[0].Select();
                    tabControl1.SelectedIndex = 0;
                    tabControl1.Visible = true;
                    buttonCalcTAN.Visible = false;
                    tChart4.Visible = false;
                    #endregion
                }

                if ((TmpFileInfo.Extension == ".cdm") && (TreeHeader.typeFile == 2))
                {
                    #region
                    tabControl1.TabPages[2].Select();
                    tabControl1.SelectedIndex = 2;
                    tabControl1.Visible = true;
                    buttonCalcTAN.Visible = false;
                    tChart4.Visible = false;
                    tChart3.Text = Properties.Resources.strREF_CALIB;
                    tChart3.Aspect.View3D = false;
                    tChart3.Axes.Bottom.Title.Text = Properties.Resources.Ed_izm_ns;
                    tChart3.Axes.Left.Title.Text = Properties.Resources.Ed_izm_V;
                    tChart3.Visible = true;
                    tChart3.Series.Clear();
                    // Axes and title are set before refreshCalibData draws into tChart3.
                    refreshCalibData();
                    #endregion
                }

                if ((TmpFileInfo.Extension == ".ttm") && (TreeHeader.typeFile == 3))
                {
                    #region
                    tabControl1.SelectedIndex = 3;

                    buttonCalcTAN.Visible = true;
                    textBoxFreq2.Text = "";
                    textBoxС2.Text = "";
                    textBoxTan2.Text = "";
                    
                    tChart4.Visible = true;
                    tabControl1.Visible = true;

                    tChart4.Text = Properties.Resources.strOscillationInLine;
                    tChart4.Aspect.View3D = false;
                    tChart4.Visible = true;
                    tChart4.Axes.Left.Title.Visible = true;
                    tChart4.Axes.Left.Title.Text = Properties.Resources.Ed_izm_A;
                    tChart4.Axes.Bottom.Title.Visible = true;
                    tChart4.Axes.Bottom.Title.Text = Properties.Resources.Ed_izm_ms;
                    LoadTanGraphs();
                    // The handler is called directly with a null sender and null event args after
                    // the traces are loaded.
                    button3_Click_1(null, null);

                    // Forces an immediate repaint.
                    this.Refresh();
                    #endregion
                }

            }
        }
        
        /// <summary>
        /// Ближний ЧР относительно клика
        /// </summary>
        /// <param name="x">Точка, по которой кликнули</param>
        /// <returns>Индекс ближайшего ЧР</returns>
        private int FindPD(double x)
        {
            int i = 0, i2, i3 = 0, ind = 0;
            // Relies on times being in ascending order.
            for (i2 = 0; i2 < TreeHeader.NPart; i2++)
            {
                // Reaching the last pulse returns it; this covers clicks past the final bar and
                // files with a single pulse.
                if (i2 == TreeHeader.NPart - 1)
                    return i2;
                // Inside a gap, ind and i3 mark the right and left neighbours.
                if (x >= times[i2] && x <= times[i2 + 1])
                {
                    ind = i2 + 1;
                    i3 = i2;
                    break;
                }

                // A click left of the first bar selects pulse 0.
                if (i2 == 0 && x < times[i2])
                    return i2;

            }

            // Chooses the nearer neighbour, with ties going to the right one: with times 10 and
            // 20, x=14 returns 0 and x=15 returns 1.
            if (Math.Abs(times[ind] - x) > Math.Abs(times[i3] - x))
                i = i3;
            else
                i = ind;
            return i;
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CPDAInterface;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CPDAexplorer.Tests
{
    /// <summary>
    /// Grouping of similar pulses in the sample window and the exports (table.xls, chart to JPEG),
    /// on generated .pdm files whose pulses repeat known shapes: a discharge pulse followed by
    /// its far-end reflection 50 or 170 samples (500 or 1700 ns) later.
    /// </summary>
    public class GroupingTests : IDisposable
    {
        readonly string basePath;
        readonly string oldDir;
        readonly ProgrammSettings PS;

        public GroupingTests()
        {
            basePath = Path.Combine(Path.GetTempPath(), "cpda_grouping_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(basePath, "Base", "cable"));
            PS = new ProgrammSettings();
            PS.SetDefaults();
            PS.BasePath = basePath;
            PS.Language = "en";
            PS.ShowAddErrors = false;
            Form1.PS = PS;
            // table.xls is written to the working directory.
            oldDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = basePath;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            try { Directory.Delete(basePath, true); } catch { }
        }

        /// <summary>
        /// A .pdm of n pulses (cpdaControls.MeasToFile): pulse p is a half sine of 18 samples at
        /// sample 40, 500 + 10 p counts high, with a small undershoot, and its reflection of half
        /// that height delay(p) samples later, over 1..5 counts of noise. 1000 m of cable, KuMain 1.7.
        /// </summary>
        string WritePdm(string name, int n, Func<int, int> delay)
        {
            cpdaControls.FileHeader h = MeasurementFiles.Header(0);
            h.CInfo.nSeg = 1;
            int nn = cpdaControls.cInd(1);
            h.RegLFFreq = 10000;
            h.NLF = 1000;
            h.FreqLF = 50;
            h.TimeConst = 1e-6f;
            h.NPart = (uint)n;
            h.NpPD = (uint)(nn * n);
            for (int i = 0; i < h.NLF; i++)
                cpdaControls.DataLF[i] = (int)(10000 * Math.Sin(2 * Math.PI * 50 * i / h.RegLFFreq));
            Random noise = new Random(1);
            for (int p = 0; p < n; p++)
            {
                int d = delay(p);
                for (int i = 0; i < nn - 1; i++)
                    cpdaControls.DataPD[p * nn + i] = Bump(i - 40, 500 + 10 * p) - Bump(i - 59, 60)
                        + Bump(i - 40 - d, 250 + 5 * p) - Bump(i - 59 - d, 30) + noise.Next(1, 6);
                cpdaControls.DataPD[p * nn + nn - 1] = (p + 1) * 1500;
            }
            cpdaControls.MeasToFile(Path.Combine(basePath, "Base", "cable", name), h, true);
            return "Base\\cable\\" + name;
        }

        static int Bump(int i, int height)
        {
            if (i < 0 || i > 18) return 0;
            return (int)(height * Math.Sin(Math.PI * i / 18.0));
        }

        SampleForm Open(PDprogramm p)
        {
            SampleForm f = new SampleForm(p, "", false, PS);
            f.StartPosition = FormStartPosition.Manual;
            f.Location = new Point(0, 0);
            f.Size = new Size(1280, 900);
            f.Show();
            Field<TabControl>(f, "tabControl1").SelectedIndex = 1;
            Application.DoEvents();
            return f;
        }

        PDprogramm Sample(string file)
        {
            PDprogramm p = new PDprogramm(PS);
            p.ItemAdd(new AnalyseItem(file, 0));
            return p;
        }

        static T Field<T>(SampleForm f, string name)
        {
            return (T)typeof(SampleForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static void Call(SampleForm f, string name, params object[] args)
        {
            typeof(SampleForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(f, args);
        }

        /// <summary>
        /// Grouping as button9_Click_1 starts it (Calculate with the percent), then the timer tick
        /// that builds the group table.
        /// </summary>
        static void Group(SampleForm f, double percent)
        {
            Call(f, "Calculate", percent);
            Call(f, "timer1_Tick", f, EventArgs.Empty);
        }

        /// <summary>
        /// Runs a handler that ends in Process.Start("table.xls"); Mono has no shell association
        /// for .xls and throws Win32Exception there, after the file is written.
        /// </summary>
        static void ExportToTable(Action export)
        {
            try { export(); }
            catch (TargetInvocationException e) when (e.InnerException is Win32Exception) { }
            catch (Win32Exception) { }
        }

        static ISheet ReadTable(string path)
        {
            using (FileStream s = File.OpenRead(path))
                return new HSSFWorkbook(s).GetSheetAt(0);
        }

        static int[] Indices(AverageControlNew g)
        {
            return g.Items.Select(x => x.index).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void Grouping90_FindsTheRepeatedShapes_AcceptedGroupGivesItsPulsesTheDistance_DeletedGroupErrors()
        {
            PDprogramm p = Sample(WritePdm("MEAS_A.pdm", 12, k => k % 3 == 0 ? 50 : 170));
            using (SampleForm f = Open(p))
            {
                Group(f, 90);

                Assert.Equal(2, p.AControl.Count);
                Assert.Equal(new[] { 1, 2, 4, 5, 7, 8, 10, 11 }, Indices(p.AControl[0]));
                Assert.Equal(new[] { 0, 3, 6, 9 }, Indices(p.AControl[1]));
                Assert.EndsWith("_90%_1", p.AControl[0].name);
                Assert.Equal(2, Field<ListView>(f, "listViewAverage").Items.Count);

                // The table opens on the larger group; accepting it puts its cursors and distance
                // on its pulses: a reflection 1700 ns after the pulse is 150 m before the far end.
                Call(f, "button1_Click_2", f, EventArgs.Empty);
                Assert.Single(p.AControlAccept);
                Assert.Equal(8, p.Accepted);
                Assert.InRange(p.AControlAccept[0].Distance, 848, 852);
                AnalyseItem a = p.AnalyseArray[0];
                Assert.True(a.aFlag[1] && a.aFlag[11] && !a.aFlag[0]);
                Assert.Equal(p.AControlAccept[0].Distance, a.Info[4].Distance, 3);

                // The other group (500 ns, 44 m before the far end) is deleted: its pulses are errors.
                Assert.Single(p.AControl);
                Call(f, "buttonDelete_Click", f, EventArgs.Empty);
                Assert.Empty(p.AControl);
                Assert.Equal(4, p.Errors);
                Assert.True(a.Error[0] && a.Error[9] && !a.Error[1]);
            }
        }

        [Fact]
        public void AutoAcceptDelete_KeepsTheLargeGroup_DeletesOneUnderATenthOfIt()
        {
            // Pulses 0 and 20 have the near reflection, the other 38 the far one.
            PDprogramm p = Sample(WritePdm("MEAS_A.pdm", 40, k => k % 20 == 0 ? 50 : 170));
            using (SampleForm f = Open(p))
            {
                Field<CheckBox>(f, "checkBox4").Checked = true;
                Group(f, 90);

                Assert.Empty(p.AControl);
                Assert.Single(p.AControlAccept);
                Assert.Equal(38, p.AControlAccept[0].Items.Count);
                Assert.Equal(38, p.Accepted);
                Assert.Equal(2, p.Errors);
                Assert.True(p.AnalyseArray[0].Error[0] && p.AnalyseArray[0].Error[20]);
            }
        }

        [Fact]
        public void GroupRightClick_WritesItsPulsesToTableXls_BeyondTheSheetsColumns()
        {
            // 100 alike pulses make one group: 3 columns a pulse, more than an .xls sheet holds.
            PDprogramm p = Sample(WritePdm("MEAS_A.pdm", 100, k => 170));
            using (SampleForm f = Open(p))
            {
                Group(f, 90);
                Assert.Equal(100, p.AControl[0].Items.Count);
                // A longer table.xls of an earlier export is replaced, not written over in place.
                string table = Path.Combine(basePath, "table.xls");
                File.WriteAllBytes(table, new byte[8 << 20]);

                ExportToTable(() => Call(f, "listViewAverage_MouseClick", f, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));

                Assert.True(new FileInfo(table).Length < 8 << 20);
                ISheet sheet = ReadTable(table);
                Assert.Equal(255, sheet.LastRowNum + 1);
                // Pulse j of the group: time (ns) in column 3 j, its raw samples in 3 j + 1.
                int k = p.AControl[0].Items[1].index;
                Assert.Equal(490, sheet.GetRow(49).GetCell(3).NumericCellValue, 3);
                Assert.InRange(sheet.GetRow(49).GetCell(4).NumericCellValue, 500 + 10 * k + 1, 500 + 10 * k + 5);
                Assert.Equal(256, sheet.GetRow(0).LastCellNum);
            }
        }

        [Fact]
        public void MapToTable_WritesTheAcceptedPulsesDistanceAndAmplitude()
        {
            PDprogramm p = Sample(WritePdm("MEAS_A.pdm", 12, k => k % 3 == 0 ? 50 : 170));
            using (SampleForm f = Open(p))
            {
                Group(f, 90);
                Call(f, "button1_Click_2", f, EventArgs.Empty);
                Field<TabControl>(f, "tabControl1").SelectedIndex = 3;
                string table = Path.Combine(basePath, "table.xls");
                File.WriteAllBytes(table, new byte[1 << 20]);

                ExportToTable(() => Call(f, "button1_Click_1", f, EventArgs.Empty));

                Assert.True(new FileInfo(table).Length < 1 << 20);
                ISheet sheet = ReadTable(table);
                Assert.Equal("Ph.A Length, m", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.StartsWith("Ph.A Ampl., ", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal(8, sheet.LastRowNum);
                AnalyseItem a = p.AnalyseArray[0];
                Assert.Equal(a.Info[1].Distance.ToString("0.00"), sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(a.Info[1].AbsVAmpl.ToString("0.00"), sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal(a.Info[11].AbsVAmpl.ToString("0.00"), sheet.GetRow(8).GetCell(1).StringCellValue);
            }
        }

        [Fact]
        public void ChartSavedToJpeg_IsAPictureOfTheMap()
        {
            PDprogramm p = Sample(WritePdm("MEAS_A.pdm", 12, k => k % 3 == 0 ? 50 : 170));
            using (SampleForm f = Open(p))
            {
                Group(f, 90);
                Call(f, "button1_Click_2", f, EventArgs.Empty);
                Field<TabControl>(f, "tabControl1").SelectedIndex = 3;
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }

                // The map's context menu (numG 0), save to file, JPEG in the dialog.
                SaveFileDialog dialog = Field<SaveFileDialog>(f, "saveFileDialogGraph");
                dialog.FileName = Path.Combine(basePath, "map.jpg");
                dialog.FilterIndex = 2;
                typeof(SampleForm).GetField("numG", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, (byte)0);
                Call(f, "saveFileDialogGraph_FileOk", dialog, new CancelEventArgs());

                using (Bitmap jpg = new Bitmap(dialog.FileName))
                {
                    Assert.Equal(ImageFormat.Jpeg.Guid, jpg.RawFormat.Guid);
                    Assert.Equal(Field<Steema.TeeChart.TChart>(f, "tChart4").Size, jpg.Size);
                    // The accepted pulses are drawn as yellow points.
                    int yellow = 0;
                    for (int x = 0; x < jpg.Width; x++)
                        for (int y = 0; y < jpg.Height; y++)
                        {
                            Color c = jpg.GetPixel(x, y);
                            if (c.R > 200 && c.G > 200 && c.B < 80) yellow++;
                        }
                    Assert.True(yellow > 20, "yellow pixels: " + yellow);
                }
            }
        }
    }
}

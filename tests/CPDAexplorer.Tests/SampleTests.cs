using System;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CPDAInterface;
using Xunit;

namespace CPDAexplorer.Tests
{
    /// <summary>
    /// The sample (PDprogramm of AnalyseItems) and its window, on two generated measurement files:
    /// phase A with a discharge 868 m from the near end, phase B one at 929 m.
    /// </summary>
    public class SampleTests : IDisposable
    {
        const int Pulses = 12;
        readonly string basePath;
        readonly ProgrammSettings PS;

        public SampleTests()
        {
            basePath = Path.Combine(Path.GetTempPath(), "cpda_sample_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(basePath, "Base", "cable"));
            PS = new ProgrammSettings();
            PS.SetDefaults();
            PS.BasePath = basePath;
            PS.Language = "en";
            PS.ShowAddErrors = false;
            Form1.PS = PS;
            WritePdm(Path.Combine(basePath, "Base", "cable", "MEAS_A.pdm"), 150, 12000);
            WritePdm(Path.Combine(basePath, "Base", "cable", "MEAS_B.pdm"), 80, 14000);
        }

        public void Dispose()
        {
            try { Directory.Delete(basePath, true); } catch { }
        }

        /// <summary>
        /// A .pdm as the device writes it (cpdaControls.MeasToFile): 50 Hz LF trace, Pulses blocks of
        /// 255 samples and a time stamp; a pulse at sample 40 and its far-end reflection
        /// delay samples later (10 ns a sample).
        /// </summary>
        static void WritePdm(string path, int delay, int hvol)
        {
            cpdaControls.FileHeader h = new cpdaControls.FileHeader();
            h.typeFile = 0;
            h.version = 5;
            h.Reserved = new byte[7];
            h.Dparams.HVol = hvol;
            h.Dparams.nReg = 1;
            h.Dparams.kofPD = 1;
            h.Dparams.kofPDtoV = 0.001f;
            h.Dparams.kofU = 1;
            h.Dparams.kofUItoV = 1f;
            h.Dparams.sensitivity = 1;
            h.Dparams.pCl = 100;
            h.CInfo.SLen = new int[10];
            h.CInfo.CT = new cpdaControls.CableType[10];
            for (int i = 0; i < 10; i++) h.CInfo.CT[i].ID = new byte[50];
            h.CInfo.nSeg = 1;
            h.CInfo.CLen = 1000;
            h.CInfo.KuMain = 1.7f;
            h.RegPDFreq = 100000000;
            h.RegLFFreq = 10000;
            h.NLF = 1000;
            h.FreqLF = 50;
            h.TimeConst = 1e-6f;
            int nn = cpdaControls.cInd(1);
            h.NPart = Pulses;
            h.NpPD = (uint)(nn * Pulses);
            for (int i = 0; i < h.NLF; i++)
                cpdaControls.DataLF[i] = (int)(hvol * Math.Sin(2 * Math.PI * 50 * i / h.RegLFFreq));
            for (int p = 0; p < Pulses; p++)
            {
                for (int i = 0; i < nn - 1; i++)
                    cpdaControls.DataPD[p * nn + i] = Bump(i - 40, 500 + 20 * p) + Bump(i - 40 - delay, 250 + 10 * p) + ((i * 7 + p * 13) % 5 - 2);
                cpdaControls.DataPD[p * nn + nn - 1] = (p + 1) * 1500;
            }
            cpdaControls.MeasToFile(path, h, true);
        }

        static int Bump(int i, int height)
        {
            if (i < 0 || i > 12) return 0;
            return (int)(height * Math.Sin(Math.PI * i / 12.0));
        }

        /// <summary>
        /// The sample as Form1 builds it from the tree's context menu: phase A, then phase B.
        /// </summary>
        PDprogramm BuildSample()
        {
            PDprogramm p = new PDprogramm(PS);
            AnalyseItem a = new AnalyseItem("Base\\cable\\MEAS_A.pdm", 0);
            AnalyseItem b = new AnalyseItem("Base\\cable\\MEAS_B.pdm", 1);
            Assert.True(a.Ready && b.Ready);
            p.ItemAdd(a);
            p.ItemAdd(b);
            return p;
        }

        static void Key(SampleForm f, Keys k)
        {
            typeof(SampleForm).GetMethod("SampleForm_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { f, new KeyEventArgs(k) });
        }

        static T Field<T>(SampleForm f, string name)
        {
            return (T)typeof(SampleForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        [Fact]
        public void SampleOfTwoFiles_SavedToPdp_OpensWithSameFilesPulsesAndFlags()
        {
            PDprogramm p = BuildSample();
            Assert.Equal(2, p.AnalyseArray.Length);
            Assert.Equal(Pulses, p.AnalyseArray[0].PDcount);
            Assert.Equal(256, p.RefLen);
            p.AnalyseArray[0].aFlag[3] = true;
            p.AnalyseArray[1].Error[5] = true;
            p.AControl = new System.Collections.Generic.List<AverageControlNew>();
            AverageControlNew g = new AverageControlNew(p.RefLen - 1, "A_80%_1", "");
            g.Items.Add(new simpleItem(p.AnalyseArray[0].FileName, 1));
            g.Items.Add(new simpleItem(p.AnalyseArray[0].FileName, 2));
            g.recalcData(p, PS);
            p.AControl.Add(g);

            string pdp = Path.Combine(basePath, "sample.pdp");
            object o = p;
            new FileHandler().SaveFile(ref o, pdp);
            object back;
            Assert.True(new FileHandler().LoadFileWithError(out back, pdp));
            PDprogramm q = (PDprogramm)back;

            Assert.Equal(new[] { "Base\\cable\\MEAS_A.pdm", "Base\\cable\\MEAS_B.pdm" }, Array.ConvertAll(q.AnalyseArray, x => x.FileName));
            Assert.Equal(new byte[] { 0, 1 }, Array.ConvertAll(q.AnalyseArray, x => x.Phase));
            Assert.True(q.AnalyseArray[0].aFlag[3]);
            Assert.True(q.AnalyseArray[1].Error[5]);
            Assert.Equal(2, q.AControl[0].Items.Count);
            Assert.Equal(g.data, q.AControl[0].data);

            // The sample window opens the loaded sample with its own counters.
            using (SampleForm f = new SampleForm(q, pdp, true, PS))
            {
                Assert.Equal(1, q.Accepted);
                Assert.Equal(1, q.Errors);
                Assert.Equal(2 * Pulses - 2, q.NoEvaluate);
                Assert.Single(q.AControl);
            }

            // A file holding a type that no file of the program holds is refused as an invalid file.
            string other = Path.Combine(basePath, "other.pdp");
            o = new System.Collections.ArrayList { "x" };
            new FileHandler().SaveFile(ref o, other);
            bool loaded = true;
            ExplorerTests.Answer(() => loaded = new FileHandler().LoadFileWithError(out back, other), d => { d.Close(); return false; });
            Assert.False(loaded);
            Assert.Null(back);
        }

        [Fact]
        public void PrintMenu_PreviewClosedWithoutPrinting_SendsNothingToThePrinter()
        {
            using (SampleForm f = new SampleForm(BuildSample(), "", false, PS))
            {
                f.Show();
                System.Collections.Generic.List<PrintAction> jobs = new System.Collections.Generic.List<PrintAction>();
                Field<PrintDocument>(f, "printDocument1").BeginPrint += (s, e) => jobs.Add(e.PrintAction);
                // The preview that Отправить на печать shows is closed without printing.
                ExplorerTests.Answer(() => ExplorerTests.Call(f, "отправитьНаПечатьToolStripMenuItem_Click", f, EventArgs.Empty), d => { d.Close(); return true; });
                Assert.All(jobs, job => Assert.Equal(PrintAction.PrintToPreview, job));
            }
        }

        [Fact]
        public void KeysWAndS_AcceptAndClearPulses_CountersFollow()
        {
            PDprogramm p = BuildSample();
            using (SampleForm f = new SampleForm(p, "", false, PS))
            {
                Assert.Equal(0, p.Accepted);
                Key(f, Keys.W);
                Key(f, Keys.W);
                Assert.Equal(2, p.Accepted);
                Assert.True(p.AnalyseArray[0].aFlag[0] && p.AnalyseArray[0].aFlag[1]);
                Assert.Equal(2, p.cPD);

                Key(f, Keys.A);
                Assert.Equal(1, p.cPD);
                Key(f, Keys.S);
                Assert.Equal(1, p.Accepted);
                Assert.False(p.AnalyseArray[0].aFlag[1]);
                Assert.Equal(2 * Pulses - 1, p.NoEvaluate);
            }
        }

        [Fact]
        public void AcceptedPulses_RecalculateMapsAndDefectTable()
        {
            PDprogramm p = BuildSample();
            using (SampleForm f = new SampleForm(p, "", false, PS))
            {
                // All pulses of phase A and three of phase B are accepted one after another.
                for (int i = 0; i < Pulses + 3; i++) Key(f, Keys.W);
                Assert.Equal(Pulses + 3, p.Accepted);

                Steema.TeeChart.TChart al = Field<Steema.TeeChart.TChart>(f, "tChart4");
                Assert.Equal(Pulses, al.Series[0].Count);
                Assert.Equal(3, al.Series[1].Count);
                // The reflection 1500 ns after the pulse puts phase A's discharges 132 m before
                // the far end of the 1000 m cable.
                Assert.InRange(al.Series[0].XValues[0], 860, 875);

                // Over 10 pulses in one column of phase A make a defect zone; phase B's three do not.
                Assert.NotNull(p.Report.Data.defA[0]);
                Assert.InRange(p.Report.Data.defA[0].Distance, 860, 875);
                Assert.Null(p.Report.Data.defB[0]);
                Assert.Single(Field<ListView>(f, "listViewDefectsA").Items);

                // The phase filter (B only) leaves phase A off the map; the inception voltage is
                // the lowest test voltage among the mapped pulses.
                Field<ComboBox>(f, "comboBoxPh").SelectedIndex = 2;
                Assert.Equal(0, al.Series[0].Count);
                Assert.Equal(3, al.Series[1].Count);
                Assert.Equal("14000", Field<TextBox>(f, "textBox2").Text);

                // In dB the map draws one point per occupied cell: 3200 cells of phase A, over
                // a tenth of the 1000 m cable's 1134 columns by 32 zones.
                PDmapNew map = Field<PDmapNew>(f, "PDM");
                map.PDmapInit();
                for (int c = 0; c < 3200; c++) map.AddPulseToMapAL(new MapCoordinats(c / 32, c % 32), 0, new PDcoordinats(0, c));
                map.DrawMapAL(al, false, 0, 2, PS, false, 0);
                Assert.Equal(3200, map.pointsA.Count);

                // The phase-angle map in dB puts a positive and a negative pulse of one amplitude
                // at the same height above and below zero.
                map.PDmapAFinit();
                foreach (byte polarity in new byte[] { 0, 1 })
                {
                    PDinfo pulse = new PDinfo { PhaseZone = 10, Polarity = polarity, AbsVAmpl = 0.5 };
                    map.AddPulseToMapAF(map.GetPDcoordAF(pulse), 0, new PDcoordinats(0, polarity));
                }
                map.DrawMapAF(Field<Steema.TeeChart.TChart>(f, "tChart1"), false, 1, 2);
                Assert.Equal(2, map.ApointsAF.Count);
                Assert.Equal(0, map.ApointsAF.YValues[0] + map.ApointsAF.YValues[1], 6);
            }
        }

        [Fact]
        public void RightClickOnPulse_MovesCursor2_AndDistance()
        {
            PDprogramm p = BuildSample();
            using (SampleForm f = new SampleForm(p, "", false, PS))
            {
                Assert.InRange(p.AnalyseArray[0].Info[0].Distance, 860, 875);
                f.Show();
                Field<TabControl>(f, "tabControl1").SelectedIndex = 2;
                Application.DoEvents();
                Steema.TeeChart.TChart chart = Field<Steema.TeeChart.TChart>(f, "tChart2");
                int x = chart.Series[0].CalcXPosValue(1000.0);
                MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, x, 50, 0);
                // A plain right click (no Space held; user32 is not there under Mono) sets cursor 2.
                typeof(SampleForm).GetMethod("tChart2_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { chart, right });
                typeof(SampleForm).GetMethod("tChart2_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { chart, right });
                // 600 ns between the cursors: 1000 m - 600 ns * 0.2998 m/ns / (2 * 1.7) = 947 m.
                Assert.InRange(p.AnalyseArray[0].Info[0].CusorTime[1], 985, 1015);
                Assert.InRange(p.AnalyseArray[0].Info[0].Distance, 940, 955);
                Assert.StartsWith("94", Field<TextBox>(f, "textBoxDistance").Text);
            }
        }

        [Fact]
        public void Grouping_AveragesEachPhasesPulses_AndGroupsOfARemovedFileEmpty()
        {
            PDprogramm p = BuildSample();
            using (SampleForm f = new SampleForm(p, "", false, PS))
            {
                typeof(SampleForm).GetMethod("Calculate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { 80.0 });
                // The pulses of one file differ only in height, so each phase makes one group of all
                // of them; pass 2 compares them with the group's average.
                Assert.Equal(2, p.AControl.Count);
                Assert.Equal(Pulses, p.AControl[0].Items.Count);
                Assert.Equal(Pulses, p.AControl[1].Items.Count);
                Assert.Equal(1, p.AControl[1].phase);
                AverageControlNew b = p.AControl[1];
                Assert.Equal(p.RefLen - 1, b.data.Length);
                // The average is scaled to a peak of 1 like the compared pulses; Max holds the
                // peaks of the 50-sample blocks: the pulse in block 0, its reflection in block 2.
                Assert.Equal(1.0, b.Max[0], 6);
                Assert.InRange(b.Max[2], 0.4, 0.6);
                Assert.True(b.Max[4] < 0.05);

                p.ItemRemove(1);
                b.recalcData(p, PS);
                Assert.Empty(b.Items);
                p.AControl[0].recalcData(p, PS);
                Assert.Equal(Pulses, p.AControl[0].Items.Count);
            }
        }
    }
}

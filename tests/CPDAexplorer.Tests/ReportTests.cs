using System;
using System.Drawing;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using Xunit;

namespace CPDAexplorer.Tests
{
    /// <summary>
    /// The PDF report written by ReportCPDA.ExportToFile, read back.
    /// </summary>
    public class ReportTests : IDisposable
    {
        private readonly string pdf = Path.Combine(Path.GetTempPath(), "cpda-report-" + Guid.NewGuid().ToString("N") + ".pdf");
        // ExportToFile reads the font beside the program, here the test runner.
        private readonly string font = Path.Combine(System.Windows.Forms.Application.StartupPath, "ARIALUNI.ttf");
        private readonly bool fontCopied;

        public ReportTests()
        {
            if (!File.Exists(font))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ARIALUNI.ttf"), font);
                fontCopied = true;
            }
        }

        public void Dispose()
        {
            if (File.Exists(pdf)) File.Delete(pdf);
            if (fontCopied) File.Delete(font);
        }

        private static ReportCPDA Report(ReportTestData.CableType type)
        {
            ProgrammSettings ps = new ProgrammSettings();
            ps.SetDefaults();
            ReportCPDA report = new ReportCPDA("7", ps);
            report.Header.Firm = "ООО Горэлектросеть";
            report.Header.Cable = "АПвП 1x240";
            report.Header.CableLen = "1000";
            report.Data.CType = type;
            report.Data.countA = 2;
            report.Data.freqA = 100;
            report.Data.capacitanceA = 0.2533;
            report.Data.TanA = 1.05;
            report.Data.PDlevelA = 1500;
            report.Data.FLowLevelA = 12345;
            report.Data.defA = new DefectItem[] { new DefectItem(250, 25, 300, 0) };
            Bitmap chart = new Bitmap(400, 200);
            using (Graphics g = Graphics.FromImage(chart)) { g.Clear(Color.White); g.DrawLine(Pens.Red, 0, 200, 400, 0); }
            report.AInfo.AddItem(new GraphItem(chart, "Карта ЧР фазы А"));
            return report;
        }

        private string Text(out int images)
        {
            using (PdfDocument doc = PdfDocument.Open(pdf))
            {
                images = doc.GetPages().Sum(p => p.GetImages().Count());
                return string.Join("\n", doc.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))));
            }
        }

        [Fact]
        public void PdfHasHeaderResultsDefectsAndAnnex()
        {
            Report(ReportTestData.CableType.Polyetilen10).ExportToFile(ReportFormat.Pdf, pdf, false, 0.8f, null, new ProgrammSettings { Language = "ru" });
            int images;
            string text = Text(out images);
            Assert.Contains("№007-" + DateTime.Now.Year, text);
            Assert.Contains("Горэлектросеть", text);
            Assert.Contains("1x240", text);
            // Results: frequency, capacitance, tan delta and the clearing voltage in kV.
            Assert.Contains("100,0", text);
            Assert.Contains("0,2533", text);
            Assert.Contains("1,05", text);
            Assert.Contains("12,3", text);
            // The defect zone of phase A with its nearest joint.
            Assert.Contains("250 м", text);
            Assert.Contains("300 м", text);
            Assert.Contains("Карта ЧР фазы А", text);
            Assert.Equal(1, images);
        }

        [Fact]
        public void PvcCablePrintsItsOwnVoltageClass()
        {
            Report(ReportTestData.CableType.Polyvinylchloride6kV).ExportToFile(ReportFormat.Pdf, pdf, false, 0.8f, null, new ProgrammSettings { Language = "ru" });
            int images;
            string text = Text(out images);
            Assert.Contains("<720", text);
            Assert.Contains("ПВХ 6 кВ", text);
            Assert.DoesNotContain("По 6кВ", text);
            Assert.DoesNotContain("35кВ", text);
        }
    }

    /// <summary>
    /// The sample's settings dialog: a new cable length moves the pulse distances the sample
    /// window shows.
    /// </summary>
    public class SampleSettingsTests : IDisposable
    {
        private readonly string basePath = Path.Combine(Path.GetTempPath(), "cpda-ssf-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(basePath, true);
        }

        [Fact]
        public void CableLengthChangeMovesTheDistances()
        {
            Directory.CreateDirectory(Path.Combine(basePath, "Base", "cable"));
            MeasurementFiles.WritePdm(Path.Combine(basePath, "Base", "cable", "MEAS_A.pdm"), 3, 100);
            ProgrammSettings ps = new ProgrammSettings();
            ps.SetDefaults();
            ps.BasePath = basePath;
            ps.Language = "ru";
            Form1.PS = ps;
            PDprogramm sample = new PDprogramm(ps);
            sample.ItemAdd(new AnalyseItem("Base\\cable\\MEAS_A.pdm", 0));
            using (SampleForm f = new SampleForm(sample, "", false, ps))
            {
                f.Show();
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.TextBox distance = (System.Windows.Forms.TextBox)typeof(SampleForm).GetField("textBoxDistance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                // The reflection 1000 ns after the pulse: 88.2 m before the far end of 1000 m.
                Assert.StartsWith("911,8", distance.Text);

                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    foreach (System.Windows.Forms.Form d in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                        if (d is SampleSettingsForm)
                        {
                            t.Stop();
                            d.Controls["textBoxCableLen"].Text = "1200";
                            ((System.Windows.Forms.Button)d.Controls["buttonOK"]).PerformClick();
                        }
                };
                t.Start();
                typeof(SampleForm).GetMethod("свойстваВыборкиToolStripMenuItem_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                t.Dispose();

                Assert.Equal(1200, sample.CableLen);
                Assert.InRange(sample.AnalyseArray[0].Info[0].Distance, 1111.7, 1111.9);
                Assert.StartsWith("1111,8", distance.Text);
            }
        }
    }
}

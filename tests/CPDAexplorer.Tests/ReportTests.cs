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

        public void Dispose()
        {
            if (File.Exists(pdf)) File.Delete(pdf);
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
            Assert.Contains("6кВ", text);
            Assert.DoesNotContain("35кВ", text);
        }
    }
}

using System;
using System.IO;
using System.Net;
using CPDAexplorer;
using CPDAInterface;
using Xunit;

namespace CPDAexplorer.Tests
{
    /// <summary>
    /// The device stand-in on a free port of 127.0.0.1, DataProcess pointed at it.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        /// <summary>
        /// Every test in the collection shares this one server and the static DataProcess and
        /// cpdaControls state it sets up.
        /// </summary>
        public readonly CPDADevice.DeviceServer Server = new CPDADevice.DeviceServer();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "cpda_dev_" + Guid.NewGuid().ToString("N"));

        public DeviceFixture()
        {
            // Port 0 lets the system pick a free port, so Server.Port is read only after Start.
            Server.Start(0);
            // With USB off, DataProcess talks to EndPoint over the network.
            DataProcess.UseUSB = false;
            DataProcess.EndPoint = new IPEndPoint(IPAddress.Loopback, Server.Port);
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            // DataProcess is static, so it is left marked unconnected once the server it pointed
            // at is gone.
            DataProcess.LinkConnect = false;
            Server.Stop();
            // A leftover file must not make Dispose throw at the end of the collection.
            try { Directory.Delete(Dir, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// DataProcess and cpdaControls are static, so tests running side by side would overwrite each
    /// other's endpoint and tables.
    /// </summary>
    [CollectionDefinition("CPDADevice", DisableParallelization = true)]
    public class DeviceCollection : ICollectionFixture<DeviceFixture> { }

    /// <summary>
    /// Remote control (Form2) jobs against the device stand-in.
    /// </summary>
    [Collection("CPDADevice")]
    public class DeviceTests
    {
        readonly DeviceFixture fx;

        public DeviceTests(DeviceFixture f)
        {
            fx = f;
            // Set again for each test because ExplorerTests point DataProcess.EndPoint at servers
            // of their own.
            DataProcess.EndPoint = new IPEndPoint(IPAddress.Loopback, f.Server.Port);
        }

        ProgrammSettings Settings()
        {
            ProgrammSettings ps = new ProgrammSettings();
            ps.SetDefaults();
            ps.CurrentSavePath = fx.Dir;
            return ps;
        }

        [Fact]
        public void GetSetup_ReadsTheDevicesTables()
        {
            // Fresh tables make sure the asserted values come from GetSetup's read and not from an
            // earlier test.
            cpdaControls.CPDAESetup = new cpdaControls.Esetup();
            cpdaControls.CPDAcabInfo = new cpdaControls.CableInfo();
            cpdaControls.CPDAsetup = new cpdaControls.Setup();
            Form2.GetSetup();
            Assert.Equal(1017, cpdaControls.CPDAESetup.numDevice);
            Assert.Equal(200, cpdaControls.CPDAcabInfo.CLen);
            Assert.Equal(10000, cpdaControls.CPDAsetup.DP.HVol);
            Assert.False(cpdaControls.startpercent);
        }

        [Fact]
        public void DeviceImage_SavedAndLoaded_RestoresTheDevice()
        {
            DeviceImage di = FormDeviceImage.ReadImage();
            Assert.True(di.dataOK);
            string file = Path.Combine(fx.Dir, "dev.img");
            // SaveFile takes the object by ref, so the image goes through an object local.
            object o = di;
            new FileHandler().SaveFile(ref o, file);

            // Change the device, then restore it from the file.
            cpdaControls.CPDAESetup.numDevice = 4242;
            cpdaControls.CPDAcabInfo.CLen = 777;
            // The changed values are written to the device, so the restore has something to undo.
            Assert.True(cpdaControls.SetESetup() && cpdaControls.SetcabInfo());

            object back;
            new FileHandler().LoadFile(out back, file);
            Assert.True(FormDeviceImage.WriteImage((DeviceImage)back));
            DeviceImage now = FormDeviceImage.ReadImage();
            Assert.Equal(di.ES.numDevice, now.ES.numDevice);
            Assert.Equal(di.Cinf.CLen, now.Cinf.CLen);
        }

        [Fact]
        public void PDMeasurement_IsSavedAsPdmWithItsPulses()
        {
            Form2.GetSetup();
            Assert.Equal(0, Form2.MeasureOnce(Settings(), 0, true));
            Assert.Equal(".pdm", Path.GetExtension(Form2.lastFile));
            cpdaControls.FileHeader h;
            int[] data;
            Assert.True(Form2.ReadMeasFile(Form2.lastFile, out h, out data));
            Assert.Equal(0, h.typeFile);
            Assert.True(h.NPart > 0);
            // The data holds NLF low-frequency samples followed by NpPD pulse samples.
            Assert.Equal(h.NLF + h.NpPD, (uint)data.Length);
        }

        [Fact]
        public void TanDeltaMeasurement_GivesTheCablesCapacitanceAndTanDelta()
        {
            Form2.GetSetup();
            // 200 m last: the stand-in's cable as the other tests find it.
            foreach (int len in new[] { 1000, 200 })
            {
                cpdaControls.CPDAcabInfo.CLen = len;
                ProgrammSettings ps = Settings();
                // Each length gets its own folder, so its .ttm does not mix with the other's.
                ps.CurrentSavePath = Path.Combine(fx.Dir, "tan" + len);
                Assert.Equal(0, Form2.MeasureOnce(ps, 1, true));
                Assert.Equal(".ttm", Path.GetExtension(Form2.lastFile));
                // Opened and calculated as the main window does (treeView1_AfterSelect, button3_Click_1).
                cpdaControls.FileHeader h = new cpdaControls.FileHeader();
                bool newFile = false;
                Assert.True(PDAnalyse.MeasFromFile(Form2.lastFile, ref h, cpdaControls.TreeHeader_ID, ref newFile));
                double f = 0, C = 0, tg = 0;
                Steema.TeeChart.TChart chart = new Steema.TeeChart.TChart();
                cpdaControls.CalculateTg(ref f, ref C, ref tg, ref chart, h);
                // The cable is expected to have 0.2 nF per metre: 1000 m gives 200 nF and 200 m
                // gives 40 nF, each within 3%, with tan delta 0.004 within 5%.
                Assert.InRange(C / (0.2e-9 * len), 0.97, 1.03);
                Assert.InRange(tg, 0.004 * 0.95, 0.004 * 1.05);
            }
        }

        [Fact]
        public void Calibration_FillsTheResult()
        {
            // The stand-in's calibrator is on the cable every other run; the run without it gives error 1.
            Form2.RunCalibrationJob();
            byte first = cpdaControls.CResult.sucsess;
            if (first != 0)
            {
                // On the run without the calibrator only error 1 is accepted; the second run then
                // has to succeed.
                Assert.Equal(1, cpdaControls.CResult.errorCode);
                Form2.RunCalibrationJob();
            }
            Assert.Equal(0, cpdaControls.CResult.sucsess);
            Assert.Equal(2000u, cpdaControls.CResult.DataLen);
            Assert.True(cpdaControls.CResult.sens > 0);
        }

        [Fact]
        public void HVTable_WrittenComesBackOnRead()
        {
            cpdaControls.HVCinfo h = new cpdaControls.HVCinfo();
            // The arrays are sized 75, and only the first nS entries are in use.
            h.dac = new float[75];
            h.HVdata = new int[75];
            h.nS = 2;
            h.dac[0] = 0.5f; h.HVdata[0] = 1500;
            h.dac[1] = 1.0f; h.HVdata[1] = 3010;
            Form2.HVC = h;
            Assert.True(Form2.WriteHVCTable());
            cpdaControls.HVCinfo r = new cpdaControls.HVCinfo();
            Assert.True(cpdaControls.GetHVCdata(ref r));
            Assert.Equal(2, r.nS);
            Assert.Equal(3010, r.HVdata[1]);
        }

        [Fact]
        public void Programme_TwoSteps_EndsWithTheirFiles()
        {
            Form2.GetSetup();
            ProgrammSettings ps = Settings();
            ps.CurrentSavePath = Path.Combine(fx.Dir, "prog");
            cpdaControls.Programm p = cpdaControls.CPDAsetup.Prog;
            p.nSteps = 2;
            p.Hvol[0] = 5000; p.n[0] = 1; p.type[0] = 0;
            p.Hvol[1] = 8000; p.n[1] = 1; p.type[1] = 1; p.pCL[1] = 300;
            p.interval = 0;
            // The edited copy is stored back into CPDAsetup before the run.
            cpdaControls.CPDAsetup.Prog = p;
            // The setup before the run, to compare with afterwards.
            int hv = cpdaControls.CPDAsetup.DP.HVol, pCl = cpdaControls.CPDAsetup.DP.pCl;
            Form2.RunProgramme(ps);
            Assert.False(DataProcess.GetCommand(6));
            // The setup before the run is back in memory and on the device.
            Assert.Equal(hv, cpdaControls.CPDAsetup.DP.HVol);
            // Memory is cleared, so the values GetSetup brings back can only come from the device.
            cpdaControls.CPDAsetup.DP.HVol = 0;
            cpdaControls.CPDAsetup.DP.pCl = 0;
            Form2.GetSetup();
            Assert.Equal(hv, cpdaControls.CPDAsetup.DP.HVol);
            Assert.Equal(pCl, cpdaControls.CPDAsetup.DP.pCl);
            string[] files = Directory.GetFiles(ps.CurrentSavePath);
            Array.Sort(files);
            // One file for each step: type 0 gives the .pdm and type 1 the .ttm.
            Assert.Equal(2, files.Length);
            Assert.Contains(files, f => f.EndsWith(".pdm"));
            Assert.Contains(files, f => f.EndsWith(".ttm"));
        }
    }
}

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CPDAexplorer.Tests
{
    /// <summary>
    /// The main window's jobs through its own handlers: settings at start, the tree, the
    /// measurement views, tan delta and the tree commands. Each test lays out its own base folder
    /// and settings file.
    /// </summary>
    public class ExplorerTests : IDisposable
    {
        private readonly string basePath;
        private readonly string settingsFile = Application.StartupPath + "\\ProgSettings.s30";
        private readonly byte[] savedSettings;
        private Form1 form;

        public ExplorerTests()
        {
            basePath = Path.Combine(Path.GetTempPath(), "cpda-explorer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(basePath, "Base", "Line1"));
            savedSettings = File.Exists(settingsFile) ? File.ReadAllBytes(settingsFile) : null;
        }

        public void Dispose()
        {
            if (form != null) { form.Close(); form.Dispose(); }
            if (savedSettings != null) File.WriteAllBytes(settingsFile, savedSettings);
            else if (File.Exists(settingsFile)) File.Delete(settingsFile);
            Directory.Delete(basePath, true);
        }

        /// <summary>
        /// Writes the settings file the constructor loads: base folder here, device on 127.0.0.1.
        /// </summary>
        private void WriteSettings(DataInterface link = DataInterface.USB, int port = 5001)
        {
            ProgrammSettings ps = new ProgrammSettings();
            ps.SetDefaults();
            ps.BasePath = basePath;
            ps.CurrentSavePath = basePath;
            ps.ReportDirPath = basePath;
            ps.Dinterface = link;
            ps.DestSocket = new System.Net.IPEndPoint(new System.Net.IPAddress(new byte[] { 127, 0, 0, 1 }), port);
            Assert.True(ps.Save());
        }

        private Form1 OpenForm()
        {
            WriteSettings();
            form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Get<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return (T)f.GetValue(o);
        }

        internal static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Pumps the window's messages until cond holds or ms have passed.
        /// </summary>
        private static bool WaitFor(Func<bool> cond, int ms)
        {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }

        private TreeView Tree { get { return Get<TreeView>(form, "treeView1"); } }

        private static TreeNode Find(TreeNodeCollection nodes, string fullPath)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.FullPath == fullPath) return n;
                TreeNode r = Find(n.Nodes, fullPath);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>
        /// Selects a node as a click does; the tree's AfterSelect loads the file.
        /// </summary>
        private void Select(string fullPath)
        {
            TreeNode n = Find(Tree.Nodes, fullPath);
            Assert.NotNull(n);
            Tree.SelectedNode = n;
            Application.DoEvents();
        }

        /// <summary>
        /// Runs action while a timer answers the modal windows that appear, until answer returns true.
        /// </summary>
        internal static void Answer(Action action, Func<Form, bool> answer)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal && answer(f)) { t.Stop(); return; }
            };
            t.Start();
            try { action(); }
            finally { t.Stop(); t.Dispose(); }
        }

        private static double Number(string text)
        {
            return double.Parse(text.Split(' ')[0], CultureInfo.CurrentCulture);
        }

        [Fact]
        public void WithoutSettingsFileTheDefaultsAreWritten()
        {
            if (File.Exists(settingsFile)) File.Delete(settingsFile);
            bool baseExisted = Directory.Exists(Application.StartupPath + "\\Base");
            form = new Form1();
            try
            {
                Assert.True(File.Exists(settingsFile));
                Assert.Equal(Application.StartupPath, Form1.PS.BasePath);
                Assert.Equal("ru", Form1.PS.Language);
                Assert.Equal(ReportFormat.Pdf, Form1.PS.Format);
            }
            finally
            {
                if (!baseExisted && Directory.Exists(Application.StartupPath + "\\Base")) Directory.Delete(Application.StartupPath + "\\Base", true);
            }
        }

        [Fact]
        public void SettingsFileIsLoadedAndTreeShowsBase()
        {
            MeasurementFiles.WritePdm(Path.Combine(basePath, "Base", "Line1", "a.pdm"), 3, 100);
            OpenForm();
            Assert.Equal(basePath, Form1.PS.BasePath);
            Assert.Single(Tree.Nodes);
            TreeNode root = Tree.Nodes[0];
            Assert.Equal("Base", root.Text);
            TreeNode folder = Find(Tree.Nodes, "Base\\Line1");
            Assert.Equal("folder", folder.ImageKey);
            Assert.Equal(new[] { "a.pdm" }, folder.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
        }

        [Fact]
        public void PdmLoadsIntoTheWindow()
        {
            MeasurementFiles.WritePdm(Path.Combine(basePath, "Base", "Line1", "a.pdm"), 3, 100);
            OpenForm();
            Select("Base\\Line1\\a.pdm");
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, Get<double[]>(form, "times").Select(x => Math.Round(x, 6)).ToArray());
            Steema.TeeChart.TChart inOne = Get<Steema.TeeChart.TChart>(form, "tChartInOne");
            Assert.Equal(1000, inOne.Series[0].Count);
            Assert.Equal(3, inOne.Series[1].Count);
            Assert.Equal("10000", Get<TextBox>(form, "textBoxHV").Text);
            Assert.Equal("1000", Get<TextBox>(form, "textBoxALen").Text);
            // The reflection comes 100 samples (1000 ns) after the pulse: 88.2 m at KuMain 1.7,
            // so the pulse started 911.8 m from the far end.
            string title = Get<Steema.TeeChart.TChart>(form, "tChartOnePD").Text;
            double distance = Number(title.Substring(title.IndexOf("L= ") + 3));
            Assert.InRange(distance, 905, 918);

            // + takes a quarter of the shown span off each side, - adds a quarter of it to each side.
            Steema.TeeChart.Axis bottom = inOne.Axes.Bottom;
            double min = bottom.Minimum, span = bottom.Maximum - bottom.Minimum;
            Call(form, "Form1_KeyDown_1", null, new KeyEventArgs(Keys.Add));
            Assert.Equal(span / 2, bottom.Maximum - bottom.Minimum, 6);
            Assert.Equal(min + span / 4, bottom.Minimum, 6);
            Call(form, "Form1_KeyDown_1", null, new KeyEventArgs(Keys.Subtract));
            Assert.Equal(span * 3 / 4, bottom.Maximum - bottom.Minimum, 6);
        }

        [Fact]
        public void TtmShowsItsTanDelta()
        {
            MeasurementFiles.WriteTtm(Path.Combine(basePath, "Base", "Line1", "t.ttm"), 100, 0.01, 10, 10);
            OpenForm();
            Select("Base\\Line1\\t.ttm");
            Assert.InRange(Number(Get<TextBox>(form, "textBoxFreq2").Text), 99.5, 100.5);
            // C = 1 / (L w^2) = 0.2533 uF
            Assert.InRange(Number(Get<TextBox>(form, "textBoxС2").Text), 0.250, 0.256);
            Assert.InRange(Number(Get<TextBox>(form, "textBoxTan2").Text), 0.95, 1.05);
        }

        [Fact]
        public void CdmShowsTheCalibration()
        {
            MeasurementFiles.WriteCdm(Path.Combine(basePath, "Base", "Line1", "c.cdm"), 200);
            OpenForm();
            Select("Base\\Line1\\c.cdm");
            Assert.Equal(2, Get<TabControl>(form, "tabControl1").SelectedIndex);
            Steema.TeeChart.TChart chart = Get<Steema.TeeChart.TChart>(form, "tChart3");
            Assert.Equal(2047, chart.Series[0].Count);
            // The cursors land on the calibrator's pulse and on its reflection 2000 ns later.
            Assert.InRange(Math.Abs(Get<double>(form, "cT2") - Get<double>(form, "cT1")), 1950, 2050);
        }

        [Fact]
        public void SettingsDialogRefusesWordStoresLinkTypeAndChecksThePort()
        {
            ProgrammSettings ps = new ProgrammSettings();
            ps.SetDefaults();
            ps.DestSocket = new System.Net.IPEndPoint(new System.Net.IPAddress(new byte[] { 127, 0, 0, 1 }), 5001);
            using (ProgramSettingsForm f = new ProgramSettingsForm(ps))
            {
                f.Show();
                Application.DoEvents();
                ComboBox format = Get<ComboBox>(f, "comboBoxFormat");
                bool refused = false;
                Answer(() => format.SelectedIndex = 0, d => { refused = true; d.DialogResult = DialogResult.OK; return true; });
                Assert.True(refused);
                Assert.Equal(1, format.SelectedIndex);
                Assert.Equal(ReportFormat.Pdf, ps.Format);

                Get<RadioButton>(f, "radioButtonWLAN").Checked = true;
                Assert.Equal(DataInterface.WLAN, ps.Dinterface);

                Get<TextBox>(f, "textBoxPort").Text = "70000";
                Answer(() => Call(f, "button1_Click", null, EventArgs.Empty), d => { d.DialogResult = DialogResult.OK; return true; });
                Assert.False(f.dataOK);
                Assert.Equal(5001, ps.DestSocket.Port);
            }
        }

        [Fact]
        public void NewFolderAbcAndDeleteChangeDiskAndTree()
        {
            OpenForm();
            Select("Base\\Line1");
            Answer(() => Call(form, "свойстваToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                if (!(f is EnterNameForm)) return false;
                f.Controls["textBoxName"].Text = "Cable7";
                ((Button)f.Controls["buttonOK"]).PerformClick();
                return true;
            });
            Assert.True(Directory.Exists(Path.Combine(basePath, "Base", "Line1", "Cable7")));
            Assert.Equal("Base\\Line1\\Cable7", Tree.SelectedNode.FullPath);

            Call(form, "toolStripMenuItem3_Click_1", null, EventArgs.Empty);
            foreach (string phase in new[] { "A", "B", "C" })
            {
                Assert.True(Directory.Exists(Path.Combine(basePath, "Base", "Line1", "Cable7", phase)));
                Assert.NotNull(Find(Tree.Nodes, "Base\\Line1\\Cable7\\" + phase));
            }

            Answer(() => Call(form, "удалитьToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                f.DialogResult = DialogResult.Yes;
                return true;
            });
            Assert.False(Directory.Exists(Path.Combine(basePath, "Base", "Line1", "Cable7")));
            Assert.Null(Find(Tree.Nodes, "Base\\Line1\\Cable7"));
        }

        [Fact]
        public void ApplyShowsTheDaysMeasurementsAndRefreshShowsAll()
        {
            foreach (string f in new[] { "MEAS_2026_03_04_10_00_00.pdm", "MEAS_2026_03_05_10_00_00.ttm", "s.pdp" })
                File.WriteAllBytes(Path.Combine(basePath, "Base", "Line1", f), new byte[0]);
            Directory.CreateDirectory(Path.Combine(basePath, "Base", "Line2"));
            OpenForm();
            Get<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2026, 3, 4);
            Call(form, "button2_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "MEAS_2026_03_04_10_00_00.pdm" }, Find(Tree.Nodes, "Base\\Line1").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.NotNull(Find(Tree.Nodes, "Base\\Line2"));

            Call(form, "button1_Click_1", null, EventArgs.Empty);
            Assert.Equal(3, Find(Tree.Nodes, "Base\\Line1").Nodes.Count);
        }

        [Fact]
        public void StatusStripFollowsTheDeviceByItselfAndClosingEndsItsPoll()
        {
            CPDADevice.DeviceServer server = new CPDADevice.DeviceServer();
            server.Start(0);
            try
            {
                WriteSettings(DataInterface.WLAN, server.Port);
                form = new Form1();
                form.Show();
                ToolStripStatusLabel link = Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1");
                Assert.True(WaitFor(() => link.Text == Properties.Resources.strDeviceConnected, 5000));
                Assert.StartsWith(Properties.Resources.strDeviceBattery, Get<ToolStripStatusLabel>(form, "toolStripStatusLabel3").Text);
                Assert.StartsWith("DT=", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel5").Text);

                server.Stop();
                Assert.True(WaitFor(() => link.Text == Properties.Resources.strDEVICE_NOT_CONNECTED, 5000));

                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                form.Close();
                Assert.True(sw.ElapsedMilliseconds < 1500);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void RemoteControlOpenedAgainRegistersAgainAndShowsTheMainWindowsPoll()
        {
            CPDADevice.DeviceServer server = new CPDADevice.DeviceServer();
            server.Start(0);
            try
            {
                WriteSettings(DataInterface.WLAN, server.Port);
                form = new Form1();
                form.Show();
                Select("Base");
                Assert.True(WaitFor(() => CPDAInterface.DataProcess.LinkConnect, 5000));
                // A programme run by DeviceTests without its window leaves its end for the next window.
                typeof(Form2).GetField("informProgStop", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
                // Инструменты > Удаленное управление twice: each time the fast registration fills the
                // length list, and the battery comes from the main window's poll.
                for (int i = 0; i < 2; i++)
                {
                    bool shown = false;
                    DateTime end = DateTime.Now.AddSeconds(10);
                    CPDAInterface.DataProcess.DeviceBatteryLevel = -1;
                    Answer(() => Call(form, "toolStripButton8_Click", null, null), f =>
                    {
                        shown = Get<ComboBox>(f, "comboBoxLenReg").Items.Count == 16 && Get<ToolStripStatusLabel>(f, "toolStripStatusLabel3").Text.StartsWith(Properties.Resources.strDeviceBattery);
                        if (!shown && DateTime.Now < end) return false;
                        f.Close();
                        return true;
                    });
                    Assert.True(shown);
                }
            }
            finally
            {
                server.Stop();
                // The closed window's stop stays until a job starts (StartJob); other tests call the jobs directly.
                CPDAInterface.cpdaControls.flagSTOP = false;
            }
        }

        [Fact]
        public void RemoteControlShowsThePDMaximumInPCAsTheMainWindowDoes()
        {
            CPDADevice.DeviceServer server = new CPDADevice.DeviceServer();
            server.Start(0);
            try
            {
                CPDAInterface.DataProcess.UseUSB = false;
                CPDAInterface.DataProcess.EndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, server.Port);
                Form2.GetSetup();
                ProgrammSettings ps = new ProgrammSettings();
                ps.SetDefaults();
                ps.CurrentSavePath = Path.Combine(basePath, "Base", "Line1");
                Assert.Equal(0, Form2.MeasureOnce(ps, 0, true));
                OpenForm();
                Select("Base\\Line1\\" + Path.GetFileName(Form2.lastFile));
                double mainMax = Number(Get<TextBox>(form, "textBoxQ").Text);
                Assert.True(mainMax > 100);

                using (Form2 f2 = new Form2(ps))
                {
                    // The result box: "pulses: N (over the threshold)" and "maximum: M pC".
                    Func<int, double[]> show = pCl =>
                    {
                        Form2.PDHeader.Dparams.pCl = pCl;
                        Call(f2, "showDimData");
                        string[] lines = Get<TextBox>(f2, "textBoxInfo").Lines;
                        string pulses = lines.First(l => l.StartsWith(Properties.Resources.strNPulses));
                        string max = lines.First(l => l.StartsWith(Properties.Resources.strMaximum));
                        return new[] { double.Parse(pulses.Substring(pulses.IndexOf('(') + 1).TrimEnd(')')), Number(max.Substring(max.IndexOf(':') + 2)) };
                    };
                    double[] low = show(1), high = show((int)mainMax + 1);
                    Assert.InRange(low[1], mainMax - 1, mainMax + 1);
                    Assert.Equal(Form2.PDHeader.NPart, low[0]);
                    Assert.Equal(0, high[0]);
                }
            }
            finally
            {
                CPDAInterface.DataProcess.LinkConnect = false;
                server.Stop();
            }
        }
    }
}

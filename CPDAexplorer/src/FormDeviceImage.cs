using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CPDAInterface;
using CPDAexplorer.Properties;
using static CPDAInterface.cpdaControls;

namespace CPDAexplorer
{
    /// <summary>
    /// Device image: reads the device's cable info, Esetup, HV table, programme and setup into a
    /// DeviceImage and saves it to a file, or loads such a file and writes it to the device.
    /// The device work runs on a thread of its own; the window shows its progress.
    /// </summary>
    public class FormDeviceImage : Form
    {
        private Button buttonSave, buttonLoad, buttonClose;
        private Label labelStatus;
        private ProgressBar progress;
        private System.Windows.Forms.Timer timer;
        private Thread work;
        /// <summary>
        /// Written by the worker thread and read by the timer on the UI thread. Null means the
        /// device job has not finished; volatile makes the worker's write visible to the timer.
        /// </summary>
        private volatile string result;

        public FormDeviceImage(string _lang)
        {
            Text = Resources.strCPDAImage;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 170);
            TableLayoutPanel t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 5, Padding = new Padding(8) };
            buttonSave = new Button { Text = Resources.strSaveImageDeviceToFile, Dock = DockStyle.Fill, Height = 28 };
            buttonLoad = new Button { Text = Resources.strLoadDataInDevice, Dock = DockStyle.Fill, Height = 28 };
            buttonClose = new Button { Text = Resources.strExit, Dock = DockStyle.Fill, Height = 28, DialogResult = DialogResult.Cancel };
            labelStatus = new Label { Dock = DockStyle.Fill, AutoSize = false, Height = 20, TextAlign = ContentAlignment.MiddleLeft };
            progress = new ProgressBar { Dock = DockStyle.Fill, Height = 14, Maximum = 100 };
            foreach (int h in new int[] { 34, 34, 22, 24, 34 }) t.RowStyles.Add(new RowStyle(SizeType.Absolute, h));
            t.Controls.Add(buttonSave, 0, 0);
            t.Controls.Add(buttonLoad, 0, 1);
            t.Controls.Add(progress, 0, 2);
            t.Controls.Add(labelStatus, 0, 3);
            t.Controls.Add(buttonClose, 0, 4);
            Controls.Add(t);
            CancelButton = buttonClose;
            buttonSave.Click += new EventHandler(buttonSave_Click);
            buttonLoad.Click += new EventHandler(buttonLoad_Click);
            timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += new EventHandler(timer_Tick);
            FormClosing += new FormClosingEventHandler(FormDeviceImage_FormClosing);
            labelStatus.Text = DataProcess.LinkConnect ? Resources.strDeviceConnected : Resources.strDEVICE_NOT_CONNECTED;
        }

        /// <summary>
        /// Reads the device's tables into a new image; dataOK only when every read succeeded.
        /// </summary>
        public static DeviceImage ReadImage()
        {
            DeviceImage di = new DeviceImage();
            HVCinfo h = new HVCinfo();
            // The reads run in this order, and && stops at the first one that fails. The fields
            // below are still copied from cpdaControls, so a failed image holds whatever those
            // tables last contained.
            bool ok = cpdaControls.GetCPDAEsetup() && cpdaControls.GetCPDAcableInfo() && cpdaControls.GetCPDASetup() && cpdaControls.GetHVCdata(ref h);
            di.ES = cpdaControls.CPDAESetup;
            di.Cinf = cpdaControls.CPDAcabInfo;
            di.Set = cpdaControls.CPDAsetup;
            // The programme is stored apart from the setup. WriteImage puts it back into the setup
            // before sending.
            di.Prog = cpdaControls.CPDAsetup.Prog;
            di.HVCinf = h;
            di.dataOK = ok;
            return di;
        }

        /// <summary>
        /// Writes a valid image to the device: setup (with its programme), cable info, Esetup, HV table.
        /// </summary>
        public static bool WriteImage(DeviceImage di)
        {
            if (di == null || !di.dataOK) return false;
            Setup su = di.Set;
            su.Prog = di.Prog;
            cpdaControls.CPDAsetup = su;
            cpdaControls.CPDAcabInfo = di.Cinf;
            cpdaControls.CPDAESetup = di.ES;
            // Setup goes first, then cable info, Esetup and the HV table. The first write that
            // fails stops the rest, so the device can be left with only some tables written.
            return cpdaControls.SetSetup() && cpdaControls.SetcabInfo() && cpdaControls.SetESetup() && cpdaControls.SetHVCinfo(di.HVCinf);
        }

        private void Run(ThreadStart a)
        {
            // Both buttons stay disabled until timer_Tick sees a result, so only one device job
            // runs at a time.
            buttonSave.Enabled = buttonLoad.Enabled = false;
            result = null;
            labelStatus.Text = Resources.strWaitDeviceAnswer___;
            work = new Thread(a);
            // A background thread does not keep the process alive if the window closes while the
            // device is busy.
            work.IsBackground = true;
            work.Start();
            timer.Start();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string file;
            using (SaveFileDialog d = new SaveFileDialog())
            {
                d.Filter = Resources.strCPDAImage + " (*.img)|*.img|*.*|*.*";
                d.FileName = "CPDA_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".img";
                if (d.ShowDialog(this) != DialogResult.OK) return;
                file = d.FileName;
            }
            Run(() =>
            {
                DeviceImage di = ReadImage();
                // No file is written unless every read succeeded.
                if (!di.dataOK) { result = Resources.strNoAnswerFromDevice; return; }
                try
                {
                    object o = di;
                    new FileHandler().SaveFile(ref o, file);
                    result = Resources.strFileImageSaveOK___;
                }
                catch (Exception ex) { result = Resources.strSavingError + ": " + ex.Message; }
            });
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            object o;
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.Filter = Resources.strCPDAImage + " (*.img)|*.img|*.*|*.*";
                if (d.ShowDialog(this) != DialogResult.OK) return;
                new FileHandler().LoadFile(out o, d.FileName);
            }
            DeviceImage di = o as DeviceImage;
            if (di == null || !di.dataOK)
            {
                // A null object returns without a message. Any other object that is not an image,
                // or an image with dataOK false, shows the format error.
                if (o != null) MessageBox.Show(Resources.strInvalidFileFormat, Resources.strErrorOpeningFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Run(() => { result = WriteImage(di) ? Resources.strDataSaved : Resources.strNoAnswerFromDevice; });
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // ProgressBar.Value throws above Maximum, so the device percentage is capped at 100.
            progress.Value = Math.Min(100, (int)cpdaControls.percent);
            if (result == null) return;
            timer.Stop();
            labelStatus.Text = result;
            buttonSave.Enabled = buttonLoad.Enabled = true;
        }

        private void FormDeviceImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Waits up to 5 seconds for the device job to end. After that the form closes anyway.
            if (work != null && work.IsAlive) work.Join(5000);
            timer.Stop();
        }
    }
}

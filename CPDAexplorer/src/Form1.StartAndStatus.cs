/*
 * Main window startup and status display. The constructor loads the saved settings into the static
 * PS, or saves defaults. It then sets the thread culture and the data interface before
 * InitializeComponent builds the controls, and fills the file tree. GetDirectories builds that
 * tree recursively, keeping only files whose names start with dateFilter once the date button has
 * set it. Each timer tick reads the link and level values in CPDAInterface.DataProcess and colours
 * the status labels through ShowLevel, each label keeping its own blink counter between ticks.
 * StatusLoop polls until NeedEndProc is set and then raises EndProc.
 */
using System.Windows.Forms;
using System.IO.Ports;
using XLSExport;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Office.Interop.Word;


namespace CPDAexplorer
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Per-label tick counters for the red blink in ShowLevel, passed by ref so the phase
		/// survives between timer ticks: blink is device battery, blink2 source battery, blink3
		/// device temperature, blink4 source temperature and blink6 humidity.
		/// </summary>
		private static int blink=0;
		private static int blink2=0;
		private static int blink3=0;
		private static int blink4=0;
		private static int blink5=0;
		private static int blink6=0;

        /// <summary>
        /// Static so the static StatusLoop can reach the same settings; the constructor replaces
        /// this default instance with the loaded one when loading succeeds.
        /// </summary>
        public static ProgrammSettings PS = new ProgrammSettings();

        // EndProc: the status poll (StatusLoop) has ended. No second loop runs, so EndProc2 starts as ended.
        private static bool EndProc=false, EndProc2=true, NeedEndProc=false, NeedEndProc2=false ;

        private System.ComponentModel.IContainer components;
        private Steema.TeeChart.TChart tChartOnePD, tChartInOne, tChart3, tChart4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem, оПрограммеToolStripMenuItem, настройкиПрибораToolStripMenuItem;

        private CPDAInterface.cpdaControls.FileHeader TreeHeader;
        private PDprogramm PDP;
        private SampleForm Sample;
        private string SelectedPath = "";
        private double[] times = new double[0];
        private int CurrentPD, Left1, Right1, Left2, Right2, Left2S, Right2S, Error, GCursorX, GCursorY;
        private bool FilterCheck, GMouseDownLeft, GMouseDownRight;
        private double cOnePDposition1, cOnePDposition2, cT1, cT2;

        public Form1()
        {
            // Stays null when the settings file is missing, so the type check below falls through
            // to the defaults.
            object obj = null;
            // ProgrammSettings.Save writes the settings beside the program; without them the defaults are saved there.
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\ProgSettings.s30"))
                new FileHandler().LoadFile(out obj, System.Windows.Forms.Application.StartupPath + "\\ProgSettings.s30");
            // Anything that did not load as ProgrammSettings, including a missing file, resets to
            // defaults and writes them back so the next start finds a file.
            if (obj is ProgrammSettings) PS = (ProgrammSettings)obj;
            else { PS.SetDefaults(); PS.Save(); }

            // Maps the stored language code to a culture, e.g. "ru" to ru-RU; any other code
            // leaves the thread's culture as it was.
            string culture = PS.Language == "en" ? "en-GB" : PS.Language == "es" ? "es-ES" : PS.Language == "zh" ? "zh" : PS.Language == "ru" ? "ru-RU" : null;
            if (culture != null)
            {
                // Set before InitializeComponent so that resource lookups made while building the
                // controls use this culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);
            }
            // The transport choice and the socket endpoint are both taken from the settings before
            // any control exists.
            CPDAInterface.DataProcess.UseUSB = PS.Dinterface == DataInterface.USB;
            CPDAInterface.DataProcess.EndPoint = PS.DestSocket;

            InitializeComponent();
            // The toolbar's visibility and its menu tick are set from the same setting so they
            // agree at start.
            toolStrip1.Visible = PS.enableTool;
            панельИнструментовToolStripMenuItem.Checked = PS.enableTool;
            CheckAndCreate(PS.BasePath + "\\Base");
            PopulateTreeView();
        }

        /// <summary>
        /// Adds each folder with its subfolders and files; the first level becomes the root node.
        /// </summary>
        private void GetDirectories(System.IO.DirectoryInfo[] subDirs, ref TreeNode nodeToAddTo, bool root)
        {
            // Depth first: each folder's subfolders are added to its node before its files, so
            // subfolders come first in the list.
            foreach (System.IO.DirectoryInfo subDir in subDirs)
            {
                TreeNode aNode = new TreeNode(subDir.Name, 0, 0) { Tag = subDir };
                // Only nested folders get the folder image key; top-level nodes keep image index
                // 0.
                if (!root) aNode.ImageKey = "folder";
                GetDirectories(subDir.GetDirectories(), ref aNode, false);
                // Folders are still added when the filter leaves them with no files.
                foreach (System.IO.FileInfo fi in subDir.GetFiles())
                    if (dateFilter == null || fi.Name.StartsWith(dateFilter))
                        aNode.Nodes.Add(new TreeNode(fi.Name, 1, 1) { Tag = fi });
                // At the root level the node replaces the caller's reference instead of being
                // added, so with several top-level folders the caller gets back the last one.
                if (root) nodeToAddTo = aNode;
                else nodeToAddTo.Nodes.Add(aNode);
            }
        }

        /// <summary>
        /// Applies the form's resources in PS.Language to every control.
        /// </summary>
        private void translate()
        {
            // Uses PS.Language as stored (e.g. "en"), a neutral culture, whereas the constructor
            // maps it to a specific one such as en-GB.
            translate(this.Controls, new System.ComponentModel.ComponentResourceManager(typeof(Form1)), new System.Globalization.CultureInfo(PS.Language));
        }

        private void translate(Control.ControlCollection controls, System.ComponentModel.ComponentResourceManager resources, System.Globalization.CultureInfo ci)
        {
            foreach (Control c in controls)
            {
                resources.ApplyResources(c, c.Name, ci);
                // Recurses into containers but not into charts; the chart control itself still
                // gets its resources on the line above.
                if (c.HasChildren && !(c is Steema.TeeChart.TChart)) translate(c.Controls, resources, ci);
            }
        }

        /// <summary>
        /// Status strip: link, battery and temperature levels of the device, as in the remote-control window.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // With no link every level label is hidden, so old readings are not left on screen.
            if (CPDAInterface.DataProcess.LinkConnect)
            {
                toolStripStatusLabel1.ForeColor = System.Drawing.Color.Green;
                toolStripStatusLabel1.Text = Properties.Resources.strDeviceConnected;
                // Battery: a negative value means no reading; above 50 is green, 26 to 50 yellow,
                // and 25 or less blinks, e.g. 30 gives yellow.
                ShowLevel(toolStripStatusLabel3, CPDAInterface.DataProcess.DeviceBatteryLevel >= 0, CPDAInterface.DataProcess.DeviceBatteryLevel > 50, CPDAInterface.DataProcess.DeviceBatteryLevel > 25, ref blink, Properties.Resources.strDeviceBattery + CPDAInterface.DataProcess.DeviceBatteryLevel + "%");
                ShowLevel(toolStripStatusLabel4, CPDAInterface.DataProcess.SourceBatteryLevel >= 0, CPDAInterface.DataProcess.SourceBatteryLevel > 50, CPDAInterface.DataProcess.SourceBatteryLevel > 25, ref blink2, "SB=" + CPDAInterface.DataProcess.SourceBatteryLevel + "%");
                // Temperature: -128 or below means no reading; under 40 is green, 40 to 59 yellow,
                // and 60 and up blinks.
                ShowLevel(toolStripStatusLabel5, CPDAInterface.DataProcess.DeviceTempLevel > -128, CPDAInterface.DataProcess.DeviceTempLevel < 40, CPDAInterface.DataProcess.DeviceTempLevel < 60, ref blink3, "DT=" + CPDAInterface.DataProcess.DeviceTempLevel + "C");
                ShowLevel(toolStripStatusLabel6, CPDAInterface.DataProcess.SourceTempLevel > -128, CPDAInterface.DataProcess.SourceTempLevel < 40, CPDAInterface.DataProcess.SourceTempLevel < 60, ref blink4, "ST=" + CPDAInterface.DataProcess.SourceTempLevel + "C");
                // Humidity: 0 or below hides the label; under 30 is green, 30 to 59 yellow, and 60
                // and up blinks.
                ShowLevel(toolStripStatusLabel8, CPDAInterface.DataProcess.SourceHumLevel > 0, CPDAInterface.DataProcess.SourceHumLevel < 30, CPDAInterface.DataProcess.SourceHumLevel < 60, ref blink6, "SH=" + CPDAInterface.DataProcess.SourceHumLevel + "%");
                // The second link only shows whether it is present, with no level.
                toolStripStatusLabel7.Visible = CPDAInterface.DataProcess.LinkConnect2;
                toolStripStatusLabel7.Text = Properties.Resources.strHVConnected;
            }
            else
            {
                toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
                toolStripStatusLabel1.Text = Properties.Resources.strDEVICE_NOT_CONNECTED;
                toolStripStatusLabel3.Visible = toolStripStatusLabel4.Visible = toolStripStatusLabel5.Visible = toolStripStatusLabel6.Visible = toolStripStatusLabel7.Visible = toolStripStatusLabel8.Visible = false;
            }
        }

        /// <summary>
        /// Green while good, yellow while fair, else blinking red over ten ticks; hidden with no reading.
        /// </summary>
        private static void ShowLevel(ToolStripStatusLabel label, bool present, bool good, bool fair, ref int blinkCount, string text)
        {
            label.Visible = present;
            if (!present) return;
            // A bad reading steps blinkCount each tick. Values 1 to 4 show red on white and 5 to 9
            // white on red. At 10 it resets to 0 and keeps the previous colours for that tick, so
            // one cycle is ten ticks.
            if (good) { label.BackColor = System.Drawing.Color.Green; label.ForeColor = System.Drawing.Color.White; }
            else if (fair) { label.BackColor = System.Drawing.Color.Yellow; label.ForeColor = System.Drawing.Color.Black; }
            else { blinkCount++; if (blinkCount < 5) { label.BackColor = System.Drawing.Color.White; label.ForeColor = System.Drawing.Color.Red; } else if (blinkCount < 10) { label.BackColor = System.Drawing.Color.Red; label.ForeColor = System.Drawing.Color.White; } else blinkCount = 0; }
            // The text is refreshed in every visible state, including the reset tick.
            label.Text = text;
        }

        /// <summary>
        /// Polls the link and the device's levels each second for the status strips of this window
        /// and of the remote-control window; ends when NeedEndProc is set.
        /// </summary>
        private static void StatusLoop()
        {
            // MinValue makes the first pass poll at once.
            System.DateTime last = System.DateTime.MinValue;
            while (!NeedEndProc)
            {
                if ((System.DateTime.Now - last).TotalMilliseconds >= 1000)
                {
                    last = System.DateTime.Now;
                    // Humidity is only requested when the battery request returns true.
                    if (CPDAInterface.cpdaControls.GetBatteryLevel(true)) CPDAInterface.cpdaControls.GetHumLevel(true);
                }
                // Sleeping 100 ms keeps the loop idle while still checking NeedEndProc about ten
                // times a second, so stopping waits at most about that long plus one poll.
                System.Threading.Thread.Sleep(100);
            }
            // Raised only after the last poll has returned, so code waiting on EndProc knows no
            // request is still under way.
            EndProc = true;
        }

        // Start of the measurement files' names of the date to show (MEAS_YYYY_MM_DD); null shows every file.
        private string dateFilter;

        /// <summary>
        /// Apply: the tree shows only the measurement files of the picked date; Обновить shows all again.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            // Picking a date gives MEAS_ followed by year, month and day joined by underscores,
            // which GetDirectories matches as a name prefix.
            dateFilter = "MEAS_" + dateTimePicker1.Value.ToString("yyyy_MM_dd");
            PopulateTreeView();
            // Expanded so the matching files are visible without opening each folder.
            treeView1.ExpandAll();
        }
	}
}

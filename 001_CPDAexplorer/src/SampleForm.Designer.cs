using System;
using System.Threading;
using System.IO;
using System.IO.Ports;
using CPDAInterface;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing;

using static CPDAInterface.cpdaControls;

using XLSExport;
using iTextSharp;
using Steema.TeeChart;
using Steema.TeeChart.Styles;


namespace CPDAexplorer
{
  /// <summary>
  /// Summary description for SampleForm.
  /// </summary>
  public partial class SampleForm : System.Windows.Forms.Form
  {
    #region DLLimport support
    [DllImport("user32.dll")]
    private static extern short GetAsyncKeyState(int vKey);
    #endregion
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem сохранитьВыборкуToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem сохранитьКакToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem свойстваВыборкиToolStripMenuItem;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem свойстваToolStripMenuItem;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
    private System.Windows.Forms.ToolStripMenuItem очиститьToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem перейтиНаСледующийToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem перейтиНаПредыдущийToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem анализДанныхToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem автоматическийПоФайлуToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem автоматическийПоВыборкеToolStripMenuItem;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ContextMenuStrip contextMenuAL;
    private System.Windows.Forms.ToolStripMenuItem выделитьЗонуToolStripMenuItem;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
    private System.Windows.Forms.ToolStripMenuItem добавитьВПриложениеКОтчётуToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem сохранитьВФайлToolStripMenuItem;
    private System.Windows.Forms.SaveFileDialog saveFileDialogGraph;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip7;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
    private ToolTip toolTip2;
    private PrintDialog printDialog1;
    private ToolStripMenuItem настройкиПечатиToolStripMenuItem;
    private System.Drawing.Printing.PrintDocument printDocument1;
    private PrintPreviewDialog printPreviewDialog1;
    private OpenFileDialog openFileDialog1;
    private ToolStripMenuItem информацияДляОтчётаToolStripMenuItem;
    private System.Windows.Forms.Timer timer1;
    private TabPage tabPage7;
    private TabControl tabControl3;
    private TabPage tabPage8;
    private Button button4;
    private TextBox textBoxDateTime;
    private Label label39;
    private GroupBox groupBox7;
    private Label label37;
    private TextBox textBoxReportAddInfo;
    private GroupBox groupBox6;
    private TextBox textBoxReportPersonJob;
    private Label label36;
    private TextBox textBoxReportPersonDiag;
    private Label label35;
    private TextBox textBoxReportFirmDiag;
    private Label label34;
    private GroupBox groupBox5;
    private TextBox textBoxLenDevice;
    private TextBox textBoxLenDoc;
    private Label label41;
    private Label label40;
    private ListView listView2;
    private ColumnHeader columnHeader8;
    private ColumnHeader columnHeader9;
    private Label label33;
    private TextBox textBoxReportYear;
    private Label label32;
    private TextBox textBoxReportMarkCL;
    private Label label31;
    private GroupBox groupBox4;
    private TextBox textBoxReportDepartament;
    private Label label30;
    private TextBox textBoxReportFirm;
    private Label label29;
    private TabPage tabPage9;
    private GroupBox groupBox15;
    private Label label70;
    private TextBox textBoxFLowLevelC;
    private Label label73;
    private TextBox textBoxFLowLevelB;
    private Label label74;
    private TextBox textBoxFLowLevelA;
    private GroupBox groupBox14;
    private Label label43;
    private TextBox textBoxTgC;
    private TextBox textBoxTgA;
    private Label label71;
    private Label label72;
    private TextBox textBoxTgB;
    private GroupBox groupBox3;
    private Label label2;
    private TextBox textBoxCC;
    private TextBox textBoxCA;
    private Label label3;
    private Label label69;
    private TextBox textBoxCB;
    private GroupBox groupBox11;
    private Label label51;
    private TextBox textBoxFLevelC;
    private Label label52;
    private TextBox textBoxFLevelB;
    private Label label53;
    private TextBox textBoxFLevelA;
    private GroupBox groupBox10;
    private ListView listViewDefectsC;
    private ColumnHeader columnHeader16;
    private ColumnHeader columnHeader17;
    private ColumnHeader columnHeader18;
    private ListView listViewDefectsB;
    private ColumnHeader columnHeader13;
    private ColumnHeader columnHeader14;
    private ColumnHeader columnHeader15;
    private Label label56;
    private Label label55;
    private Label label54;
    private Label label50;
    private ListView listViewDefectsA;
    private ColumnHeader columnHeader10;
    private ColumnHeader columnHeader11;
    private ColumnHeader columnHeader12;
    private GroupBox groupBox9;
    private Label label47;
    private TextBox textBoxFreqC;
    private TextBox textBoxFreqA;
    private Label label48;
    private Label label49;
    private TextBox textBoxFreqB;
    private GroupBox groupBox8;
    private Label label44;
    private TextBox textBoxPclC;
    private Label label45;
    private TextBox textBoxPclB;
    private Label label46;
    private TextBox textBoxPclA;
    private TabPage tabPage10;
    private Label label58;
    private ListView listView3;
    private ColumnHeader columnHeader19;
    private ColumnHeader columnHeader20;
    private TabPage tabPage11;
    private PictureBox pictureBoxLogo;
    private ComboBox comboBoxCableType;
    private Label label57;
    private TextBox textBoxNumber;
    private Label label42;
    private Label label38;
    private Button button3;
    private CheckBox checkBoxLogo;
    private Button button2;
    private TabPage tabPage3;
    private TableLayoutPanel tableLayoutPanel14;
    private TabControl tabControl2;
    private TabPage tabPage4;
    private PictureBox pictureBox1;
    private Steema.TeeChart.TChart tChart4;
    private TabPage tabPage5;
    private PictureBox pictureBox2;
    private Steema.TeeChart.TChart tChart1;
    private TabPage tabPage6;
    private Steema.TeeChart.TChart tChart3;
    private Steema.TeeChart.Styles.Bar bar1;
    private TableLayoutPanel tableLayoutPanel15;
    private TableLayoutPanel tableLayoutPanel16;
    private Label label11;
    private Label label12;
    private Label label13;
    private TextBox textBoxAll;
    private TextBox textBoxPositive;
    private TextBox textBoxNegative;
    private TableLayoutPanel tableLayoutPanel18;
    private Label label16;
    private ComboBox comboBoxEdAL;
    private ComboBox comboBoxPh;
    private Label label18;
    private Button button1;
    private System.Windows.Forms.Panel panel1;
    private Label label15;
    private Label label24;
    private Label label17;
    private Label label23;
    private Label label19;
    private Label label22;
    private Label label20;
    private Label label21;
    private System.Windows.Forms.Panel panel8;
    private GroupBox groupBox16;
    private Label label65;
    private CheckBox checkBoxFilterPD;
    private TextBox textBoxStartPD;
    private TabPage tabPage2;
    private Label label5;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel2;
    private GroupBox groupBox1;
    private TableLayoutPanel tableLayoutPanel3;
    private TableLayoutPanel tableLayoutPanel4;
    private ComboBox comboBoxEdIzm;
    private CheckBox checkBoxOnlyAccept;
    private TableLayoutPanel tableLayoutPanel5;
    private Button button11;
    private Button button10;
    private TableLayoutPanel tableLayoutPanel6;
    private Button buttonPrevFile;
    private Button buttonPrevPulse;
    private Button buttonNextFile;
    private Button buttonNextPulse;
    private TableLayoutPanel tableLayoutPanel7;
    private TableLayoutPanel tableLayoutPanel8;
    private Label label4;
    private TextBox textBoxFile;
    private Label label62;
    private TextBox textBoxV;
    private TableLayoutPanel tableLayoutPanel9;
    private GroupBox groupBox13;
    private TableLayoutPanel tableLayoutPanel10;
    private TableLayoutPanel tableLayoutPanel11;
    private TextBox textBoxPhaseWindow;
    private Label label63;
    private Label label6;
    private Label label7;
    private TextBox textBoxDt;
    private TextBox textBoxTime1;
    private TextBox textBoxTime2;
    private Label label8;
    private TableLayoutPanel tableLayoutPanel12;
    private ComboBox comboBox2;
    private TextBox textBoxPhase;
    private TextBox textBoxDistance;
    private Label label9;
    private Label label10;
    private TextBox textBoxCurrPD;
    private Label label14;
    private Label labelDistance;
    private GroupBox groupBox2;
    private TableLayoutPanel tableLayoutPanel13;
    private TextBox textBoxErrors;
    private TextBox textBoxNegativeC;
    private Label label25;
    private Label label28;
    private TextBox textBoxPositiveC;
    private Label label26;
    private Label label27;
    private TextBox textBoxAllC;
    private Steema.TeeChart.TChart tChart2;
    private TabPage tabPage12;
    private SplitContainer splitContainer1;
    private TableLayoutPanel tableLayoutPanelAverageGraph;
    private System.Windows.Forms.Panel panel2;
    private TableLayoutPanel tableLayoutPanelGraphAndStrip;
    private System.Windows.Forms.Panel panel5;
    private Steema.TeeChart.TChart tChartAverage;
    private TableLayoutPanel tableLayoutPanel24;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel6;
    private ComboBox comboBoxPhases;
    private Label label68;
    private NumericUpDown numericUpDownPcentCorrelation;
    private System.Windows.Forms.Panel panel4;
    private Label label67;
    private TableLayoutPanel tableLayoutPanelControlMain;
    private System.Windows.Forms.Panel panelControlList;
    private TableLayoutPanel tableLayoutPanel19;
    private Label label61;
    private ListView listViewAverage;
    private ColumnHeader columnHeader21;
    private ColumnHeader columnHeader22;
    private System.Windows.Forms.Panel panelControlControls;
    private TableLayoutPanel tableLayoutPanelControl1;
    private TableLayoutPanel tableLayoutPanel17;
    private Label label60;
    private TextBox textBoxPathOfSource;
    private TextBox textBoxV2;
    private GroupBox groupBoxControl;
    private TableLayoutPanel tableLayoutPanel20;
    private TableLayoutPanel tableLayoutPanel23;
    private Label label66;
    private System.Windows.Forms.Panel panel7;
    private ListView listViewParamsOfPD;
    private ColumnHeader columnHeader23;
    private ColumnHeader columnHeader24;
    private TableLayoutPanel tableLayoutPanelControlButtonsEtc;
    private TableLayoutPanel tableLayoutPanelControlButtonsOnly;
    private Button buttonPrevFile1;
    private Button buttonPrevPulse1;
    private Button buttonNextPulse1;
    private Button buttonNextFile1;
    private TableLayoutPanel tableLayoutPanelControlButtonsAddDel;
    private Button buttonAdd;
    private Button buttonDelete;
    private Button button5;
    private MenuStrip miniToolStrip;
    private TabPage tabPage1;
    private ListView listView1;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader26;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private ColumnHeader columnHeader6;
    private ColumnHeader columnHeader7;
    private Label label1;
    private TabControl tabControl1;
    private Steema.TeeChart.TChart tChartInOne;
    private CheckBox checkBox1;
    private TrackBar trackBar1;
    private TableLayoutPanel tableLayoutPanelButtonsOnly1;
    private Button buttonDeclean;
    private CheckBox checkBoxViewSource;
    private TableLayoutPanel tableLayoutPanel21;
    private TrackBar trackBar2;
    private CheckBox checkBox2;
    private StatusStrip statusStrip2;
    private ToolStripStatusLabel toolStripStatusLabelPhase;
    private ToolStripStatusLabel toolStripStatusLabelCurT1;
    private ToolStripStatusLabel toolStripStatusLabelCurT2;
    private ToolStripStatusLabel toolStripStatusLabelParamPerCent;
    private ToolStripStatusLabel toolStripStatusLabelDistance;
    private Steema.TeeChart.TChart tChartInOne2;
    private System.Windows.Forms.Panel panel9;
    private TableLayoutPanel tableLayoutPanel22;
    private Label label59;
    private ListView listViewAverageAccept;
    private ColumnHeader columnHeader27;
    private ColumnHeader columnHeader28;
    private ToolStripStatusLabel tSAccept;
    private ToolStripStatusLabel tSError;
    private ToolStripStatusLabel tSNoEvaluate;
    private Button buttondenoise;
    private Button button6;
    private GroupBox groupBox12;
    private Label label64;
    private CheckBox checkBox3;
    private TextBox textBox1;
    private Button buttonRestore;
    private Button button8;
    private Button buttonAddFromGroup;
    private Button button_template;
    private Button buttonGroup;
    private GroupBox groupBox17;
    private TextBox textBox2;
    private Button button9;
    private Button button7;
    private TextBox textBoxReportSummary;
    private Label label75;
    private CheckBox checkBox4;
    public PDprogramm Sample;
    #region Variables
    private int[] CurrentBuf;
    private ProgrammSettings PS;
	private PDmapNew PDM;
      private bool needautoscale;
      private double[] times, times2;
      private System.Drawing.Printing.PrinterSettings CurrentPrinterSettings;
      private System.Drawing.Bitmap b;
      private double Cur1Pos;	// переменная определяет текущее положение курсора
      private double Cur2Pos;	// переменная определяет текущее положение курсора
      private double Cur3Pos;	// переменная определяет текущее положение курсора
      private int GCursorX;
      private int GCursorY;
      private bool GMouseDownLeft;
      private bool GMouseDownRight;
      private bool GMouseDownRight2;
      private double[][][] sMas;
      private double[][][] sMasMax;
      private byte[][] polarity;
      private ULoadForm Fload;
      private bool startpercent;

    #endregion
      private CPDAInterface.cpdaControls.FileHeader SHeader;
      #region Left, right Cursors
      int ALeft1;
      int ALeft2;
      int ALeft3;

      int AMaxLeft;

      int ARight1;
      int ARight2;
      int ARight3;

      int ALeft1S;
      int ARight1S;
      int ALeft3S;
      int ARight3S;

      double AMax1;
      double AGMax1;

      int CLeft1;
      int CLeft2;
      int CRight1;
      int CRight2;

      int CLeft1S;
      int CRight1S;

      int CLeft3;
      int CRight3;
      int CLeft3S;
      int CRight3S;
      int CMaxLeft;
      #endregion

	/// <summary>
	/// чтение формы отчета
	/// </summary>
    private void ReadReportStr()
    {
		object TS;
            try
            {

                tFile.LoadFile(out TS, System.Windows.Forms.Application.StartupPath + "\\ReportStr.td");
                TempStrReport = (TempContainer)TS;
                if (TempStrReport.cString.Length < 4)
                { }
                else
                {
                    if  (Sample.Report == null)
                    {
                        textBoxReportFirm.Text = TempStrReport.cString[0];
                        textBoxReportDepartament.Text = TempStrReport.cString[1];
                        textBoxReportFirmDiag.Text = TempStrReport.cString[2];
                        textBoxReportMarkCL.Text = TempStrReport.cString[3];
                        textBoxReportYear.Text = TempStrReport.cString[4];
                        textBoxReportPersonDiag.Text = TempStrReport.cString[5];
                        textBoxReportPersonJob.Text = TempStrReport.cString[6];
                        textBoxReportAddInfo.Text = TempStrReport.cString[7];
                        textBoxDateTime.Text = TempStrReport.cString[8];
                        textBoxLenDoc.Text = TempStrReport.cString[9];
                        textBoxReportSummary.Text = TempStrReport.cString[10];
                        textBoxLenDevice.Text = Sample.CableLen.ToString();
                        textBoxNumber.Text = PS.NumberReport;
                    }
                    else
                    {
                        textBoxReportFirm.Text = Sample.Report.Header.Firm;
                        textBoxReportDepartament.Text = Sample.Report.Header.Departament;
                        textBoxReportFirmDiag.Text = Sample.Report.Header.FirmTester;
                        textBoxReportMarkCL.Text = Sample.Report.Header.Cable;
                        textBoxReportYear.Text = Sample.Report.Header.Year;
                        textBoxReportPersonDiag.Text = Sample.Report.Header.PersonOfDiagnost;
                        textBoxReportPersonJob.Text = Sample.Report.Header.PersonJob;
                        textBoxReportAddInfo.Text = Sample.Report.Header.AddInfo;
                        textBoxReportSummary.Text = Sample.Report.Header.Summary;
                        textBoxDateTime.Text = Sample.Report.Header.DTime;
                        textBoxLenDoc.Text = Sample.Report.Header.CableLenDoc;
                        textBoxLenDevice.Text = Sample.CableLen.ToString();
                        textBoxNumber.Text = Sample.Report.Header.Number;
                    }
                }
            }
            catch
            {
                TempStrReport = new CPDAexplorer.TempContainer();
                TempStrReport.SetStringCount(20);
                for (int i = 0; i < 20; i++)
                {
                    TempStrReport.cString[i] = "";
                }
                SaveTempReportStr();
            }
    }

    /// <summary>
    /// запись формы отчета
    /// </summary>
    private void SaveTempReportStr()
    {
        object TS = TempStrReport;
            try
            {
                tFile.SaveFile(ref TS, System.Windows.Forms.Application.StartupPath + "\\ReportStr.td");
            }
            catch { }
    }

    private void textBoxReport_Enter(object sender, EventArgs e)
    {
        ((TextBox)sender).ForeColor = System.Drawing.Color.Black;
    }

    private void SaveInfo()
    {
        Sample.Report.Header.Firm = textBoxReportFirm.Text;
        Sample.Report.Header.Departament = textBoxReportDepartament.Text;
        Sample.Report.Header.FirmTester = textBoxReportFirmDiag.Text;
        Sample.Report.Header.Cable = textBoxReportMarkCL.Text;
        Sample.Report.Header.Year = textBoxReportYear.Text;
        Sample.Report.Header.PersonOfDiagnost = textBoxReportPersonDiag.Text;
        Sample.Report.Header.PersonJob = textBoxReportPersonJob.Text;
        Sample.Report.Header.AddInfo = textBoxReportAddInfo.Text;
        Sample.Report.Header.Summary = textBoxReportSummary.Text;
        Sample.Report.Header.DTime = textBoxDateTime.Text;
        Sample.Report.Header.CableLenDoc = textBoxLenDoc.Text;
        Sample.Report.Header.CableLen = textBoxLenDevice.Text;
        Sample.Report.Header.Segments = Sample.SLen;
        Sample.Report.Header.nSeg = Sample.nSeg;
        Sample.Report.Header.Number = textBoxNumber.Text;
        TempStrReport.cString[0] = textBoxReportFirm.Text;
        TempStrReport.cString[1] = textBoxReportDepartament.Text;
        TempStrReport.cString[2] = textBoxReportFirmDiag.Text;
        TempStrReport.cString[3] = textBoxReportMarkCL.Text;
        TempStrReport.cString[4] = textBoxReportYear.Text;
        TempStrReport.cString[5] = textBoxReportPersonDiag.Text;
        TempStrReport.cString[6] = textBoxReportPersonJob.Text;
        TempStrReport.cString[7] = textBoxReportAddInfo.Text;
        TempStrReport.cString[8] = textBoxDateTime.Text;
        TempStrReport.cString[9] = textBoxLenDoc.Text;
        TempStrReport.cString[10] = textBoxReportSummary.Text;
        SaveTempReportStr();
    }

    private void button2_Click_1(object sender, EventArgs e)
    {
        if (Sample.Report != null) SaveInfo();

        if (Sample.Report != null)
        {
            string RptNumber = "";
            if (Sample.Report.Header.Number.Length < 3)
            {
                for (int i = 0; i < 3 - Sample.Report.Header.Number.Length; i++)
                    RptNumber += "0";
            }
            RptNumber += Sample.Report.Header.Number + "-" + DateTime.Now.Year.ToString();
            if (PS.ReportDirPath != "")
            {
                try 
                {
                    DirectoryInfo di = new DirectoryInfo(PS.ReportDirPath);
                    if (!di.Exists) di.Create();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, CPDAexplorer.Properties.Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Sample.Report.ExportToFile(PS.Format, PS.ReportDirPath + "\\" + CPDAexplorer.Properties.Resources.strCPDAreport + " " + RptNumber + ".pdf", true, (float)(PS.reportImageScale / 100d), null, PS);
            }
            else
            {
                MessageBox.Show(CPDAexplorer.Properties.Resources.strNoFolderReportSet + Environment.NewLine + CPDAexplorer.Properties.Resources.strSavingToProgFolder, CPDAexplorer.Properties.Resources.strAttention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Sample.Report.ExportToFile(PS.Format, Application.StartupPath + "\\" + CPDAexplorer.Properties.Resources.strCPDAreport + " " + RptNumber + ".pdf", true, (float)(PS.reportImageScale / 100d), null, PS);
            }
        }
        else
        {
            MessageBox.Show(CPDAexplorer.Properties.Resources.strNoDataForReport);
        }
    }

    private void button4_Click_2(object sender, EventArgs e)
    {
        textBoxDateTime.Text = DateTime.Now.ToString();
        textBoxDateTime.ForeColor = Color.Black;
    }

    public void DrawCableImage()
    {
    }
    public static bool IsKeyDown(Keys key)
    {
        return (GetAsyncKeyState((int)key) & 0x8000) != 0;
    }

  }
}

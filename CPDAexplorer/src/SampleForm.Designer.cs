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
    private ToolStripMenuItem отправитьНаПечатьToolStripMenuItem;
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

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            сохранитьВыборкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            сохранитьКакToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            информацияДляОтчётаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            настройкиПечатиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            отправитьНаПечатьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            свойстваВыборкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            анализДанныхToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            автоматическийПоФайлуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            автоматическийПоВыборкеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            свойстваToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(components);
            очиститьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            перейтиНаСледующийToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            перейтиНаПредыдущийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            contextMenuAL = new System.Windows.Forms.ContextMenuStrip(components);
            выделитьЗонуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(components);
            добавитьВПриложениеКОтчётуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            сохранитьВФайлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveFileDialogGraph = new System.Windows.Forms.SaveFileDialog();
            contextMenuStrip7 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            toolTip2 = new System.Windows.Forms.ToolTip(components);
            printDialog1 = new System.Windows.Forms.PrintDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            timer1 = new System.Windows.Forms.Timer(components);
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            label1 = new System.Windows.Forms.Label();
            listView1 = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader26 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            columnHeader6 = new System.Windows.Forms.ColumnHeader();
            columnHeader7 = new System.Windows.Forms.ColumnHeader();
            tabPage12 = new System.Windows.Forms.TabPage();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            tableLayoutPanelAverageGraph = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            tableLayoutPanelGraphAndStrip = new System.Windows.Forms.TableLayoutPanel();
            panel5 = new System.Windows.Forms.Panel();
            tChartAverage = new Steema.TeeChart.TChart();
            tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            tChartInOne2 = new Steema.TeeChart.TChart();
            trackBar2 = new System.Windows.Forms.TrackBar();
            tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            panel3 = new System.Windows.Forms.Panel();
            label67 = new System.Windows.Forms.Label();
            numericUpDownPcentCorrelation = new System.Windows.Forms.NumericUpDown();
            panel6 = new System.Windows.Forms.Panel();
            label68 = new System.Windows.Forms.Label();
            comboBoxPhases = new System.Windows.Forms.ComboBox();
            panel4 = new System.Windows.Forms.Panel();
            buttonGroup = new System.Windows.Forms.Button();
            checkBox4 = new System.Windows.Forms.CheckBox();
            tableLayoutPanelButtonsOnly1 = new System.Windows.Forms.TableLayoutPanel();
            checkBox2 = new System.Windows.Forms.CheckBox();
            checkBoxViewSource = new System.Windows.Forms.CheckBox();
            button_template = new System.Windows.Forms.Button();
            button6 = new System.Windows.Forms.Button();
            tableLayoutPanelControlMain = new System.Windows.Forms.TableLayoutPanel();
            panelControlList = new System.Windows.Forms.Panel();
            tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            label61 = new System.Windows.Forms.Label();
            listViewAverage = new System.Windows.Forms.ListView();
            columnHeader21 = new System.Windows.Forms.ColumnHeader();
            columnHeader22 = new System.Windows.Forms.ColumnHeader();
            panel9 = new System.Windows.Forms.Panel();
            tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            label59 = new System.Windows.Forms.Label();
            listViewAverageAccept = new System.Windows.Forms.ListView();
            columnHeader27 = new System.Windows.Forms.ColumnHeader();
            columnHeader28 = new System.Windows.Forms.ColumnHeader();
            panelControlControls = new System.Windows.Forms.Panel();
            tableLayoutPanelControl1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            label60 = new System.Windows.Forms.Label();
            textBoxPathOfSource = new System.Windows.Forms.TextBox();
            textBoxV2 = new System.Windows.Forms.TextBox();
            groupBoxControl = new System.Windows.Forms.GroupBox();
            tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            label66 = new System.Windows.Forms.Label();
            panel7 = new System.Windows.Forms.Panel();
            listViewParamsOfPD = new System.Windows.Forms.ListView();
            columnHeader23 = new System.Windows.Forms.ColumnHeader();
            columnHeader24 = new System.Windows.Forms.ColumnHeader();
            tableLayoutPanelControlButtonsEtc = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanelControlButtonsOnly = new System.Windows.Forms.TableLayoutPanel();
            buttonPrevFile1 = new System.Windows.Forms.Button();
            buttonPrevPulse1 = new System.Windows.Forms.Button();
            buttonNextPulse1 = new System.Windows.Forms.Button();
            buttonNextFile1 = new System.Windows.Forms.Button();
            tableLayoutPanelControlButtonsAddDel = new System.Windows.Forms.TableLayoutPanel();
            buttonAdd = new System.Windows.Forms.Button();
            buttonDelete = new System.Windows.Forms.Button();
            button5 = new System.Windows.Forms.Button();
            buttonDeclean = new System.Windows.Forms.Button();
            buttonAddFromGroup = new System.Windows.Forms.Button();
            miniToolStrip = new System.Windows.Forms.MenuStrip();
            tabPage2 = new System.Windows.Forms.TabPage();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tChart2 = new Steema.TeeChart.TChart();
            tChartInOne = new Steema.TeeChart.TChart();
            trackBar1 = new System.Windows.Forms.TrackBar();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            label5 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            buttonPrevFile = new System.Windows.Forms.Button();
            buttonPrevPulse = new System.Windows.Forms.Button();
            buttonNextPulse = new System.Windows.Forms.Button();
            buttonNextFile = new System.Windows.Forms.Button();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            button10 = new System.Windows.Forms.Button();
            button11 = new System.Windows.Forms.Button();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            comboBoxEdIzm = new System.Windows.Forms.ComboBox();
            checkBoxOnlyAccept = new System.Windows.Forms.CheckBox();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            label4 = new System.Windows.Forms.Label();
            textBoxFile = new System.Windows.Forms.TextBox();
            label62 = new System.Windows.Forms.Label();
            textBoxV = new System.Windows.Forms.TextBox();
            tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            groupBox13 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            label6 = new System.Windows.Forms.Label();
            textBoxTime1 = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            textBoxTime2 = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            textBoxDt = new System.Windows.Forms.TextBox();
            label63 = new System.Windows.Forms.Label();
            textBoxPhaseWindow = new System.Windows.Forms.TextBox();
            tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            label14 = new System.Windows.Forms.Label();
            textBoxCurrPD = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            textBoxPhase = new System.Windows.Forms.TextBox();
            labelDistance = new System.Windows.Forms.Label();
            textBoxDistance = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            comboBox2 = new System.Windows.Forms.ComboBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            label25 = new System.Windows.Forms.Label();
            textBoxAllC = new System.Windows.Forms.TextBox();
            label26 = new System.Windows.Forms.Label();
            textBoxPositiveC = new System.Windows.Forms.TextBox();
            label27 = new System.Windows.Forms.Label();
            textBoxNegativeC = new System.Windows.Forms.TextBox();
            label28 = new System.Windows.Forms.Label();
            textBoxErrors = new System.Windows.Forms.TextBox();
            checkBox1 = new System.Windows.Forms.CheckBox();
            buttondenoise = new System.Windows.Forms.Button();
            button7 = new System.Windows.Forms.Button();
            buttonRestore = new System.Windows.Forms.Button();
            tabPage3 = new System.Windows.Forms.TabPage();
            tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPage4 = new System.Windows.Forms.TabPage();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            tChart4 = new Steema.TeeChart.TChart();
            tabPage5 = new System.Windows.Forms.TabPage();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            tChart1 = new Steema.TeeChart.TChart();
            tabPage6 = new System.Windows.Forms.TabPage();
            tChart3 = new Steema.TeeChart.TChart();
            bar1 = new Steema.TeeChart.Styles.Bar();
            tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            label11 = new System.Windows.Forms.Label();
            textBoxAll = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            textBoxPositive = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            textBoxNegative = new System.Windows.Forms.TextBox();
            tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            label16 = new System.Windows.Forms.Label();
            comboBoxEdAL = new System.Windows.Forms.ComboBox();
            label18 = new System.Windows.Forms.Label();
            comboBoxPh = new System.Windows.Forms.ComboBox();
            button1 = new System.Windows.Forms.Button();
            panel8 = new System.Windows.Forms.Panel();
            groupBox16 = new System.Windows.Forms.GroupBox();
            label65 = new System.Windows.Forms.Label();
            textBoxStartPD = new System.Windows.Forms.TextBox();
            checkBoxFilterPD = new System.Windows.Forms.CheckBox();
            groupBox12 = new System.Windows.Forms.GroupBox();
            label64 = new System.Windows.Forms.Label();
            textBox1 = new System.Windows.Forms.TextBox();
            checkBox3 = new System.Windows.Forms.CheckBox();
            groupBox17 = new System.Windows.Forms.GroupBox();
            textBox2 = new System.Windows.Forms.TextBox();
            button8 = new System.Windows.Forms.Button();
            button9 = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            label15 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            tabPage7 = new System.Windows.Forms.TabPage();
            tabControl3 = new System.Windows.Forms.TabControl();
            tabPage8 = new System.Windows.Forms.TabPage();
            groupBox4 = new System.Windows.Forms.GroupBox();
            label29 = new System.Windows.Forms.Label();
            textBoxReportFirm = new System.Windows.Forms.TextBox();
            label30 = new System.Windows.Forms.Label();
            textBoxReportDepartament = new System.Windows.Forms.TextBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            label31 = new System.Windows.Forms.Label();
            textBoxReportMarkCL = new System.Windows.Forms.TextBox();
            label32 = new System.Windows.Forms.Label();
            textBoxReportYear = new System.Windows.Forms.TextBox();
            label40 = new System.Windows.Forms.Label();
            textBoxLenDoc = new System.Windows.Forms.TextBox();
            label41 = new System.Windows.Forms.Label();
            textBoxLenDevice = new System.Windows.Forms.TextBox();
            label33 = new System.Windows.Forms.Label();
            listView2 = new System.Windows.Forms.ListView();
            columnHeader8 = new System.Windows.Forms.ColumnHeader();
            columnHeader9 = new System.Windows.Forms.ColumnHeader();
            groupBox6 = new System.Windows.Forms.GroupBox();
            label34 = new System.Windows.Forms.Label();
            textBoxReportFirmDiag = new System.Windows.Forms.TextBox();
            label35 = new System.Windows.Forms.Label();
            textBoxReportPersonDiag = new System.Windows.Forms.TextBox();
            label36 = new System.Windows.Forms.Label();
            textBoxReportPersonJob = new System.Windows.Forms.TextBox();
            groupBox7 = new System.Windows.Forms.GroupBox();
            label37 = new System.Windows.Forms.Label();
            textBoxReportAddInfo = new System.Windows.Forms.TextBox();
            label75 = new System.Windows.Forms.Label();
            textBoxReportSummary = new System.Windows.Forms.TextBox();
            label39 = new System.Windows.Forms.Label();
            textBoxDateTime = new System.Windows.Forms.TextBox();
            button4 = new System.Windows.Forms.Button();
            tabPage9 = new System.Windows.Forms.TabPage();
            groupBox8 = new System.Windows.Forms.GroupBox();
            label44 = new System.Windows.Forms.Label();
            textBoxPclA = new System.Windows.Forms.TextBox();
            label45 = new System.Windows.Forms.Label();
            textBoxPclB = new System.Windows.Forms.TextBox();
            label46 = new System.Windows.Forms.Label();
            textBoxPclC = new System.Windows.Forms.TextBox();
            groupBox9 = new System.Windows.Forms.GroupBox();
            label47 = new System.Windows.Forms.Label();
            textBoxFreqA = new System.Windows.Forms.TextBox();
            label48 = new System.Windows.Forms.Label();
            textBoxFreqB = new System.Windows.Forms.TextBox();
            label49 = new System.Windows.Forms.Label();
            textBoxFreqC = new System.Windows.Forms.TextBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            label2 = new System.Windows.Forms.Label();
            textBoxCA = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            textBoxCB = new System.Windows.Forms.TextBox();
            label69 = new System.Windows.Forms.Label();
            textBoxCC = new System.Windows.Forms.TextBox();
            groupBox14 = new System.Windows.Forms.GroupBox();
            label43 = new System.Windows.Forms.Label();
            textBoxTgA = new System.Windows.Forms.TextBox();
            label71 = new System.Windows.Forms.Label();
            textBoxTgB = new System.Windows.Forms.TextBox();
            label72 = new System.Windows.Forms.Label();
            textBoxTgC = new System.Windows.Forms.TextBox();
            groupBox11 = new System.Windows.Forms.GroupBox();
            label51 = new System.Windows.Forms.Label();
            textBoxFLevelA = new System.Windows.Forms.TextBox();
            label52 = new System.Windows.Forms.Label();
            textBoxFLevelB = new System.Windows.Forms.TextBox();
            label53 = new System.Windows.Forms.Label();
            textBoxFLevelC = new System.Windows.Forms.TextBox();
            groupBox15 = new System.Windows.Forms.GroupBox();
            label74 = new System.Windows.Forms.Label();
            textBoxFLowLevelA = new System.Windows.Forms.TextBox();
            label73 = new System.Windows.Forms.Label();
            textBoxFLowLevelB = new System.Windows.Forms.TextBox();
            label70 = new System.Windows.Forms.Label();
            textBoxFLowLevelC = new System.Windows.Forms.TextBox();
            groupBox10 = new System.Windows.Forms.GroupBox();
            label50 = new System.Windows.Forms.Label();
            label54 = new System.Windows.Forms.Label();
            listViewDefectsA = new System.Windows.Forms.ListView();
            columnHeader10 = new System.Windows.Forms.ColumnHeader();
            columnHeader11 = new System.Windows.Forms.ColumnHeader();
            columnHeader12 = new System.Windows.Forms.ColumnHeader();
            label55 = new System.Windows.Forms.Label();
            listViewDefectsB = new System.Windows.Forms.ListView();
            columnHeader13 = new System.Windows.Forms.ColumnHeader();
            columnHeader14 = new System.Windows.Forms.ColumnHeader();
            columnHeader15 = new System.Windows.Forms.ColumnHeader();
            label56 = new System.Windows.Forms.Label();
            listViewDefectsC = new System.Windows.Forms.ListView();
            columnHeader16 = new System.Windows.Forms.ColumnHeader();
            columnHeader17 = new System.Windows.Forms.ColumnHeader();
            columnHeader18 = new System.Windows.Forms.ColumnHeader();
            tabPage10 = new System.Windows.Forms.TabPage();
            label58 = new System.Windows.Forms.Label();
            listView3 = new System.Windows.Forms.ListView();
            columnHeader19 = new System.Windows.Forms.ColumnHeader();
            columnHeader20 = new System.Windows.Forms.ColumnHeader();
            tabPage11 = new System.Windows.Forms.TabPage();
            label57 = new System.Windows.Forms.Label();
            comboBoxCableType = new System.Windows.Forms.ComboBox();
            label42 = new System.Windows.Forms.Label();
            textBoxNumber = new System.Windows.Forms.TextBox();
            checkBoxLogo = new System.Windows.Forms.CheckBox();
            button3 = new System.Windows.Forms.Button();
            pictureBoxLogo = new System.Windows.Forms.PictureBox();
            label38 = new System.Windows.Forms.Label();
            button2 = new System.Windows.Forms.Button();
            statusStrip2 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabelPhase = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabelCurT1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabelCurT2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabelParamPerCent = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabelDistance = new System.Windows.Forms.ToolStripStatusLabel();
            tSAccept = new System.Windows.Forms.ToolStripStatusLabel();
            tSError = new System.Windows.Forms.ToolStripStatusLabel();
            tSNoEvaluate = new System.Windows.Forms.ToolStripStatusLabel();
            menuStrip1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            contextMenuStrip3.SuspendLayout();
            contextMenuAL.SuspendLayout();
            contextMenuStrip4.SuspendLayout();
            contextMenuStrip7.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownPcentCorrelation).BeginInit();
            tabPage2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar1).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            tabPage3.SuspendLayout();
            tableLayoutPanel14.SuspendLayout();
            tabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            tabPage7.SuspendLayout();
            tabControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).BeginInit();
            statusStrip2.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { файлToolStripMenuItem, настройкиToolStripMenuItem, анализДанныхToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(1264, 24);
            menuStrip1.TabIndex = 0;
            // 
            // файлToolStripMenuItem
            // 
            файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { сохранитьВыборкуToolStripMenuItem, сохранитьКакToolStripMenuItem, информацияДляОтчётаToolStripMenuItem, настройкиПечатиToolStripMenuItem, отправитьНаПечатьToolStripMenuItem });
            файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            файлToolStripMenuItem.Text = CPDAexplorer.Properties.Resources.strFile;
            // 
            // сохранитьВыборкуToolStripMenuItem
            // 
            сохранитьВыборкуToolStripMenuItem.Name = "сохранитьВыборкуToolStripMenuItem";
            сохранитьВыборкуToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            сохранитьВыборкуToolStripMenuItem.Text = "Сохранить выборку";
            сохранитьВыборкуToolStripMenuItem.Click += new System.EventHandler(сохранитьВыборкуToolStripMenuItem_Click);
            // 
            // сохранитьКакToolStripMenuItem
            // 
            сохранитьКакToolStripMenuItem.Name = "сохранитьКакToolStripMenuItem";
            сохранитьКакToolStripMenuItem.Text = "Сохранить как...";
            сохранитьКакToolStripMenuItem.Click += new System.EventHandler(сохранитьКакToolStripMenuItem_Click);
            // 
            // информацияДляОтчётаToolStripMenuItem
            // 
            информацияДляОтчётаToolStripMenuItem.Name = "информацияДляОтчётаToolStripMenuItem";
            информацияДляОтчётаToolStripMenuItem.Text = "Информация для отчёта";
            // 
            // настройкиПечатиToolStripMenuItem
            // 
            настройкиПечатиToolStripMenuItem.Name = "настройкиПечатиToolStripMenuItem";
            настройкиПечатиToolStripMenuItem.Text = CPDAexplorer.Properties.Resources.strPrintSettings;
            настройкиПечатиToolStripMenuItem.Click += new System.EventHandler(настройкиПечатиToolStripMenuItem_Click);
            отправитьНаПечатьToolStripMenuItem.Name = "отправитьНаПечатьToolStripMenuItem";
            отправитьНаПечатьToolStripMenuItem.Text = "Отправить на печать";
            отправитьНаПечатьToolStripMenuItem.Click += new System.EventHandler(отправитьНаПечатьToolStripMenuItem_Click);
            // 
            // настройкиToolStripMenuItem
            // 
            настройкиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { свойстваВыборкиToolStripMenuItem });
            настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            настройкиToolStripMenuItem.Text = "Настройки";
            // 
            // свойстваВыборкиToolStripMenuItem
            // 
            свойстваВыборкиToolStripMenuItem.Name = "свойстваВыборкиToolStripMenuItem";
            свойстваВыборкиToolStripMenuItem.Text = "Свойства выборки";
            свойстваВыборкиToolStripMenuItem.Click += new System.EventHandler(свойстваВыборкиToolStripMenuItem_Click);
            // 
            // анализДанныхToolStripMenuItem
            // 
            анализДанныхToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { автоматическийПоФайлуToolStripMenuItem, автоматическийПоВыборкеToolStripMenuItem });
            анализДанныхToolStripMenuItem.Name = "анализДанныхToolStripMenuItem";
            анализДанныхToolStripMenuItem.Text = "Анализ данных";
            // 
            // автоматическийПоФайлуToolStripMenuItem
            // 
            автоматическийПоФайлуToolStripMenuItem.Name = "автоматическийПоФайлуToolStripMenuItem";
            автоматическийПоФайлуToolStripMenuItem.Text = "Автоматический по файлу";
            автоматическийПоФайлуToolStripMenuItem.Click += new System.EventHandler(автоматическийПоФайлуToolStripMenuItem_Click);
            // 
            // автоматическийПоВыборкеToolStripMenuItem
            // 
            автоматическийПоВыборкеToolStripMenuItem.Name = "автоматическийПоВыборкеToolStripMenuItem";
            автоматическийПоВыборкеToolStripMenuItem.Text = "Автоматический по выборке";
            автоматическийПоВыборкеToolStripMenuItem.Click += new System.EventHandler(автоматическийПоВыборкеToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "pdp";
            saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialog1_FileOk);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { удалитьToolStripMenuItem, свойстваToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(180, 48);
            // 
            // удалитьToolStripMenuItem
            // 
            удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            удалитьToolStripMenuItem.Text = "Удалить";
            удалитьToolStripMenuItem.Click += new System.EventHandler(удалитьToolStripMenuItem_Click);
            // 
            // свойстваToolStripMenuItem
            // 
            свойстваToolStripMenuItem.Name = "свойстваToolStripMenuItem";
            свойстваToolStripMenuItem.Text = "Свойства выборки";
            свойстваToolStripMenuItem.Click += new System.EventHandler(свойстваВыборкиToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { очиститьToolStripMenuItem, перейтиНаСледующийToolStripMenuItem1, перейтиНаПредыдущийToolStripMenuItem });
            contextMenuStrip3.Name = "contextMenuStrip3";
            contextMenuStrip3.Size = new System.Drawing.Size(220, 70);
            // 
            // очиститьToolStripMenuItem
            // 
            очиститьToolStripMenuItem.Name = "очиститьToolStripMenuItem";
            очиститьToolStripMenuItem.Text = "Очистить (S)";
            очиститьToolStripMenuItem.Click += new System.EventHandler(очиститьToolStripMenuItem_Click);
            // 
            // перейтиНаСледующийToolStripMenuItem1
            // 
            перейтиНаСледующийToolStripMenuItem1.Name = "перейтиНаСледующийToolStripMenuItem1";
            перейтиНаСледующийToolStripMenuItem1.Text = "Перейти на следующий (D)";
            перейтиНаСледующийToolStripMenuItem1.Click += new System.EventHandler(перейтиНаСледующийToolStripMenuItem_Click);
            // 
            // перейтиНаПредыдущийToolStripMenuItem
            // 
            перейтиНаПредыдущийToolStripMenuItem.Name = "перейтиНаПредыдущийToolStripMenuItem";
            перейтиНаПредыдущийToolStripMenuItem.Text = "Перейти на предыдущий (A)";
            перейтиНаПредыдущийToolStripMenuItem.Click += new System.EventHandler(предыдущийToolStripMenuItem_Click);
            // 
            // contextMenuAL
            // 
            contextMenuAL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { выделитьЗонуToolStripMenuItem });
            contextMenuAL.Name = "contextMenuAL";
            contextMenuAL.Size = new System.Drawing.Size(160, 26);
            // 
            // выделитьЗонуToolStripMenuItem
            // 
            выделитьЗонуToolStripMenuItem.Name = "выделитьЗонуToolStripMenuItem";
            выделитьЗонуToolStripMenuItem.Text = "Выделить зону";
            // 
            // contextMenuStrip4
            // 
            contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { добавитьВПриложениеКОтчётуToolStripMenuItem, сохранитьВФайлToolStripMenuItem });
            contextMenuStrip4.Name = "contextMenuStrip4";
            contextMenuStrip4.Size = new System.Drawing.Size(260, 48);
            // 
            // добавитьВПриложениеКОтчётуToolStripMenuItem
            // 
            добавитьВПриложениеКОтчётуToolStripMenuItem.Name = "добавитьВПриложениеКОтчётуToolStripMenuItem";
            добавитьВПриложениеКОтчётуToolStripMenuItem.Text = "Добавить в приложение к отчёту";
            добавитьВПриложениеКОтчётуToolStripMenuItem.Click += new System.EventHandler(добавитьВПриложениеКОтчётуToolStripMenuItem_Click);
            // 
            // сохранитьВФайлToolStripMenuItem
            // 
            сохранитьВФайлToolStripMenuItem.Name = "сохранитьВФайлToolStripMenuItem";
            сохранитьВФайлToolStripMenuItem.Text = CPDAexplorer.Properties.Resources.strSaveToFile;
            сохранитьВФайлToolStripMenuItem.Click += new System.EventHandler(сохранитьВФайлToolStripMenuItem_Click);
            // 
            // saveFileDialogGraph
            // 
            saveFileDialogGraph.Filter = "BMP (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg";
            saveFileDialogGraph.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialogGraph_FileOk);
            // 
            // contextMenuStrip7
            // 
            contextMenuStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem5, toolStripMenuItem6 });
            contextMenuStrip7.Name = "contextMenuStrip7";
            contextMenuStrip7.Size = new System.Drawing.Size(160, 48);
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Text = CPDAexplorer.Properties.Resources.strViewAppendix;
            toolStripMenuItem5.Click += new System.EventHandler(toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Text = "Удалить";
            toolStripMenuItem6.Click += new System.EventHandler(toolStripMenuItem6_Click);
            // 
            // printDialog1
            // 
            printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            printPreviewDialog1.Name = "printPreviewDialog1";
            printPreviewDialog1.Visible = false;
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "BMP, JPEG, PNG|*.bmp;*.jpg;*.jpeg;*.png";
            openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog1_FileOk);
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 200;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage12);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage7);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 24);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1264, 814);
            tabControl1.TabIndex = 1;
            tabControl1.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(listView1);
            tabPage1.Controls.Add(label1);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Text = "Файлы выборки";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(1250, 22);
            label1.Text = "Измерения выборки (правая кнопка мыши - удаление)";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listView1
            // 
            listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader26, columnHeader3, columnHeader4, columnHeader5, columnHeader6, columnHeader7 });
            listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Name = "listView1";
            listView1.TabIndex = 0;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = System.Windows.Forms.View.Details;
            listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(listView1_MouseClick);
            listView1.SelectedIndexChanged += new System.EventHandler(listView1_SelectedIndexChanged);
            columnHeader1.Text = CPDAexplorer.Properties.Resources.strFile;
            columnHeader1.Width = 360;
            columnHeader2.Text = "Импульсов";
            columnHeader2.Width = 90;
            columnHeader26.Text = "Макс., " + CPDAexplorer.Properties.Resources.Ed_izm_pCl;
            columnHeader26.Width = 90;
            columnHeader3.Text = CPDAexplorer.Properties.Resources.strPhase;
            columnHeader3.Width = 60;
            columnHeader4.Text = "Инверсия";
            columnHeader4.Width = 80;
            columnHeader5.Text = CPDAexplorer.Properties.Resources.strVoltage + ", " + CPDAexplorer.Properties.Resources.Ed_izm_V;
            columnHeader5.Width = 110;
            columnHeader6.Text = "Калибр., " + CPDAexplorer.Properties.Resources.Ed_izm_pCl;
            columnHeader6.Width = 100;
            columnHeader7.Text = CPDAexplorer.Properties.Resources.strCLLen + ", " + CPDAexplorer.Properties.Resources.Ed_izm_m;
            columnHeader7.Width = 90;
            // 
            // tabPage12
            // 
            tabPage12.Controls.Add(splitContainer1);
            tabPage12.Name = "tabPage12";
            tabPage12.Padding = new System.Windows.Forms.Padding(3);
            tabPage12.Text = "Группы импульсов";
            tabPage12.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(tableLayoutPanelAverageGraph);
            splitContainer1.Panel1MinSize = 0;
            splitContainer1.Panel2.Controls.Add(tableLayoutPanelControlMain);
            splitContainer1.Panel2MinSize = 0;
            splitContainer1.Size = new System.Drawing.Size(1250, 780);
            splitContainer1.SplitterDistance = 480;
            splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanelAverageGraph
            // 
            tableLayoutPanelAverageGraph.ColumnCount = 2;
            tableLayoutPanelAverageGraph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelAverageGraph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            tableLayoutPanelAverageGraph.Controls.Add(panel2, 0, 0);
            tableLayoutPanelAverageGraph.Controls.Add(tableLayoutPanel24, 1, 0);
            tableLayoutPanelAverageGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelAverageGraph.Name = "tableLayoutPanelAverageGraph";
            tableLayoutPanelAverageGraph.RowCount = 1;
            tableLayoutPanelAverageGraph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // panel2
            // 
            panel2.Controls.Add(tableLayoutPanelGraphAndStrip);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Name = "panel2";
            // 
            // tableLayoutPanelGraphAndStrip
            // 
            tableLayoutPanelGraphAndStrip.ColumnCount = 1;
            tableLayoutPanelGraphAndStrip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelGraphAndStrip.Controls.Add(panel5, 0, 0);
            tableLayoutPanelGraphAndStrip.Controls.Add(tableLayoutPanel21, 0, 1);
            tableLayoutPanelGraphAndStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelGraphAndStrip.Name = "tableLayoutPanelGraphAndStrip";
            tableLayoutPanelGraphAndStrip.RowCount = 2;
            tableLayoutPanelGraphAndStrip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelGraphAndStrip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            // 
            // panel5
            // 
            panel5.Controls.Add(tChartAverage);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Name = "panel5";
            // 
            // tChartAverage
            // 
            tChartAverage.Aspect.View3D = false;
            tChartAverage.Dock = System.Windows.Forms.DockStyle.Fill;
            tChartAverage.Name = "tChartAverage";
            tChartAverage.Text = CPDAexplorer.Properties.Resources.strAverageGraph;
            tChartAverage.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(tChartAverage_AfterDraw);
            tChartAverage.MouseDown += new System.Windows.Forms.MouseEventHandler(tChart2_MouseDown);
            tChartAverage.MouseUp += new System.Windows.Forms.MouseEventHandler(tChartAverage_MouseUp);
            tChartAverage.DoubleClick += new System.EventHandler(tChartAverage_DoubleClick);
            // 
            // tableLayoutPanel21
            // 
            tableLayoutPanel21.ColumnCount = 2;
            tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            tableLayoutPanel21.Controls.Add(tChartInOne2, 0, 0);
            tableLayoutPanel21.Controls.Add(trackBar2, 1, 0);
            tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel21.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel21.Name = "tableLayoutPanel21";
            tableLayoutPanel21.RowCount = 1;
            tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tChartInOne2
            // 
            tChartInOne2.Aspect.View3D = false;
            tChartInOne2.Dock = System.Windows.Forms.DockStyle.Fill;
            tChartInOne2.Name = "tChartInOne2";
            tChartInOne2.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(tChartInOne2_AfterDraw);
            tChartInOne2.MouseDown += new System.Windows.Forms.MouseEventHandler(tChartInOne_MouseDown);
            tChartInOne2.MouseUp += new System.Windows.Forms.MouseEventHandler(tChartInOne2_MouseUp);
            // 
            // trackBar2
            // 
            trackBar2.Dock = System.Windows.Forms.DockStyle.Fill;
            trackBar2.Maximum = 20;
            trackBar2.Name = "trackBar2";
            trackBar2.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBar2.Visible = false;
            trackBar2.MouseUp += new System.Windows.Forms.MouseEventHandler(trackBar2_MouseUp);
            // 
            // tableLayoutPanel24
            // 
            tableLayoutPanel24.ColumnCount = 1;
            tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel24.Controls.Add(panel3, 0, 0);
            tableLayoutPanel24.Controls.Add(panel6, 0, 1);
            tableLayoutPanel24.Controls.Add(panel4, 0, 2);
            tableLayoutPanel24.Controls.Add(tableLayoutPanelButtonsOnly1, 0, 3);
            tableLayoutPanel24.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel24.Name = "tableLayoutPanel24";
            tableLayoutPanel24.RowCount = 5;
            tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // panel3
            // 
            panel3.Controls.Add(numericUpDownPcentCorrelation);
            panel3.Controls.Add(label67);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Name = "panel3";
            // 
            // label67
            // 
            label67.Location = new System.Drawing.Point(3, 3);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(230, 18);
            label67.Text = "Порог корреляции, %";
            // 
            // numericUpDownPcentCorrelation
            // 
            numericUpDownPcentCorrelation.Location = new System.Drawing.Point(3, 24);
            numericUpDownPcentCorrelation.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            numericUpDownPcentCorrelation.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            numericUpDownPcentCorrelation.Name = "numericUpDownPcentCorrelation";
            numericUpDownPcentCorrelation.Size = new System.Drawing.Size(100, 20);
            numericUpDownPcentCorrelation.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // panel6
            // 
            panel6.Controls.Add(comboBoxPhases);
            panel6.Controls.Add(label68);
            panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            panel6.Name = "panel6";
            // 
            // label68
            // 
            label68.Location = new System.Drawing.Point(3, 3);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(230, 18);
            label68.Text = "Фазы в названиях групп";
            // 
            // comboBoxPhases
            // 
            comboBoxPhases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPhases.Items.AddRange(new object[] { CPDAexplorer.Properties.Resources.strPhase + " A", CPDAexplorer.Properties.Resources.strPhase + " B", CPDAexplorer.Properties.Resources.strPhase + " C" });
            comboBoxPhases.Location = new System.Drawing.Point(3, 24);
            comboBoxPhases.Name = "comboBoxPhases";
            comboBoxPhases.Size = new System.Drawing.Size(150, 21);
            // 
            // panel4
            // 
            panel4.Controls.Add(checkBox4);
            panel4.Controls.Add(buttonGroup);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Name = "panel4";
            // 
            // buttonGroup
            // 
            buttonGroup.Location = new System.Drawing.Point(3, 3);
            buttonGroup.Name = "buttonGroup";
            buttonGroup.Size = new System.Drawing.Size(230, 28);
            buttonGroup.Text = "Сгруппировать импульсы";
            buttonGroup.UseVisualStyleBackColor = true;
            buttonGroup.Click += new System.EventHandler(button9_Click_1);
            // 
            // checkBox4
            // 
            checkBox4.Location = new System.Drawing.Point(3, 36);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new System.Drawing.Size(230, 24);
            checkBox4.Text = "Принять/удалить группы автоматически";
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelButtonsOnly1
            // 
            tableLayoutPanelButtonsOnly1.ColumnCount = 1;
            tableLayoutPanelButtonsOnly1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelButtonsOnly1.Controls.Add(checkBox2, 0, 0);
            tableLayoutPanelButtonsOnly1.Controls.Add(checkBoxViewSource, 0, 1);
            tableLayoutPanelButtonsOnly1.Controls.Add(button_template, 0, 2);
            tableLayoutPanelButtonsOnly1.Controls.Add(button6, 0, 3);
            tableLayoutPanelButtonsOnly1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelButtonsOnly1.Name = "tableLayoutPanelButtonsOnly1";
            tableLayoutPanelButtonsOnly1.RowCount = 4;
            tableLayoutPanelButtonsOnly1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanelButtonsOnly1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanelButtonsOnly1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanelButtonsOnly1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // 
            // checkBox2
            // 
            checkBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            checkBox2.Name = "checkBox2";
            checkBox2.Text = CPDAexplorer.Properties.Resources.strLFandPDChart;
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.CheckedChanged += new System.EventHandler(checkBox2_CheckedChanged);
            // 
            // checkBoxViewSource
            // 
            checkBoxViewSource.Dock = System.Windows.Forms.DockStyle.Fill;
            checkBoxViewSource.Name = "checkBoxViewSource";
            checkBoxViewSource.Text = "Показать исходный импульс";
            checkBoxViewSource.UseVisualStyleBackColor = true;
            checkBoxViewSource.CheckedChanged += new System.EventHandler(checkBoxViewSource_CheckedChanged);
            // 
            // button_template
            // 
            button_template.Dock = System.Windows.Forms.DockStyle.Fill;
            button_template.Name = "button_template";
            button_template.Text = "Курсор 2: конец кабеля +";
            button_template.UseVisualStyleBackColor = true;
            button_template.Click += new System.EventHandler(button9_Click_2);
            // 
            // button6
            // 
            button6.Dock = System.Windows.Forms.DockStyle.Fill;
            button6.Name = "button6";
            button6.Text = "Курсор 2: конец кабеля -";
            button6.UseVisualStyleBackColor = true;
            button6.Click += new System.EventHandler(button7_Click_1);
            // 
            // tableLayoutPanelControlMain
            // 
            tableLayoutPanelControlMain.ColumnCount = 2;
            tableLayoutPanelControlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelControlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelControlMain.Controls.Add(panelControlList, 0, 0);
            tableLayoutPanelControlMain.Controls.Add(panelControlControls, 1, 0);
            tableLayoutPanelControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelControlMain.Name = "tableLayoutPanelControlMain";
            tableLayoutPanelControlMain.RowCount = 1;
            tableLayoutPanelControlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // panelControlList
            // 
            panelControlList.Controls.Add(tableLayoutPanel19);
            panelControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControlList.Name = "panelControlList";
            // 
            // tableLayoutPanel19
            // 
            tableLayoutPanel19.ColumnCount = 2;
            tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel19.Controls.Add(label61, 0, 0);
            tableLayoutPanel19.Controls.Add(listViewAverage, 0, 1);
            tableLayoutPanel19.Controls.Add(panel9, 1, 0);
            tableLayoutPanel19.SetRowSpan(panel9, 2);
            tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel19.Name = "tableLayoutPanel19";
            tableLayoutPanel19.RowCount = 2;
            tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label61
            // 
            label61.Dock = System.Windows.Forms.DockStyle.Fill;
            label61.Name = "label61";
            label61.Text = "Группы (правая кнопка - в таблицу)";
            // 
            // listViewAverage
            // 
            listViewAverage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader21, columnHeader22 });
            listViewAverage.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewAverage.FullRowSelect = true;
            listViewAverage.HideSelection = false;
            listViewAverage.MultiSelect = false;
            listViewAverage.Name = "listViewAverage";
            listViewAverage.UseCompatibleStateImageBehavior = false;
            listViewAverage.View = System.Windows.Forms.View.Details;
            listViewAverage.SelectedIndexChanged += new System.EventHandler(listViewAverage_SelectedIndexChanged);
            listViewAverage.MouseClick += new System.Windows.Forms.MouseEventHandler(listViewAverage_MouseClick);
            columnHeader21.Text = "Группа";
            columnHeader21.Width = 180;
            columnHeader22.Text = "Импульсов";
            columnHeader22.Width = 90;
            // 
            // panel9
            // 
            panel9.Controls.Add(tableLayoutPanel22);
            panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            panel9.Name = "panel9";
            // 
            // tableLayoutPanel22
            // 
            tableLayoutPanel22.ColumnCount = 1;
            tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel22.Controls.Add(label59, 0, 0);
            tableLayoutPanel22.Controls.Add(listViewAverageAccept, 0, 1);
            tableLayoutPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel22.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel22.Name = "tableLayoutPanel22";
            tableLayoutPanel22.RowCount = 2;
            tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label59
            // 
            label59.Dock = System.Windows.Forms.DockStyle.Fill;
            label59.Name = "label59";
            label59.Text = "Принятые группы";
            // 
            // listViewAverageAccept
            // 
            listViewAverageAccept.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader27, columnHeader28 });
            listViewAverageAccept.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewAverageAccept.FullRowSelect = true;
            listViewAverageAccept.HideSelection = false;
            listViewAverageAccept.MultiSelect = false;
            listViewAverageAccept.Name = "listViewAverageAccept";
            listViewAverageAccept.UseCompatibleStateImageBehavior = false;
            listViewAverageAccept.View = System.Windows.Forms.View.Details;
            listViewAverageAccept.SelectedIndexChanged += new System.EventHandler(listViewAverageAccept_SelectedIndexChanged);
            listViewAverageAccept.MouseClick += new System.Windows.Forms.MouseEventHandler(listViewAverageAccept_MouseClick);
            columnHeader27.Text = "Группа";
            columnHeader27.Width = 180;
            columnHeader28.Text = "Импульсов";
            columnHeader28.Width = 90;
            // 
            // panelControlControls
            // 
            panelControlControls.Controls.Add(tableLayoutPanelControl1);
            panelControlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControlControls.Name = "panelControlControls";
            // 
            // tableLayoutPanelControl1
            // 
            tableLayoutPanelControl1.ColumnCount = 1;
            tableLayoutPanelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelControl1.Controls.Add(tableLayoutPanel17, 0, 0);
            tableLayoutPanelControl1.Controls.Add(groupBoxControl, 0, 1);
            tableLayoutPanelControl1.Controls.Add(tableLayoutPanelControlButtonsEtc, 0, 2);
            tableLayoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelControl1.Name = "tableLayoutPanelControl1";
            tableLayoutPanelControl1.RowCount = 3;
            tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            // 
            // tableLayoutPanel17
            // 
            tableLayoutPanel17.ColumnCount = 3;
            tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            tableLayoutPanel17.Controls.Add(label60, 0, 0);
            tableLayoutPanel17.Controls.Add(textBoxPathOfSource, 1, 0);
            tableLayoutPanel17.Controls.Add(textBoxV2, 2, 0);
            tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel17.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel17.Name = "tableLayoutPanel17";
            tableLayoutPanel17.RowCount = 1;
            tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label60
            // 
            label60.Dock = System.Windows.Forms.DockStyle.Fill;
            label60.Name = "label60";
            label60.Text = CPDAexplorer.Properties.Resources.strFile;
            label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPathOfSource
            // 
            textBoxPathOfSource.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxPathOfSource.Name = "textBoxPathOfSource";
            textBoxPathOfSource.ReadOnly = true;
            // 
            // textBoxV2
            // 
            textBoxV2.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxV2.Name = "textBoxV2";
            textBoxV2.ReadOnly = true;
            // 
            // groupBoxControl
            // 
            groupBoxControl.Controls.Add(tableLayoutPanel20);
            groupBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxControl.Name = "groupBoxControl";
            groupBoxControl.Text = CPDAexplorer.Properties.Resources.strCurrentPulse;
            // 
            // tableLayoutPanel20
            // 
            tableLayoutPanel20.ColumnCount = 1;
            tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel20.Controls.Add(tableLayoutPanel23, 0, 0);
            tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel20.Name = "tableLayoutPanel20";
            tableLayoutPanel20.RowCount = 1;
            tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel23
            // 
            tableLayoutPanel23.ColumnCount = 1;
            tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel23.Controls.Add(label66, 0, 0);
            tableLayoutPanel23.Controls.Add(panel7, 0, 1);
            tableLayoutPanel23.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel23.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel23.Name = "tableLayoutPanel23";
            tableLayoutPanel23.RowCount = 2;
            tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label66
            // 
            label66.Dock = System.Windows.Forms.DockStyle.Fill;
            label66.Name = "label66";
            label66.Text = "Параметры импульса группы";
            // 
            // panel7
            // 
            panel7.Controls.Add(listViewParamsOfPD);
            panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            panel7.Name = "panel7";
            // 
            // listViewParamsOfPD
            // 
            listViewParamsOfPD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader23, columnHeader24 });
            listViewParamsOfPD.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewParamsOfPD.FullRowSelect = true;
            listViewParamsOfPD.Name = "listViewParamsOfPD";
            listViewParamsOfPD.UseCompatibleStateImageBehavior = false;
            listViewParamsOfPD.View = System.Windows.Forms.View.Details;
            columnHeader23.Text = "Параметр";
            columnHeader23.Width = 220;
            columnHeader24.Text = "Значение";
            columnHeader24.Width = 150;
            // 
            // tableLayoutPanelControlButtonsEtc
            // 
            tableLayoutPanelControlButtonsEtc.ColumnCount = 1;
            tableLayoutPanelControlButtonsEtc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelControlButtonsEtc.Controls.Add(tableLayoutPanelControlButtonsOnly, 0, 0);
            tableLayoutPanelControlButtonsEtc.Controls.Add(tableLayoutPanelControlButtonsAddDel, 0, 1);
            tableLayoutPanelControlButtonsEtc.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelControlButtonsEtc.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelControlButtonsEtc.Name = "tableLayoutPanelControlButtonsEtc";
            tableLayoutPanelControlButtonsEtc.RowCount = 2;
            tableLayoutPanelControlButtonsEtc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelControlButtonsEtc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // tableLayoutPanelControlButtonsOnly
            // 
            tableLayoutPanelControlButtonsOnly.ColumnCount = 4;
            tableLayoutPanelControlButtonsOnly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanelControlButtonsOnly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanelControlButtonsOnly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanelControlButtonsOnly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanelControlButtonsOnly.Controls.Add(buttonPrevFile1, 0, 0);
            tableLayoutPanelControlButtonsOnly.Controls.Add(buttonPrevPulse1, 1, 0);
            tableLayoutPanelControlButtonsOnly.Controls.Add(buttonNextPulse1, 2, 0);
            tableLayoutPanelControlButtonsOnly.Controls.Add(buttonNextFile1, 3, 0);
            tableLayoutPanelControlButtonsOnly.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelControlButtonsOnly.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelControlButtonsOnly.Name = "tableLayoutPanelControlButtonsOnly";
            tableLayoutPanelControlButtonsOnly.RowCount = 1;
            tableLayoutPanelControlButtonsOnly.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // buttonPrevFile1
            // 
            buttonPrevFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonPrevFile1.Name = "buttonPrevFile1";
            buttonPrevFile1.Text = "|<";
            buttonPrevFile1.UseVisualStyleBackColor = true;
            buttonPrevFile1.Click += new System.EventHandler(buttonPrevFile1_Click);
            // 
            // buttonPrevPulse1
            // 
            buttonPrevPulse1.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonPrevPulse1.Name = "buttonPrevPulse1";
            buttonPrevPulse1.Text = "<";
            buttonPrevPulse1.UseVisualStyleBackColor = true;
            buttonPrevPulse1.Click += new System.EventHandler(buttonPrevPulse1_Click);
            // 
            // buttonNextPulse1
            // 
            buttonNextPulse1.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonNextPulse1.Name = "buttonNextPulse1";
            buttonNextPulse1.Text = ">";
            buttonNextPulse1.UseVisualStyleBackColor = true;
            buttonNextPulse1.Click += new System.EventHandler(buttonNextPulse1_Click);
            // 
            // buttonNextFile1
            // 
            buttonNextFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonNextFile1.Name = "buttonNextFile1";
            buttonNextFile1.Text = ">|";
            buttonNextFile1.UseVisualStyleBackColor = true;
            buttonNextFile1.Click += new System.EventHandler(buttonNextFile1_Click);
            // 
            // tableLayoutPanelControlButtonsAddDel
            // 
            tableLayoutPanelControlButtonsAddDel.ColumnCount = 5;
            tableLayoutPanelControlButtonsAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanelControlButtonsAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanelControlButtonsAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanelControlButtonsAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanelControlButtonsAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanelControlButtonsAddDel.Controls.Add(buttonAdd, 0, 0);
            tableLayoutPanelControlButtonsAddDel.Controls.Add(buttonDelete, 1, 0);
            tableLayoutPanelControlButtonsAddDel.Controls.Add(button5, 2, 0);
            tableLayoutPanelControlButtonsAddDel.Controls.Add(buttonDeclean, 3, 0);
            tableLayoutPanelControlButtonsAddDel.Controls.Add(buttonAddFromGroup, 4, 0);
            tableLayoutPanelControlButtonsAddDel.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelControlButtonsAddDel.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelControlButtonsAddDel.Name = "tableLayoutPanelControlButtonsAddDel";
            tableLayoutPanelControlButtonsAddDel.RowCount = 1;
            tableLayoutPanelControlButtonsAddDel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // buttonAdd
            // 
            buttonAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Text = "Принять группу";
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += new System.EventHandler(button1_Click_2);
            // 
            // buttonDelete
            // 
            buttonDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Text = "Удалить группу";
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += new System.EventHandler(buttonDelete_Click);
            // 
            // button5
            // 
            button5.Dock = System.Windows.Forms.DockStyle.Fill;
            button5.Name = "button5";
            button5.Text = "Вернуть группу";
            button5.UseVisualStyleBackColor = true;
            button5.Click += new System.EventHandler(button5_Click);
            // 
            // buttonDeclean
            // 
            buttonDeclean.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonDeclean.Name = "buttonDeclean";
            buttonDeclean.Text = "Убрать импульс";
            buttonDeclean.UseVisualStyleBackColor = true;
            buttonDeclean.Click += new System.EventHandler(buttonDeclean_Click);
            // 
            // buttonAddFromGroup
            // 
            buttonAddFromGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonAddFromGroup.Name = "buttonAddFromGroup";
            buttonAddFromGroup.Text = "Принять импульс";
            buttonAddFromGroup.UseVisualStyleBackColor = true;
            buttonAddFromGroup.Click += new System.EventHandler(buttonAddFromGroup_Click);
            // 
            // miniToolStrip
            // 
            miniToolStrip.AutoSize = false;
            miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            miniToolStrip.Location = new System.Drawing.Point(0, 0);
            miniToolStrip.Name = "miniToolStrip";
            miniToolStrip.Size = new System.Drawing.Size(200, 24);
            miniToolStrip.Visible = false;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(tableLayoutPanel1);
            tabPage2.Controls.Add(tableLayoutPanel2);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Text = "Импульсы";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            tableLayoutPanel1.Controls.Add(tChart2, 0, 0);
            tableLayoutPanel1.SetColumnSpan(tChart2, 2);
            tableLayoutPanel1.Controls.Add(tChartInOne, 0, 1);
            tableLayoutPanel1.Controls.Add(trackBar1, 1, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            // 
            // tChart2
            // 
            tChart2.Aspect.View3D = false;
            tChart2.Dock = System.Windows.Forms.DockStyle.Fill;
            tChart2.Name = "tChart2";
            tChart2.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(tChart2_AfterDraw);
            tChart2.MouseDown += new System.Windows.Forms.MouseEventHandler(tChart2_MouseDown);
            tChart2.MouseUp += new System.Windows.Forms.MouseEventHandler(tChart2_MouseUp);
            tChart2.DoubleClick += new System.EventHandler(tChart2_DoubleClick);
            // 
            // tChartInOne
            // 
            tChartInOne.Aspect.View3D = false;
            tChartInOne.Dock = System.Windows.Forms.DockStyle.Fill;
            tChartInOne.Name = "tChartInOne";
            tChartInOne.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(tChartInOne_AfterDraw);
            tChartInOne.MouseDown += new System.Windows.Forms.MouseEventHandler(tChartInOne_MouseDown);
            tChartInOne.MouseUp += new System.Windows.Forms.MouseEventHandler(tChartInOne_MouseUp);
            // 
            // trackBar1
            // 
            trackBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            trackBar1.Maximum = 20;
            trackBar1.Name = "trackBar1";
            trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(trackBar1_MouseUp);
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ContextMenuStrip = contextMenuStrip3;
            tableLayoutPanel2.Controls.Add(label5, 0, 0);
            tableLayoutPanel2.Controls.Add(groupBox1, 0, 1);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel7, 0, 2);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel9, 0, 3);
            tableLayoutPanel2.Controls.Add(checkBox1, 0, 4);
            tableLayoutPanel2.Controls.Add(buttondenoise, 0, 5);
            tableLayoutPanel2.Controls.Add(button7, 0, 6);
            tableLayoutPanel2.Controls.Add(buttonRestore, 0, 7);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 9;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(320, 780);
            // 
            // label5
            // 
            label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label5.Dock = System.Windows.Forms.DockStyle.Fill;
            label5.Name = "label5";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel3);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Name = "groupBox1";
            groupBox1.Text = CPDAexplorer.Properties.Resources.strCurrentPulse;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(tableLayoutPanel6, 0, 0);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel5, 0, 1);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 2);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 3;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            tableLayoutPanel3.Paint += new System.Windows.Forms.PaintEventHandler(tableLayoutPanel3_Paint);
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 4;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel6.Controls.Add(buttonPrevFile, 0, 0);
            tableLayoutPanel6.Controls.Add(buttonPrevPulse, 1, 0);
            tableLayoutPanel6.Controls.Add(buttonNextPulse, 2, 0);
            tableLayoutPanel6.Controls.Add(buttonNextFile, 3, 0);
            tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // buttonPrevFile
            // 
            buttonPrevFile.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonPrevFile.Name = "buttonPrevFile";
            buttonPrevFile.Text = "|<";
            buttonPrevFile.UseVisualStyleBackColor = true;
            buttonPrevFile.Click += new System.EventHandler(button4_Click_1);
            // 
            // buttonPrevPulse
            // 
            buttonPrevPulse.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonPrevPulse.Name = "buttonPrevPulse";
            buttonPrevPulse.Text = "<";
            buttonPrevPulse.UseVisualStyleBackColor = true;
            buttonPrevPulse.Click += new System.EventHandler(button1_Click);
            // 
            // buttonNextPulse
            // 
            buttonNextPulse.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonNextPulse.Name = "buttonNextPulse";
            buttonNextPulse.Text = ">";
            buttonNextPulse.UseVisualStyleBackColor = true;
            buttonNextPulse.Click += new System.EventHandler(button2_Click);
            // 
            // buttonNextFile
            // 
            buttonNextFile.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonNextFile.Name = "buttonNextFile";
            buttonNextFile.Text = ">|";
            buttonNextFile.UseVisualStyleBackColor = true;
            buttonNextFile.Click += new System.EventHandler(buttonNextFile_Click);
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel5.Controls.Add(button10, 0, 0);
            tableLayoutPanel5.Controls.Add(button11, 1, 0);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // button10
            // 
            button10.Dock = System.Windows.Forms.DockStyle.Fill;
            button10.Name = "button10";
            button10.Text = "Принять (W)";
            button10.UseVisualStyleBackColor = true;
            button10.Click += new System.EventHandler(button10_Click);
            // 
            // button11
            // 
            button11.Dock = System.Windows.Forms.DockStyle.Fill;
            button11.Name = "button11";
            button11.Text = "Очистить (S)";
            button11.UseVisualStyleBackColor = true;
            button11.Click += new System.EventHandler(button11_Click);
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            tableLayoutPanel4.Controls.Add(comboBoxEdIzm, 0, 0);
            tableLayoutPanel4.Controls.Add(checkBoxOnlyAccept, 1, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // comboBoxEdIzm
            // 
            comboBoxEdIzm.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBoxEdIzm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxEdIzm.Items.AddRange(new object[] { CPDAexplorer.Properties.Resources.Ed_izm_V, CPDAexplorer.Properties.Resources.Ed_izm_pCl });
            comboBoxEdIzm.Name = "comboBoxEdIzm";
            comboBoxEdIzm.SelectedIndexChanged += new System.EventHandler(comboBoxEdIzm_SelectedIndexChanged);
            // 
            // checkBoxOnlyAccept
            // 
            checkBoxOnlyAccept.Dock = System.Windows.Forms.DockStyle.Fill;
            checkBoxOnlyAccept.Name = "checkBoxOnlyAccept";
            checkBoxOnlyAccept.Text = "Только принятые";
            checkBoxOnlyAccept.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 1;
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel7.Controls.Add(tableLayoutPanel8, 0, 0);
            tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 1;
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 2;
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel8.Controls.Add(label4, 0, 0);
            tableLayoutPanel8.Controls.Add(textBoxFile, 1, 0);
            tableLayoutPanel8.Controls.Add(label62, 0, 1);
            tableLayoutPanel8.Controls.Add(textBoxV, 1, 1);
            tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 2;
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // label4
            // 
            label4.Dock = System.Windows.Forms.DockStyle.Fill;
            label4.Name = "label4";
            label4.Text = CPDAexplorer.Properties.Resources.strFile;
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFile
            // 
            textBoxFile.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxFile.Name = "textBoxFile";
            textBoxFile.ReadOnly = true;
            // 
            // label62
            // 
            label62.Dock = System.Windows.Forms.DockStyle.Fill;
            label62.Name = "label62";
            label62.Text = CPDAexplorer.Properties.Resources.strVoltage + ", " + CPDAexplorer.Properties.Resources.Ed_izm_V;
            label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxV
            // 
            textBoxV.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxV.Name = "textBoxV";
            textBoxV.ReadOnly = true;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 1;
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel9.Controls.Add(groupBox13, 0, 0);
            tableLayoutPanel9.Controls.Add(groupBox2, 0, 1);
            tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(tableLayoutPanel10);
            groupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox13.Name = "groupBox13";
            groupBox13.Text = "Параметры импульса";
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.ColumnCount = 1;
            tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel10.Controls.Add(tableLayoutPanel11, 0, 0);
            tableLayoutPanel10.Controls.Add(tableLayoutPanel12, 0, 1);
            tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 2;
            tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.ColumnCount = 2;
            tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel11.Controls.Add(label6, 0, 0);
            tableLayoutPanel11.Controls.Add(textBoxTime1, 1, 0);
            tableLayoutPanel11.Controls.Add(label7, 0, 1);
            tableLayoutPanel11.Controls.Add(textBoxTime2, 1, 1);
            tableLayoutPanel11.Controls.Add(label8, 0, 2);
            tableLayoutPanel11.Controls.Add(textBoxDt, 1, 2);
            tableLayoutPanel11.Controls.Add(label63, 0, 3);
            tableLayoutPanel11.Controls.Add(textBoxPhaseWindow, 1, 3);
            tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 4;
            tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // 
            // label6
            // 
            label6.Dock = System.Windows.Forms.DockStyle.Fill;
            label6.Name = "label6";
            label6.Text = CPDAexplorer.Properties.Resources.strCursor + " 1";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxTime1
            // 
            textBoxTime1.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxTime1.Name = "textBoxTime1";
            textBoxTime1.ReadOnly = true;
            // 
            // label7
            // 
            label7.Dock = System.Windows.Forms.DockStyle.Fill;
            label7.Name = "label7";
            label7.Text = CPDAexplorer.Properties.Resources.strCursor + " 2";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxTime2
            // 
            textBoxTime2.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxTime2.Name = "textBoxTime2";
            textBoxTime2.ReadOnly = true;
            // 
            // label8
            // 
            label8.Dock = System.Windows.Forms.DockStyle.Fill;
            label8.Name = "label8";
            label8.Text = "dT";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDt
            // 
            textBoxDt.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxDt.Name = "textBoxDt";
            textBoxDt.ReadOnly = true;
            // 
            // label63
            // 
            label63.Dock = System.Windows.Forms.DockStyle.Fill;
            label63.Name = "label63";
            label63.Text = CPDAexplorer.Properties.Resources.strPhaseAngle;
            label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPhaseWindow
            // 
            textBoxPhaseWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxPhaseWindow.Name = "textBoxPhaseWindow";
            textBoxPhaseWindow.ReadOnly = true;
            // 
            // tableLayoutPanel12
            // 
            tableLayoutPanel12.ColumnCount = 2;
            tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel12.Controls.Add(label14, 0, 0);
            tableLayoutPanel12.Controls.Add(textBoxCurrPD, 1, 0);
            tableLayoutPanel12.Controls.Add(label9, 0, 1);
            tableLayoutPanel12.Controls.Add(textBoxPhase, 1, 1);
            tableLayoutPanel12.Controls.Add(labelDistance, 0, 2);
            tableLayoutPanel12.Controls.Add(textBoxDistance, 1, 2);
            tableLayoutPanel12.Controls.Add(label10, 0, 3);
            tableLayoutPanel12.Controls.Add(comboBox2, 1, 3);
            tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 4;
            tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // 
            // label14
            // 
            label14.Dock = System.Windows.Forms.DockStyle.Fill;
            label14.Name = "label14";
            label14.Text = "№ импульса";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCurrPD
            // 
            textBoxCurrPD.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxCurrPD.Name = "textBoxCurrPD";
            textBoxCurrPD.ReadOnly = true;
            // 
            // label9
            // 
            label9.Dock = System.Windows.Forms.DockStyle.Fill;
            label9.Name = "label9";
            label9.Text = CPDAexplorer.Properties.Resources.strPhase;
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPhase
            // 
            textBoxPhase.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxPhase.Name = "textBoxPhase";
            textBoxPhase.ReadOnly = true;
            // 
            // labelDistance
            // 
            labelDistance.Dock = System.Windows.Forms.DockStyle.Fill;
            labelDistance.Name = "labelDistance";
            labelDistance.Text = CPDAexplorer.Properties.Resources.strDistance;
            labelDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDistance
            // 
            textBoxDistance.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxDistance.Name = "textBoxDistance";
            textBoxDistance.ReadOnly = true;
            // 
            // label10
            // 
            label10.Dock = System.Windows.Forms.DockStyle.Fill;
            label10.Name = "label10";
            label10.Text = CPDAexplorer.Properties.Resources.strPolarity;
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox2
            // 
            comboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox2.Items.AddRange(new object[] { CPDAexplorer.Properties.Resources.strPositive, CPDAexplorer.Properties.Resources.strNegative });
            comboBox2.Name = "comboBox2";
            comboBox2.SelectedIndexChanged += new System.EventHandler(comboBox2_SelectedIndexChanged);
            comboBox2.DisplayMemberChanged += new System.EventHandler(comboBox2_DisplayMemberChanged);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(tableLayoutPanel13);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.Name = "groupBox2";
            groupBox2.Text = "Импульсы выборки";
            // 
            // tableLayoutPanel13
            // 
            tableLayoutPanel13.ColumnCount = 2;
            tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel13.Controls.Add(label25, 0, 0);
            tableLayoutPanel13.Controls.Add(textBoxAllC, 1, 0);
            tableLayoutPanel13.Controls.Add(label26, 0, 1);
            tableLayoutPanel13.Controls.Add(textBoxPositiveC, 1, 1);
            tableLayoutPanel13.Controls.Add(label27, 0, 2);
            tableLayoutPanel13.Controls.Add(textBoxNegativeC, 1, 2);
            tableLayoutPanel13.Controls.Add(label28, 0, 3);
            tableLayoutPanel13.Controls.Add(textBoxErrors, 1, 3);
            tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.RowCount = 4;
            tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // 
            // label25
            // 
            label25.Dock = System.Windows.Forms.DockStyle.Fill;
            label25.Name = "label25";
            label25.Text = "Принято";
            label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAllC
            // 
            textBoxAllC.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxAllC.Name = "textBoxAllC";
            textBoxAllC.ReadOnly = true;
            // 
            // label26
            // 
            label26.Dock = System.Windows.Forms.DockStyle.Fill;
            label26.Name = "label26";
            label26.Text = CPDAexplorer.Properties.Resources.strPositive;
            label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPositiveC
            // 
            textBoxPositiveC.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxPositiveC.Name = "textBoxPositiveC";
            textBoxPositiveC.ReadOnly = true;
            // 
            // label27
            // 
            label27.Dock = System.Windows.Forms.DockStyle.Fill;
            label27.Name = "label27";
            label27.Text = CPDAexplorer.Properties.Resources.strNegative;
            label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNegativeC
            // 
            textBoxNegativeC.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxNegativeC.Name = "textBoxNegativeC";
            textBoxNegativeC.ReadOnly = true;
            // 
            // label28
            // 
            label28.Dock = System.Windows.Forms.DockStyle.Fill;
            label28.Name = "label28";
            label28.Text = CPDAexplorer.Properties.Resources.strError;
            label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxErrors
            // 
            textBoxErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxErrors.Name = "textBoxErrors";
            textBoxErrors.ReadOnly = true;
            // 
            // checkBox1
            // 
            checkBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            checkBox1.Name = "checkBox1";
            checkBox1.Text = CPDAexplorer.Properties.Resources.strLFandPDChart;
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
            // 
            // buttondenoise
            // 
            buttondenoise.Dock = System.Windows.Forms.DockStyle.Fill;
            buttondenoise.Name = "buttondenoise";
            buttondenoise.Text = "Отметить шумовые импульсы";
            buttondenoise.UseVisualStyleBackColor = true;
            buttondenoise.Click += new System.EventHandler(buttondenoise_Click);
            // 
            // button7
            // 
            button7.Dock = System.Windows.Forms.DockStyle.Fill;
            button7.Name = "button7";
            button7.Text = "Снять все отметки ошибок";
            button7.UseVisualStyleBackColor = true;
            button7.Click += new System.EventHandler(button7_Click);
            // 
            // buttonRestore
            // 
            buttonRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonRestore.Name = "buttonRestore";
            buttonRestore.Text = "Отменить по всей выборке";
            buttonRestore.UseVisualStyleBackColor = true;
            buttonRestore.Click += new System.EventHandler(отменитьПоВсейВыборкеToolStripMenuItem_Click);
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(tableLayoutPanel14);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Text = CPDAexplorer.Properties.Resources.strPDDiagram;
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel14
            // 
            tableLayoutPanel14.ColumnCount = 2;
            tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            tableLayoutPanel14.Controls.Add(tabControl2, 0, 0);
            tableLayoutPanel14.Controls.Add(tableLayoutPanel15, 1, 0);
            tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            tableLayoutPanel14.RowCount = 1;
            tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(tabPage4);
            tabControl2.Controls.Add(tabPage5);
            tabControl2.Controls.Add(tabPage6);
            tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.SelectedIndexChanged += new System.EventHandler(tabControl2_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(tChart4);
            tabPage4.Controls.Add(pictureBox1);
            tabPage4.Name = "tabPage4";
            tabPage4.Text = CPDAexplorer.Properties.Resources.strAmplDistOnLen;
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(100, 40);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.Visible = false;
            // 
            // tChart4
            // 
            tChart4.Aspect.View3D = false;
            tChart4.Dock = System.Windows.Forms.DockStyle.Fill;
            tChart4.Name = "tChart4";
            tChart4.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(tChart4_AfterDraw);
            tChart4.ClickSeries += new Steema.TeeChart.SeriesEventHandler(tChart4_ClickSeries);
            tChart4.Zoomed += new System.EventHandler(tChart4_Zoomed_1);
            tChart4.UndoneZoom += new System.EventHandler(tChart4_UndoneZoom_1);
            tChart4.MouseDown += new System.Windows.Forms.MouseEventHandler(tChart4_MouseDown);
            tChart4.MouseUp += new System.Windows.Forms.MouseEventHandler(tChart4_MouseUp);
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(tChart1);
            tabPage5.Controls.Add(pictureBox2);
            tabPage5.Name = "tabPage5";
            tabPage5.Text = CPDAexplorer.Properties.Resources.strAFdistrib;
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            pictureBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(100, 40);
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox2.Visible = false;
            // 
            // tChart1
            // 
            tChart1.Aspect.View3D = false;
            tChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            tChart1.Name = "tChart1";
            tChart1.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(tChart1_AfterDraw);
            tChart1.Zoomed += new System.EventHandler(tChart1_Zoomed);
            tChart1.UndoneZoom += new System.EventHandler(tChart1_UndoneZoom);
            tChart1.MouseClick += new System.Windows.Forms.MouseEventHandler(tChart1_MouseClick);
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(tChart3);
            tabPage6.Name = "tabPage6";
            tabPage6.Text = CPDAexplorer.Properties.Resources.strHistogram;
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // tChart3
            // 
            tChart3.Aspect.View3D = false;
            tChart3.Dock = System.Windows.Forms.DockStyle.Fill;
            tChart3.Name = "tChart3";
            tChart3.Series.Add(bar1);
            tChart3.BeforeDrawSeries += new Steema.TeeChart.PaintChartEventHandler(tChart3_BeforeDrawSeries);
            tChart3.Zoomed += new System.EventHandler(tChart3_Zoomed_1);
            tChart3.UndoneZoom += new System.EventHandler(tChart3_UndoneZoom_1);
            tChart3.MouseDown += new System.Windows.Forms.MouseEventHandler(tChart4_MouseDown);
            tChart3.MouseUp += new System.Windows.Forms.MouseEventHandler(tChart3_MouseUp);
            // 
            // bar1
            // 
            bar1.ColorEach = true;
            bar1.Marks.Visible = false;
            bar1.Title = "bar1";
            // 
            // tableLayoutPanel15
            // 
            tableLayoutPanel15.ColumnCount = 1;
            tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel15.Controls.Add(tableLayoutPanel16, 0, 0);
            tableLayoutPanel15.Controls.Add(tableLayoutPanel18, 0, 1);
            tableLayoutPanel15.Controls.Add(panel8, 0, 2);
            tableLayoutPanel15.Controls.Add(panel1, 0, 3);
            tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            tableLayoutPanel15.RowCount = 4;
            tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel16
            // 
            tableLayoutPanel16.ColumnCount = 2;
            tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel16.Controls.Add(label11, 0, 0);
            tableLayoutPanel16.Controls.Add(textBoxAll, 1, 0);
            tableLayoutPanel16.Controls.Add(label12, 0, 1);
            tableLayoutPanel16.Controls.Add(textBoxPositive, 1, 1);
            tableLayoutPanel16.Controls.Add(label13, 0, 2);
            tableLayoutPanel16.Controls.Add(textBoxNegative, 1, 2);
            tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel16.Name = "tableLayoutPanel16";
            tableLayoutPanel16.RowCount = 3;
            tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            // 
            // label11
            // 
            label11.Dock = System.Windows.Forms.DockStyle.Fill;
            label11.Name = "label11";
            label11.Text = CPDAexplorer.Properties.Resources.strAcceptPulses;
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAll
            // 
            textBoxAll.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxAll.Name = "textBoxAll";
            textBoxAll.ReadOnly = true;
            // 
            // label12
            // 
            label12.Dock = System.Windows.Forms.DockStyle.Fill;
            label12.Name = "label12";
            label12.Text = CPDAexplorer.Properties.Resources.strPositive;
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPositive
            // 
            textBoxPositive.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxPositive.Name = "textBoxPositive";
            textBoxPositive.ReadOnly = true;
            // 
            // label13
            // 
            label13.Dock = System.Windows.Forms.DockStyle.Fill;
            label13.Name = "label13";
            label13.Text = CPDAexplorer.Properties.Resources.strNegative;
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNegative
            // 
            textBoxNegative.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxNegative.Name = "textBoxNegative";
            textBoxNegative.ReadOnly = true;
            // 
            // tableLayoutPanel18
            // 
            tableLayoutPanel18.ColumnCount = 2;
            tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel18.Controls.Add(label16, 0, 0);
            tableLayoutPanel18.Controls.Add(comboBoxEdAL, 1, 0);
            tableLayoutPanel18.Controls.Add(label18, 0, 1);
            tableLayoutPanel18.Controls.Add(comboBoxPh, 1, 1);
            tableLayoutPanel18.Controls.Add(button1, 0, 2);
            tableLayoutPanel18.SetColumnSpan(button1, 2);
            tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel18.Name = "tableLayoutPanel18";
            tableLayoutPanel18.RowCount = 3;
            tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            // 
            // label16
            // 
            label16.Dock = System.Windows.Forms.DockStyle.Fill;
            label16.Name = "label16";
            label16.Text = "Единицы";
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            label18.Dock = System.Windows.Forms.DockStyle.Fill;
            label18.Name = "label18";
            label18.Text = CPDAexplorer.Properties.Resources.strPhase;
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxEdAL
            // 
            comboBoxEdAL.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBoxEdAL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxEdAL.Items.AddRange(new object[] { CPDAexplorer.Properties.Resources.Ed_izm_V, CPDAexplorer.Properties.Resources.Ed_izm_pCl, CPDAexplorer.Properties.Resources.Ed_izm_dB });
            comboBoxEdAL.Name = "comboBoxEdAL";
            comboBoxEdAL.SelectedIndexChanged += new System.EventHandler(comboBoxEdAL_SelectedIndexChanged);
            // 
            // comboBoxPh
            // 
            comboBoxPh.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBoxPh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPh.Items.AddRange(new object[] { "A, B, C", "A", "B", "C" });
            comboBoxPh.Name = "comboBoxPh";
            comboBoxPh.SelectedIndexChanged += new System.EventHandler(comboBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            button1.Dock = System.Windows.Forms.DockStyle.Fill;
            button1.Name = "button1";
            button1.Text = "Карта в таблицу (xls)";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click_1);
            // 
            // panel8
            // 
            panel8.Controls.Add(button9);
            panel8.Controls.Add(button8);
            panel8.Controls.Add(groupBox17);
            panel8.Controls.Add(groupBox12);
            panel8.Controls.Add(groupBox16);
            panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            panel8.Name = "panel8";
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(checkBoxFilterPD);
            groupBox16.Controls.Add(textBoxStartPD);
            groupBox16.Controls.Add(label65);
            groupBox16.Location = new System.Drawing.Point(3, 3);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new System.Drawing.Size(255, 70);
            groupBox16.Text = "Фильтр по числу ЧР";
            // 
            // label65
            // 
            label65.Location = new System.Drawing.Point(6, 20);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(150, 20);
            label65.Text = "Не более, ЧР в зоне";
            // 
            // textBoxStartPD
            // 
            textBoxStartPD.Location = new System.Drawing.Point(160, 18);
            textBoxStartPD.Name = "textBoxStartPD";
            textBoxStartPD.Size = new System.Drawing.Size(85, 20);
            textBoxStartPD.TextChanged += new System.EventHandler(textBoxStartPD_TextChanged);
            // 
            // checkBoxFilterPD
            // 
            checkBoxFilterPD.Location = new System.Drawing.Point(6, 42);
            checkBoxFilterPD.Name = "checkBoxFilterPD";
            checkBoxFilterPD.Size = new System.Drawing.Size(240, 22);
            checkBoxFilterPD.Text = "Включить";
            checkBoxFilterPD.UseVisualStyleBackColor = true;
            checkBoxFilterPD.CheckedChanged += new System.EventHandler(checkBoxFilter_CheckedChanged);
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(checkBox3);
            groupBox12.Controls.Add(textBox1);
            groupBox12.Controls.Add(label64);
            groupBox12.Location = new System.Drawing.Point(3, 76);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(255, 70);
            groupBox12.Text = "Фильтр по амплитуде";
            // 
            // label64
            // 
            label64.Location = new System.Drawing.Point(6, 20);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(150, 20);
            label64.Text = "Более, " + CPDAexplorer.Properties.Resources.Ed_izm_pCl;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(160, 18);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(85, 20);
            textBox1.TextChanged += new System.EventHandler(textBox1_TextChanged);
            // 
            // checkBox3
            // 
            checkBox3.Location = new System.Drawing.Point(6, 42);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(240, 22);
            checkBox3.Text = "Включить";
            checkBox3.UseVisualStyleBackColor = true;
            checkBox3.CheckedChanged += new System.EventHandler(checkBoxFilter_CheckedChanged);
            // 
            // groupBox17
            // 
            groupBox17.Controls.Add(textBox2);
            groupBox17.Location = new System.Drawing.Point(3, 149);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new System.Drawing.Size(255, 48);
            groupBox17.Text = "Напряжение возникновения ЧР, " + CPDAexplorer.Properties.Resources.Ed_izm_V;
            // 
            // textBox2
            // 
            textBox2.Location = new System.Drawing.Point(6, 19);
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new System.Drawing.Size(240, 20);
            // 
            // button8
            // 
            button8.Location = new System.Drawing.Point(3, 202);
            button8.Name = "button8";
            button8.Size = new System.Drawing.Size(255, 28);
            button8.Text = "Усреднить расстояния в окне";
            button8.UseVisualStyleBackColor = true;
            button8.Click += new System.EventHandler(button8_Click);
            // 
            // button9
            // 
            button9.Location = new System.Drawing.Point(3, 234);
            button9.Name = "button9";
            button9.Size = new System.Drawing.Size(255, 28);
            button9.Text = "Копировать график";
            button9.UseVisualStyleBackColor = true;
            button9.Click += new System.EventHandler(button9_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(label24);
            panel1.Controls.Add(label23);
            panel1.Controls.Add(label22);
            panel1.Controls.Add(label21);
            panel1.Controls.Add(label20);
            panel1.Controls.Add(label19);
            panel1.Controls.Add(label17);
            panel1.Controls.Add(label15);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Name = "panel1";
            panel1.Visible = false;
            // 
            // label15
            // 
            label15.Location = new System.Drawing.Point(3, 3);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(250, 18);
            label15.Text = "Число ЧР в зоне:";
            // 
            // label17
            // 
            label17.Location = new System.Drawing.Point(10, 23);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(240, 18);
            label17.Text = "";
            // 
            // label19
            // 
            label19.Location = new System.Drawing.Point(10, 43);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(240, 18);
            label19.Text = "";
            // 
            // label20
            // 
            label20.Location = new System.Drawing.Point(10, 63);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(240, 18);
            label20.Text = "";
            // 
            // label21
            // 
            label21.Location = new System.Drawing.Point(10, 83);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(240, 18);
            label21.Text = "";
            // 
            // label22
            // 
            label22.Location = new System.Drawing.Point(10, 103);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(240, 18);
            label22.Text = "";
            // 
            // label23
            // 
            label23.Location = new System.Drawing.Point(10, 123);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(240, 18);
            label23.Text = "";
            // 
            // label24
            // 
            label24.Location = new System.Drawing.Point(10, 143);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(240, 18);
            label24.Text = "";
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(tabControl3);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new System.Windows.Forms.Padding(3);
            tabPage7.Text = CPDAexplorer.Properties.Resources.strProtocol;
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            tabControl3.Controls.Add(tabPage8);
            tabControl3.Controls.Add(tabPage9);
            tabControl3.Controls.Add(tabPage10);
            tabControl3.Controls.Add(tabPage11);
            tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl3.Name = "tabControl3";
            tabControl3.SelectedIndex = 0;
            // 
            // tabPage8
            // 
            tabPage8.AutoScroll = true;
            tabPage8.Controls.Add(button4);
            tabPage8.Controls.Add(textBoxDateTime);
            tabPage8.Controls.Add(label39);
            tabPage8.Controls.Add(groupBox7);
            tabPage8.Controls.Add(groupBox6);
            tabPage8.Controls.Add(groupBox5);
            tabPage8.Controls.Add(groupBox4);
            tabPage8.Name = "tabPage8";
            tabPage8.Text = CPDAexplorer.Properties.Resources.strInfoAboutObject;
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(textBoxReportDepartament);
            groupBox4.Controls.Add(label30);
            groupBox4.Controls.Add(textBoxReportFirm);
            groupBox4.Controls.Add(label29);
            groupBox4.Location = new System.Drawing.Point(6, 6);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(560, 80);
            groupBox4.Text = CPDAexplorer.Properties.Resources.strObject;
            // 
            // label29
            // 
            label29.Location = new System.Drawing.Point(6, 22);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(200, 20);
            label29.Text = "Организация";
            label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportFirm
            // 
            textBoxReportFirm.Location = new System.Drawing.Point(210, 20);
            textBoxReportFirm.Name = "textBoxReportFirm";
            textBoxReportFirm.Size = new System.Drawing.Size(340, 20);
            textBoxReportFirm.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // label30
            // 
            label30.Location = new System.Drawing.Point(6, 48);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(200, 20);
            label30.Text = "Подразделение";
            label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportDepartament
            // 
            textBoxReportDepartament.Location = new System.Drawing.Point(210, 46);
            textBoxReportDepartament.Name = "textBoxReportDepartament";
            textBoxReportDepartament.Size = new System.Drawing.Size(340, 20);
            textBoxReportDepartament.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(listView2);
            groupBox5.Controls.Add(label33);
            groupBox5.Controls.Add(textBoxLenDevice);
            groupBox5.Controls.Add(label41);
            groupBox5.Controls.Add(textBoxLenDoc);
            groupBox5.Controls.Add(label40);
            groupBox5.Controls.Add(textBoxReportYear);
            groupBox5.Controls.Add(label32);
            groupBox5.Controls.Add(textBoxReportMarkCL);
            groupBox5.Controls.Add(label31);
            groupBox5.Location = new System.Drawing.Point(6, 92);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(560, 250);
            groupBox5.Text = CPDAexplorer.Properties.Resources.strInformationAboutCable;
            // 
            // label31
            // 
            label31.Location = new System.Drawing.Point(6, 22);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(200, 20);
            label31.Text = "Марка кабеля";
            label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportMarkCL
            // 
            textBoxReportMarkCL.Location = new System.Drawing.Point(210, 20);
            textBoxReportMarkCL.Name = "textBoxReportMarkCL";
            textBoxReportMarkCL.Size = new System.Drawing.Size(340, 20);
            textBoxReportMarkCL.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // label32
            // 
            label32.Location = new System.Drawing.Point(6, 48);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(200, 20);
            label32.Text = CPDAexplorer.Properties.Resources.strYearOfLaying;
            label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportYear
            // 
            textBoxReportYear.Location = new System.Drawing.Point(210, 46);
            textBoxReportYear.Name = "textBoxReportYear";
            textBoxReportYear.Size = new System.Drawing.Size(340, 20);
            textBoxReportYear.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // label40
            // 
            label40.Location = new System.Drawing.Point(6, 74);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(200, 20);
            label40.Text = "Длина по документам, м";
            label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxLenDoc
            // 
            textBoxLenDoc.Location = new System.Drawing.Point(210, 72);
            textBoxLenDoc.Name = "textBoxLenDoc";
            textBoxLenDoc.Size = new System.Drawing.Size(340, 20);
            textBoxLenDoc.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // label41
            // 
            label41.Location = new System.Drawing.Point(6, 100);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(200, 20);
            label41.Text = "Длина по прибору, м";
            label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxLenDevice
            // 
            textBoxLenDevice.Location = new System.Drawing.Point(210, 98);
            textBoxLenDevice.Name = "textBoxLenDevice";
            textBoxLenDevice.Size = new System.Drawing.Size(340, 20);
            textBoxLenDevice.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // label33
            // 
            label33.Location = new System.Drawing.Point(6, 126);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(200, 20);
            label33.Text = CPDAexplorer.Properties.Resources.strSegAndJoints;
            label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listView2
            // 
            listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader8, columnHeader9 });
            listView2.FullRowSelect = true;
            listView2.HideSelection = false;
            listView2.Location = new System.Drawing.Point(210, 124);
            listView2.Name = "listView2";
            listView2.Size = new System.Drawing.Size(340, 118);
            listView2.UseCompatibleStateImageBehavior = false;
            listView2.View = System.Windows.Forms.View.Details;
            columnHeader8.Text = CPDAexplorer.Properties.Resources.strSegment;
            columnHeader8.Width = 100;
            columnHeader9.Text = CPDAexplorer.Properties.Resources.strSegmentLen;
            columnHeader9.Width = 200;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(textBoxReportPersonJob);
            groupBox6.Controls.Add(label36);
            groupBox6.Controls.Add(textBoxReportPersonDiag);
            groupBox6.Controls.Add(label35);
            groupBox6.Controls.Add(textBoxReportFirmDiag);
            groupBox6.Controls.Add(label34);
            groupBox6.Location = new System.Drawing.Point(572, 6);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(560, 110);
            groupBox6.Text = CPDAexplorer.Properties.Resources.strDiagPerson;
            // 
            // label34
            // 
            label34.Location = new System.Drawing.Point(6, 22);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(200, 20);
            label34.Text = "Организация";
            label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportFirmDiag
            // 
            textBoxReportFirmDiag.Location = new System.Drawing.Point(210, 20);
            textBoxReportFirmDiag.Name = "textBoxReportFirmDiag";
            textBoxReportFirmDiag.Size = new System.Drawing.Size(340, 20);
            textBoxReportFirmDiag.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // label35
            // 
            label35.Location = new System.Drawing.Point(6, 48);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(200, 20);
            label35.Text = "Ф.И.О.";
            label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportPersonDiag
            // 
            textBoxReportPersonDiag.Location = new System.Drawing.Point(210, 46);
            textBoxReportPersonDiag.Name = "textBoxReportPersonDiag";
            textBoxReportPersonDiag.Size = new System.Drawing.Size(340, 20);
            textBoxReportPersonDiag.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // label36
            // 
            label36.Location = new System.Drawing.Point(6, 74);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(200, 20);
            label36.Text = "Должность";
            label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportPersonJob
            // 
            textBoxReportPersonJob.Location = new System.Drawing.Point(210, 72);
            textBoxReportPersonJob.Name = "textBoxReportPersonJob";
            textBoxReportPersonJob.Size = new System.Drawing.Size(340, 20);
            textBoxReportPersonJob.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(textBoxReportSummary);
            groupBox7.Controls.Add(label75);
            groupBox7.Controls.Add(textBoxReportAddInfo);
            groupBox7.Controls.Add(label37);
            groupBox7.Location = new System.Drawing.Point(572, 122);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(560, 220);
            groupBox7.Text = CPDAexplorer.Properties.Resources.strCONCLUSION;
            // 
            // label37
            // 
            label37.Location = new System.Drawing.Point(6, 20);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(540, 18);
            label37.Text = CPDAexplorer.Properties.Resources.strAddInfoAboutLine;
            label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportAddInfo
            // 
            textBoxReportAddInfo.Location = new System.Drawing.Point(6, 40);
            textBoxReportAddInfo.Multiline = true;
            textBoxReportAddInfo.Name = "textBoxReportAddInfo";
            textBoxReportAddInfo.Size = new System.Drawing.Size(544, 70);
            textBoxReportAddInfo.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // label75
            // 
            label75.Location = new System.Drawing.Point(6, 114);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(540, 18);
            label75.Text = CPDAexplorer.Properties.Resources.strCONCLUSION;
            label75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportSummary
            // 
            textBoxReportSummary.Location = new System.Drawing.Point(6, 134);
            textBoxReportSummary.Multiline = true;
            textBoxReportSummary.Name = "textBoxReportSummary";
            textBoxReportSummary.Size = new System.Drawing.Size(544, 76);
            textBoxReportSummary.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // label39
            // 
            label39.Location = new System.Drawing.Point(12, 352);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(200, 20);
            label39.Text = CPDAexplorer.Properties.Resources.strDate;
            label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDateTime
            // 
            textBoxDateTime.Location = new System.Drawing.Point(216, 350);
            textBoxDateTime.Name = "textBoxDateTime";
            textBoxDateTime.Size = new System.Drawing.Size(240, 20);
            textBoxDateTime.Enter += new System.EventHandler(textBoxReport_Enter);
            // 
            // button4
            // 
            button4.Location = new System.Drawing.Point(462, 348);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(104, 24);
            button4.Text = "Сейчас";
            button4.UseVisualStyleBackColor = true;
            button4.Click += new System.EventHandler(button4_Click_2);
            // 
            // tabPage9
            // 
            tabPage9.AutoScroll = true;
            tabPage9.Controls.Add(groupBox10);
            tabPage9.Controls.Add(groupBox15);
            tabPage9.Controls.Add(groupBox11);
            tabPage9.Controls.Add(groupBox14);
            tabPage9.Controls.Add(groupBox3);
            tabPage9.Controls.Add(groupBox9);
            tabPage9.Controls.Add(groupBox8);
            tabPage9.Name = "tabPage9";
            tabPage9.Text = CPDAexplorer.Properties.Resources.strResultsMeasures;
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(textBoxPclA);
            groupBox8.Controls.Add(label44);
            groupBox8.Controls.Add(textBoxPclB);
            groupBox8.Controls.Add(label45);
            groupBox8.Controls.Add(textBoxPclC);
            groupBox8.Controls.Add(label46);
            groupBox8.Location = new System.Drawing.Point(6, 6);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(244, 106);
            groupBox8.Text = CPDAexplorer.Properties.Resources.strPDLevel_pCl;
            // 
            // label44
            // 
            label44.Location = new System.Drawing.Point(6, 24);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(90, 20);
            label44.Text = CPDAexplorer.Properties.Resources.strPhase + " A";
            label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPclA
            // 
            textBoxPclA.Location = new System.Drawing.Point(100, 22);
            textBoxPclA.Name = "textBoxPclA";
            textBoxPclA.Size = new System.Drawing.Size(134, 20);
            textBoxPclA.TextChanged += new System.EventHandler(textBoxPclA_TextChanged);
            // 
            // label45
            // 
            label45.Location = new System.Drawing.Point(6, 50);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(90, 20);
            label45.Text = CPDAexplorer.Properties.Resources.strPhase + " B";
            label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPclB
            // 
            textBoxPclB.Location = new System.Drawing.Point(100, 48);
            textBoxPclB.Name = "textBoxPclB";
            textBoxPclB.Size = new System.Drawing.Size(134, 20);
            textBoxPclB.TextChanged += new System.EventHandler(textBoxPclB_TextChanged);
            // 
            // label46
            // 
            label46.Location = new System.Drawing.Point(6, 76);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(90, 20);
            label46.Text = CPDAexplorer.Properties.Resources.strPhase + " C";
            label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPclC
            // 
            textBoxPclC.Location = new System.Drawing.Point(100, 74);
            textBoxPclC.Name = "textBoxPclC";
            textBoxPclC.Size = new System.Drawing.Size(134, 20);
            textBoxPclC.TextChanged += new System.EventHandler(textBox4_TextChanged);
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(textBoxFreqA);
            groupBox9.Controls.Add(label47);
            groupBox9.Controls.Add(textBoxFreqB);
            groupBox9.Controls.Add(label48);
            groupBox9.Controls.Add(textBoxFreqC);
            groupBox9.Controls.Add(label49);
            groupBox9.Location = new System.Drawing.Point(256, 6);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(244, 106);
            groupBox9.Text = CPDAexplorer.Properties.Resources.strFrequency_Hz;
            // 
            // label47
            // 
            label47.Location = new System.Drawing.Point(6, 24);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(90, 20);
            label47.Text = CPDAexplorer.Properties.Resources.strPhase + " A";
            label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFreqA
            // 
            textBoxFreqA.Location = new System.Drawing.Point(100, 22);
            textBoxFreqA.Name = "textBoxFreqA";
            textBoxFreqA.ReadOnly = true;
            textBoxFreqA.Size = new System.Drawing.Size(134, 20);
            // 
            // label48
            // 
            label48.Location = new System.Drawing.Point(6, 50);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(90, 20);
            label48.Text = CPDAexplorer.Properties.Resources.strPhase + " B";
            label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFreqB
            // 
            textBoxFreqB.Location = new System.Drawing.Point(100, 48);
            textBoxFreqB.Name = "textBoxFreqB";
            textBoxFreqB.ReadOnly = true;
            textBoxFreqB.Size = new System.Drawing.Size(134, 20);
            // 
            // label49
            // 
            label49.Location = new System.Drawing.Point(6, 76);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(90, 20);
            label49.Text = CPDAexplorer.Properties.Resources.strPhase + " C";
            label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFreqC
            // 
            textBoxFreqC.Location = new System.Drawing.Point(100, 74);
            textBoxFreqC.Name = "textBoxFreqC";
            textBoxFreqC.ReadOnly = true;
            textBoxFreqC.Size = new System.Drawing.Size(134, 20);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(textBoxCA);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(textBoxCB);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(textBoxCC);
            groupBox3.Controls.Add(label69);
            groupBox3.Location = new System.Drawing.Point(506, 6);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(244, 106);
            groupBox3.Text = CPDAexplorer.Properties.Resources.strCapacitance_uF;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(6, 24);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 20);
            label2.Text = CPDAexplorer.Properties.Resources.strPhase + " A";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCA
            // 
            textBoxCA.Location = new System.Drawing.Point(100, 22);
            textBoxCA.Name = "textBoxCA";
            textBoxCA.Size = new System.Drawing.Size(134, 20);
            textBoxCA.TextChanged += new System.EventHandler(textBoxCA_TextChanged);
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(6, 50);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(90, 20);
            label3.Text = CPDAexplorer.Properties.Resources.strPhase + " B";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCB
            // 
            textBoxCB.Location = new System.Drawing.Point(100, 48);
            textBoxCB.Name = "textBoxCB";
            textBoxCB.Size = new System.Drawing.Size(134, 20);
            textBoxCB.TextChanged += new System.EventHandler(textBoxCB_TextChanged);
            // 
            // label69
            // 
            label69.Location = new System.Drawing.Point(6, 76);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(90, 20);
            label69.Text = CPDAexplorer.Properties.Resources.strPhase + " C";
            label69.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCC
            // 
            textBoxCC.Location = new System.Drawing.Point(100, 74);
            textBoxCC.Name = "textBoxCC";
            textBoxCC.Size = new System.Drawing.Size(134, 20);
            textBoxCC.TextChanged += new System.EventHandler(textBoxCC_TextChanged);
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(textBoxTgA);
            groupBox14.Controls.Add(label43);
            groupBox14.Controls.Add(textBoxTgB);
            groupBox14.Controls.Add(label71);
            groupBox14.Controls.Add(textBoxTgC);
            groupBox14.Controls.Add(label72);
            groupBox14.Location = new System.Drawing.Point(6, 118);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new System.Drawing.Size(244, 106);
            groupBox14.Text = "tg δ, %";
            // 
            // label43
            // 
            label43.Location = new System.Drawing.Point(6, 24);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(90, 20);
            label43.Text = CPDAexplorer.Properties.Resources.strPhase + " A";
            label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxTgA
            // 
            textBoxTgA.Location = new System.Drawing.Point(100, 22);
            textBoxTgA.Name = "textBoxTgA";
            textBoxTgA.Size = new System.Drawing.Size(134, 20);
            textBoxTgA.TextChanged += new System.EventHandler(textBoxTgA_TextChanged);
            // 
            // label71
            // 
            label71.Location = new System.Drawing.Point(6, 50);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(90, 20);
            label71.Text = CPDAexplorer.Properties.Resources.strPhase + " B";
            label71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxTgB
            // 
            textBoxTgB.Location = new System.Drawing.Point(100, 48);
            textBoxTgB.Name = "textBoxTgB";
            textBoxTgB.Size = new System.Drawing.Size(134, 20);
            textBoxTgB.TextChanged += new System.EventHandler(textBoxTgB_TextChanged);
            // 
            // label72
            // 
            label72.Location = new System.Drawing.Point(6, 76);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(90, 20);
            label72.Text = CPDAexplorer.Properties.Resources.strPhase + " C";
            label72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxTgC
            // 
            textBoxTgC.Location = new System.Drawing.Point(100, 74);
            textBoxTgC.Name = "textBoxTgC";
            textBoxTgC.Size = new System.Drawing.Size(134, 20);
            textBoxTgC.TextChanged += new System.EventHandler(textBoxTgC_TextChanged);
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(textBoxFLevelA);
            groupBox11.Controls.Add(label51);
            groupBox11.Controls.Add(textBoxFLevelB);
            groupBox11.Controls.Add(label52);
            groupBox11.Controls.Add(textBoxFLevelC);
            groupBox11.Controls.Add(label53);
            groupBox11.Location = new System.Drawing.Point(256, 118);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new System.Drawing.Size(244, 106);
            groupBox11.Text = "Напряжение испытания, кВ";
            // 
            // label51
            // 
            label51.Location = new System.Drawing.Point(6, 24);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(90, 20);
            label51.Text = CPDAexplorer.Properties.Resources.strPhase + " A";
            label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFLevelA
            // 
            textBoxFLevelA.Location = new System.Drawing.Point(100, 22);
            textBoxFLevelA.Name = "textBoxFLevelA";
            textBoxFLevelA.Size = new System.Drawing.Size(134, 20);
            textBoxFLevelA.TextChanged += new System.EventHandler(textBoxFLevelA_TextChanged);
            // 
            // label52
            // 
            label52.Location = new System.Drawing.Point(6, 50);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(90, 20);
            label52.Text = CPDAexplorer.Properties.Resources.strPhase + " B";
            label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFLevelB
            // 
            textBoxFLevelB.Location = new System.Drawing.Point(100, 48);
            textBoxFLevelB.Name = "textBoxFLevelB";
            textBoxFLevelB.Size = new System.Drawing.Size(134, 20);
            textBoxFLevelB.TextChanged += new System.EventHandler(textBoxFLevelB_TextChanged);
            // 
            // label53
            // 
            label53.Location = new System.Drawing.Point(6, 76);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(90, 20);
            label53.Text = CPDAexplorer.Properties.Resources.strPhase + " C";
            label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFLevelC
            // 
            textBoxFLevelC.Location = new System.Drawing.Point(100, 74);
            textBoxFLevelC.Name = "textBoxFLevelC";
            textBoxFLevelC.Size = new System.Drawing.Size(134, 20);
            textBoxFLevelC.TextChanged += new System.EventHandler(textBoxFLevelC_TextChanged);
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(textBoxFLowLevelA);
            groupBox15.Controls.Add(label74);
            groupBox15.Controls.Add(textBoxFLowLevelB);
            groupBox15.Controls.Add(label73);
            groupBox15.Controls.Add(textBoxFLowLevelC);
            groupBox15.Controls.Add(label70);
            groupBox15.Location = new System.Drawing.Point(506, 118);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new System.Drawing.Size(244, 106);
            groupBox15.Text = CPDAexplorer.Properties.Resources.strVoltage_incPD;
            // 
            // label74
            // 
            label74.Location = new System.Drawing.Point(6, 24);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(90, 20);
            label74.Text = CPDAexplorer.Properties.Resources.strPhase + " A";
            label74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFLowLevelA
            // 
            textBoxFLowLevelA.Location = new System.Drawing.Point(100, 22);
            textBoxFLowLevelA.Name = "textBoxFLowLevelA";
            textBoxFLowLevelA.Size = new System.Drawing.Size(134, 20);
            textBoxFLowLevelA.TextChanged += new System.EventHandler(textBoxFLowLevelA_TextChanged);
            // 
            // label73
            // 
            label73.Location = new System.Drawing.Point(6, 50);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(90, 20);
            label73.Text = CPDAexplorer.Properties.Resources.strPhase + " B";
            label73.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFLowLevelB
            // 
            textBoxFLowLevelB.Location = new System.Drawing.Point(100, 48);
            textBoxFLowLevelB.Name = "textBoxFLowLevelB";
            textBoxFLowLevelB.Size = new System.Drawing.Size(134, 20);
            textBoxFLowLevelB.TextChanged += new System.EventHandler(textBoxFLowLevelB_TextChanged);
            // 
            // label70
            // 
            label70.Location = new System.Drawing.Point(6, 76);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(90, 20);
            label70.Text = CPDAexplorer.Properties.Resources.strPhase + " C";
            label70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFLowLevelC
            // 
            textBoxFLowLevelC.Location = new System.Drawing.Point(100, 74);
            textBoxFLowLevelC.Name = "textBoxFLowLevelC";
            textBoxFLowLevelC.Size = new System.Drawing.Size(134, 20);
            textBoxFLowLevelC.TextChanged += new System.EventHandler(textBoxFLowLevelC_TextChanged);
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(listViewDefectsC);
            groupBox10.Controls.Add(label56);
            groupBox10.Controls.Add(listViewDefectsB);
            groupBox10.Controls.Add(label55);
            groupBox10.Controls.Add(listViewDefectsA);
            groupBox10.Controls.Add(label54);
            groupBox10.Controls.Add(label50);
            groupBox10.Location = new System.Drawing.Point(6, 232);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(744, 230);
            groupBox10.Text = CPDAexplorer.Properties.Resources.strDefectZones;
            // 
            // label50
            // 
            label50.Location = new System.Drawing.Point(6, 18);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(730, 18);
            label50.Text = CPDAexplorer.Properties.Resources.strMainIntensePDinZones;
            label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label54
            // 
            label54.Location = new System.Drawing.Point(6, 40);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(240, 18);
            label54.Text = CPDAexplorer.Properties.Resources.strPhase + " A";
            label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewDefectsA
            // 
            listViewDefectsA.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader10, columnHeader11, columnHeader12 });
            listViewDefectsA.FullRowSelect = true;
            listViewDefectsA.HideSelection = false;
            listViewDefectsA.Location = new System.Drawing.Point(6, 60);
            listViewDefectsA.Name = "listViewDefectsA";
            listViewDefectsA.Size = new System.Drawing.Size(240, 160);
            listViewDefectsA.UseCompatibleStateImageBehavior = false;
            listViewDefectsA.View = System.Windows.Forms.View.Details;
            columnHeader10.Text = CPDAexplorer.Properties.Resources.strDistance;
            columnHeader10.Width = 80;
            columnHeader11.Text = "%";
            columnHeader11.Width = 50;
            columnHeader12.Text = CPDAexplorer.Properties.Resources.strNearestJoint;
            columnHeader12.Width = 100;
            // 
            // label55
            // 
            label55.Location = new System.Drawing.Point(252, 40);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(240, 18);
            label55.Text = CPDAexplorer.Properties.Resources.strPhase + " B";
            label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewDefectsB
            // 
            listViewDefectsB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader13, columnHeader14, columnHeader15 });
            listViewDefectsB.FullRowSelect = true;
            listViewDefectsB.HideSelection = false;
            listViewDefectsB.Location = new System.Drawing.Point(252, 60);
            listViewDefectsB.Name = "listViewDefectsB";
            listViewDefectsB.Size = new System.Drawing.Size(240, 160);
            listViewDefectsB.UseCompatibleStateImageBehavior = false;
            listViewDefectsB.View = System.Windows.Forms.View.Details;
            columnHeader13.Text = CPDAexplorer.Properties.Resources.strDistance;
            columnHeader13.Width = 80;
            columnHeader14.Text = "%";
            columnHeader14.Width = 50;
            columnHeader15.Text = CPDAexplorer.Properties.Resources.strNearestJoint;
            columnHeader15.Width = 100;
            // 
            // label56
            // 
            label56.Location = new System.Drawing.Point(498, 40);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(240, 18);
            label56.Text = CPDAexplorer.Properties.Resources.strPhase + " C";
            label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewDefectsC
            // 
            listViewDefectsC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader16, columnHeader17, columnHeader18 });
            listViewDefectsC.FullRowSelect = true;
            listViewDefectsC.HideSelection = false;
            listViewDefectsC.Location = new System.Drawing.Point(498, 60);
            listViewDefectsC.Name = "listViewDefectsC";
            listViewDefectsC.Size = new System.Drawing.Size(240, 160);
            listViewDefectsC.UseCompatibleStateImageBehavior = false;
            listViewDefectsC.View = System.Windows.Forms.View.Details;
            columnHeader16.Text = CPDAexplorer.Properties.Resources.strDistance;
            columnHeader16.Width = 80;
            columnHeader17.Text = "%";
            columnHeader17.Width = 50;
            columnHeader18.Text = CPDAexplorer.Properties.Resources.strNearestJoint;
            columnHeader18.Width = 100;
            // 
            // tabPage10
            // 
            tabPage10.Controls.Add(listView3);
            tabPage10.Controls.Add(label58);
            tabPage10.Name = "tabPage10";
            tabPage10.Text = CPDAexplorer.Properties.Resources.strAnnex;
            tabPage10.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            label58.Dock = System.Windows.Forms.DockStyle.Top;
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(600, 22);
            label58.Text = "Изображения приложения (правая кнопка мыши - просмотр, удаление)";
            // 
            // listView3
            // 
            listView3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader19, columnHeader20 });
            listView3.Dock = System.Windows.Forms.DockStyle.Fill;
            listView3.FullRowSelect = true;
            listView3.HideSelection = false;
            listView3.Name = "listView3";
            listView3.UseCompatibleStateImageBehavior = false;
            listView3.View = System.Windows.Forms.View.Details;
            listView3.MouseClick += new System.Windows.Forms.MouseEventHandler(listView3_MouseClick);
            columnHeader19.Text = CPDAexplorer.Properties.Resources.strImage;
            columnHeader19.Width = 200;
            columnHeader20.Text = "Описание";
            columnHeader20.Width = 600;
            // 
            // tabPage11
            // 
            tabPage11.Controls.Add(button2);
            tabPage11.Controls.Add(label38);
            tabPage11.Controls.Add(pictureBoxLogo);
            tabPage11.Controls.Add(button3);
            tabPage11.Controls.Add(checkBoxLogo);
            tabPage11.Controls.Add(textBoxNumber);
            tabPage11.Controls.Add(label42);
            tabPage11.Controls.Add(comboBoxCableType);
            tabPage11.Controls.Add(label57);
            tabPage11.Name = "tabPage11";
            tabPage11.Text = CPDAexplorer.Properties.Resources.strProtocol;
            tabPage11.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            label57.Location = new System.Drawing.Point(12, 14);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(200, 20);
            label57.Text = CPDAexplorer.Properties.Resources.strTypeOfCable;
            label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxCableType
            // 
            comboBoxCableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxCableType.Items.AddRange(new object[] { CPDAexplorer.Properties.Resources.strNoStandart, CPDAexplorer.Properties.Resources.strPO6KV, CPDAexplorer.Properties.Resources.strPO10KV, CPDAexplorer.Properties.Resources.strPO20KV, CPDAexplorer.Properties.Resources.strPO33KV, CPDAexplorer.Properties.Resources.strPO35KV, CPDAexplorer.Properties.Resources.strXPLE6kV, CPDAexplorer.Properties.Resources.strXPLE10kV, CPDAexplorer.Properties.Resources.strXPLE20kV, CPDAexplorer.Properties.Resources.strXPLE33kV, CPDAexplorer.Properties.Resources.strXPLE35kV, "ПВХ 6 кВ" });
            comboBoxCableType.Location = new System.Drawing.Point(216, 12);
            comboBoxCableType.Name = "comboBoxCableType";
            comboBoxCableType.Size = new System.Drawing.Size(300, 21);
            comboBoxCableType.SelectedIndexChanged += new System.EventHandler(comboBoxCableType_SelectedIndexChanged);
            // 
            // label42
            // 
            label42.Location = new System.Drawing.Point(12, 44);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(200, 20);
            label42.Text = CPDAexplorer.Properties.Resources.strNumber;
            label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNumber
            // 
            textBoxNumber.Location = new System.Drawing.Point(216, 42);
            textBoxNumber.Name = "textBoxNumber";
            textBoxNumber.Size = new System.Drawing.Size(120, 20);
            textBoxNumber.TextChanged += new System.EventHandler(textBoxNumber_TextChanged);
            // 
            // checkBoxLogo
            // 
            checkBoxLogo.Location = new System.Drawing.Point(12, 74);
            checkBoxLogo.Name = "checkBoxLogo";
            checkBoxLogo.Size = new System.Drawing.Size(200, 22);
            checkBoxLogo.Text = "Логотип в отчёте";
            checkBoxLogo.UseVisualStyleBackColor = true;
            checkBoxLogo.CheckedChanged += new System.EventHandler(checkBoxLogo_CheckedChanged);
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(216, 72);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(120, 24);
            button3.Text = "Логотип...";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new System.EventHandler(button3_Click);
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxLogo.Location = new System.Drawing.Point(216, 104);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new System.Drawing.Size(200, 100);
            pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxLogo.Visible = false;
            // 
            // label38
            // 
            label38.Location = new System.Drawing.Point(12, 220);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(500, 20);
            label38.Text = "Отчёт сохраняется в папку отчётов (настройки программы)";
            label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(12, 246);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(200, 30);
            button2.Text = "Создать отчёт";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click_1);
            // 
            // statusStrip2
            // 
            statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tSAccept, tSError, tSNoEvaluate, toolStripStatusLabelPhase, toolStripStatusLabelCurT1, toolStripStatusLabelCurT2, toolStripStatusLabelDistance, toolStripStatusLabelParamPerCent });
            statusStrip2.Location = new System.Drawing.Point(0, 838);
            statusStrip2.Name = "statusStrip2";
            statusStrip2.Size = new System.Drawing.Size(1264, 22);
            statusStrip2.TabIndex = 2;
            // 
            // tSAccept
            // 
            tSAccept.Name = "tSAccept";
            tSAccept.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            // 
            // tSError
            // 
            tSError.Name = "tSError";
            tSError.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            // 
            // tSNoEvaluate
            // 
            tSNoEvaluate.Name = "tSNoEvaluate";
            tSNoEvaluate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            // 
            // toolStripStatusLabelPhase
            // 
            toolStripStatusLabelPhase.Name = "toolStripStatusLabelPhase";
            // 
            // toolStripStatusLabelCurT1
            // 
            toolStripStatusLabelCurT1.Name = "toolStripStatusLabelCurT1";
            // 
            // toolStripStatusLabelCurT2
            // 
            toolStripStatusLabelCurT2.Name = "toolStripStatusLabelCurT2";
            // 
            // toolStripStatusLabelDistance
            // 
            toolStripStatusLabelDistance.Name = "toolStripStatusLabelDistance";
            // 
            // toolStripStatusLabelParamPerCent
            // 
            toolStripStatusLabelParamPerCent.Name = "toolStripStatusLabelParamPerCent";
            // 
            // SampleForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1264, 860);
            Controls.Add(tabControl1);
            Controls.Add(statusStrip2);
            Controls.Add(menuStrip1);
            KeyPreview = true;
            MainMenuStrip = menuStrip1;
            Name = "SampleForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = CPDAexplorer.Properties.Resources.strSample;
            Activated += new System.EventHandler(SampleForm_Activated);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(SampleForm_FormClosing);
            Load += new System.EventHandler(SampleForm_Load);
            Shown += new System.EventHandler(SampleForm_Shown);
            SizeChanged += new System.EventHandler(SampleForm_SizeChanged);
            KeyDown += new System.Windows.Forms.KeyEventHandler(SampleForm_KeyDown);
            KeyUp += new System.Windows.Forms.KeyEventHandler(SampleForm_KeyUp);
            MouseClick += new System.Windows.Forms.MouseEventHandler(SampleForm_MouseClick);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            contextMenuStrip3.ResumeLayout(false);
            contextMenuAL.ResumeLayout(false);
            contextMenuStrip4.ResumeLayout(false);
            contextMenuStrip7.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage12.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)trackBar2).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownPcentCorrelation).EndInit();
            tabPage2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)trackBar1).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tableLayoutPanel14.ResumeLayout(false);
            tabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            tabPage7.ResumeLayout(false);
            tabControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).EndInit();
            statusStrip2.ResumeLayout(false);
            statusStrip2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
    }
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
        // user32 is missing under Mono: the Space state kept by the form's own key events stands in.
        try { return (GetAsyncKeyState((int)key) & 0x8000) != 0; }
        catch (Exception) { return key == Keys.Space && SpaceDown; }
    }
    private static bool SpaceDown;
    private void SampleForm_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Space) SpaceDown = false;
    }

  }
}

using System.Windows.Forms;

namespace CPDAexplorer
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Builds the layout from localized resources; several controls share one event handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            panel1 = new System.Windows.Forms.Panel();
            tabControl3 = new System.Windows.Forms.TabControl();
            tabPage2 = new System.Windows.Forms.TabPage();
            tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            tChart1 = new Steema.TeeChart.TChart();
            tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            groupBox4 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            radioButton5 = new System.Windows.Forms.RadioButton();
            textBoxKu = new System.Windows.Forms.TextBox();
            radioButton4 = new System.Windows.Forms.RadioButton();
            textBoxTime = new System.Windows.Forms.TextBox();
            radioButton3 = new System.Windows.Forms.RadioButton();
            textBoxLen = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            textBoxQ = new System.Windows.Forms.TextBox();
            textBoxF = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            groupBox9 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            listViewJoints = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            buttonEditJoint = new System.Windows.Forms.Button();
            buttonAddJoint = new System.Windows.Forms.Button();
            textBoxJoints = new System.Windows.Forms.TextBox();
            buttonDeleteJoint = new System.Windows.Forms.Button();
            tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            comboBoxGainCalib = new System.Windows.Forms.ComboBox();
            textBox19 = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            textBoxSens = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            textBox22 = new System.Windows.Forms.TextBox();
            label49 = new System.Windows.Forms.Label();
            checkBox1 = new System.Windows.Forms.CheckBox();
            tableLayoutPanel49 = new System.Windows.Forms.TableLayoutPanel();
            groupBox7 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel50 = new System.Windows.Forms.TableLayoutPanel();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            button3 = new System.Windows.Forms.Button();
            groupBox8 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel57 = new System.Windows.Forms.TableLayoutPanel();
            textBoxT1 = new System.Windows.Forms.TextBox();
            textBoxT2 = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            textBoxParamType = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            textBoxParamValue = new System.Windows.Forms.TextBox();
            button32 = new System.Windows.Forms.Button();
            button33 = new System.Windows.Forms.Button();
            tabPage7 = new System.Windows.Forms.TabPage();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            groupBox3 = new System.Windows.Forms.GroupBox();
            listBox2 = new System.Windows.Forms.ListBox();
            label28 = new System.Windows.Forms.Label();
            textBoxAvg = new System.Windows.Forms.TextBox();
            textBoxControlV = new System.Windows.Forms.TextBox();
            label29 = new System.Windows.Forms.Label();
            textBoxOS = new System.Windows.Forms.TextBox();
            label31 = new System.Windows.Forms.Label();
            textBoxUout = new System.Windows.Forms.TextBox();
            label33 = new System.Windows.Forms.Label();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            tabControl4 = new System.Windows.Forms.TabControl();
            tabPage4 = new System.Windows.Forms.TabPage();
            listView2 = new System.Windows.Forms.ListView();
            N = new System.Windows.Forms.ColumnHeader();
            Vc = new System.Windows.Forms.ColumnHeader();
            Out = new System.Windows.Forms.ColumnHeader();
            tabPage6 = new System.Windows.Forms.TabPage();
            tChart3 = new Steema.TeeChart.TChart();
            groupBox12 = new System.Windows.Forms.GroupBox();
            label46 = new System.Windows.Forms.Label();
            textBox21 = new System.Windows.Forms.TextBox();
            label45 = new System.Windows.Forms.Label();
            textBox20 = new System.Windows.Forms.TextBox();
            checkBox4 = new System.Windows.Forms.CheckBox();
            checkBox3 = new System.Windows.Forms.CheckBox();
            button4 = new System.Windows.Forms.Button();
            label43 = new System.Windows.Forms.Label();
            textBoxI = new System.Windows.Forms.TextBox();
            label42 = new System.Windows.Forms.Label();
            textBox18 = new System.Windows.Forms.TextBox();
            label41 = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            textBox17 = new System.Windows.Forms.TextBox();
            textBox16 = new System.Windows.Forms.TextBox();
            label39 = new System.Windows.Forms.Label();
            textBox15 = new System.Windows.Forms.TextBox();
            textBox14 = new System.Windows.Forms.TextBox();
            textBox13 = new System.Windows.Forms.TextBox();
            label38 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            textBox12 = new System.Windows.Forms.TextBox();
            label36 = new System.Windows.Forms.Label();
            textBox11 = new System.Windows.Forms.TextBox();
            label35 = new System.Windows.Forms.Label();
            textBox10 = new System.Windows.Forms.TextBox();
            label34 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            textBox9 = new System.Windows.Forms.TextBox();
            textBox8 = new System.Windows.Forms.TextBox();
            textBox7 = new System.Windows.Forms.TextBox();
            button5 = new System.Windows.Forms.Button();
            button6 = new System.Windows.Forms.Button();
            label23 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            textBox6 = new System.Windows.Forms.TextBox();
            textBox5 = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            textBox3 = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            textBox4 = new System.Windows.Forms.TextBox();
            labelFB1 = new System.Windows.Forms.Label();
            textBox2 = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            textBox1 = new System.Windows.Forms.TextBox();
            buttoncalib = new System.Windows.Forms.Button();
            button34 = new System.Windows.Forms.Button();
            buttonstart = new System.Windows.Forms.Button();
            buttonstop = new System.Windows.Forms.Button();
            button18 = new System.Windows.Forms.Button();
            button19 = new System.Windows.Forms.Button();
            buttonadd = new System.Windows.Forms.Button();
            buttontable = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripSplitButton1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            panel2 = new System.Windows.Forms.Panel();
            panel5_2 = new System.Windows.Forms.Panel();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage10 = new System.Windows.Forms.TabPage();
            tableLayoutPanel51 = new System.Windows.Forms.TableLayoutPanel();
            groupBox28 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel52 = new System.Windows.Forms.TableLayoutPanel();
            textBoxVoltage = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            textBoxTreg = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            textBoxPDlevel = new System.Windows.Forms.TextBox();
            rbPD = new System.Windows.Forms.RadioButton();
            rbTg = new System.Windows.Forms.RadioButton();
            checkBox2 = new System.Windows.Forms.CheckBox();
            label15 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            comboBoxDir = new System.Windows.Forms.ComboBox();
            comboBoxGainOneRead = new System.Windows.Forms.ComboBox();
            label47 = new System.Windows.Forms.Label();
            textBoxFrequency = new System.Windows.Forms.TextBox();
            rBVLF = new System.Windows.Forms.RadioButton();
            rbTest = new System.Windows.Forms.RadioButton();
            groupBox30 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel55 = new System.Windows.Forms.TableLayoutPanel();
            groupBox32 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel56 = new System.Windows.Forms.TableLayoutPanel();
            trackBar1 = new System.Windows.Forms.TrackBar();
            textBoxInfo = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            labelChv = new System.Windows.Forms.Label();
            tChart2 = new Steema.TeeChart.TChart();
            tableLayoutPanel53 = new System.Windows.Forms.TableLayoutPanel();
            groupBox29 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel54 = new System.Windows.Forms.TableLayoutPanel();
            button9_ = new System.Windows.Forms.Button();
            button8 = new System.Windows.Forms.Button();
            button7_ = new System.Windows.Forms.Button();
            groupBox31 = new System.Windows.Forms.GroupBox();
            labelStatus = new System.Windows.Forms.Label();
            checkBox5 = new System.Windows.Forms.CheckBox();
            groupBox15 = new System.Windows.Forms.GroupBox();
            label54 = new System.Windows.Forms.Label();
            textBoxF2 = new System.Windows.Forms.TextBox();
            textBoxF1 = new System.Windows.Forms.TextBox();
            cbTYPE_FILTER = new System.Windows.Forms.ComboBox();
            groupBox14 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            textBoxPath2 = new System.Windows.Forms.TextBox();
            button17 = new System.Windows.Forms.Button();
            tabPage1 = new System.Windows.Forms.TabPage();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            groupBox11 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            comboBoxSaveEmpty = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            button14 = new System.Windows.Forms.Button();
            button15 = new System.Windows.Forms.Button();
            tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            label14 = new System.Windows.Forms.Label();
            textBoxPause = new System.Windows.Forms.TextBox();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            label44 = new System.Windows.Forms.Label();
            comboBoxGainPr = new System.Windows.Forms.ComboBox();
            groupBox10 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            textBoxPath = new System.Windows.Forms.TextBox();
            button13 = new System.Windows.Forms.Button();
            tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            groupBox5 = new System.Windows.Forms.GroupBox();
            listViewProg = new System.Windows.Forms.ListView();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            columnHeader6 = new System.Windows.Forms.ColumnHeader();
            columnHeader7 = new System.Windows.Forms.ColumnHeader();
            groupBox6 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            button16 = new System.Windows.Forms.Button();
            listBox1 = new System.Windows.Forms.ListBox();
            tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            button12 = new System.Windows.Forms.Button();
            button11 = new System.Windows.Forms.Button();
            button10 = new System.Windows.Forms.Button();
            groupBox13 = new System.Windows.Forms.GroupBox();
            label16 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            chv1 = new System.Windows.Forms.Label();
            U0 = new System.Windows.Forms.GroupBox();
            textBoxUo = new System.Windows.Forms.TextBox();
            button7 = new System.Windows.Forms.Button();
            button9 = new System.Windows.Forms.Button();
            tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            labelPercent = new System.Windows.Forms.Label();
            progressBarPercent = new System.Windows.Forms.ProgressBar();
            panel3 = new System.Windows.Forms.Panel();
            tableLayoutPanel32 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel33 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel34 = new System.Windows.Forms.TableLayoutPanel();
            groupBox18 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel35 = new System.Windows.Forms.TableLayoutPanel();
            button22 = new System.Windows.Forms.Button();
            button23 = new System.Windows.Forms.Button();
            groupBox22 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel36 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel41 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel42 = new System.Windows.Forms.TableLayoutPanel();
            label27 = new System.Windows.Forms.Label();
            comboBoxGainRefl = new System.Windows.Forms.ComboBox();
            comboBoxPoverka = new System.Windows.Forms.ComboBox();
            tableLayoutPanel37 = new System.Windows.Forms.TableLayoutPanel();
            groupBox19 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel38 = new System.Windows.Forms.TableLayoutPanel();
            comboBoxLenReg = new System.Windows.Forms.ComboBox();
            label19 = new System.Windows.Forms.Label();
            trackBar2 = new System.Windows.Forms.TrackBar();
            label3 = new System.Windows.Forms.Label();
            groupBox20 = new System.Windows.Forms.GroupBox();
            tChart4 = new Steema.TeeChart.TChart();
            timershow = new System.Windows.Forms.Timer(components);
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            saveFileDialogDataCalib = new System.Windows.Forms.SaveFileDialog();
            openFileDialogDataCalib = new System.Windows.Forms.OpenFileDialog();
            saveFileDialogMeasureProgram = new System.Windows.Forms.SaveFileDialog();
            openFileDialogMeasureProgram = new System.Windows.Forms.OpenFileDialog();
            label50 = new System.Windows.Forms.Label();
            label51 = new System.Windows.Forms.Label();
            label52 = new System.Windows.Forms.Label();
            label53 = new System.Windows.Forms.Label();
            toolStrip1.SuspendLayout();
            panel1.SuspendLayout();
            tabControl3.SuspendLayout();
            tabPage2.SuspendLayout();
            tableLayoutPanel15.SuspendLayout();
            tableLayoutPanel16.SuspendLayout();
            tableLayoutPanel17.SuspendLayout();
            groupBox4.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            groupBox9.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            tableLayoutPanel21.SuspendLayout();
            tableLayoutPanel49.SuspendLayout();
            groupBox7.SuspendLayout();
            tableLayoutPanel50.SuspendLayout();
            groupBox8.SuspendLayout();
            tableLayoutPanel57.SuspendLayout();
            tabPage7.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            groupBox3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tabControl4.SuspendLayout();
            tabPage4.SuspendLayout();
            tabPage6.SuspendLayout();
            groupBox12.SuspendLayout();
            statusStrip1.SuspendLayout();
            panel2.SuspendLayout();
            panel5_2.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage10.SuspendLayout();
            tableLayoutPanel51.SuspendLayout();
            groupBox28.SuspendLayout();
            tableLayoutPanel52.SuspendLayout();
            groupBox30.SuspendLayout();
            tableLayoutPanel55.SuspendLayout();
            groupBox32.SuspendLayout();
            tableLayoutPanel56.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(trackBar1)).BeginInit();
            panel5.SuspendLayout();
            tableLayoutPanel53.SuspendLayout();
            groupBox29.SuspendLayout();
            tableLayoutPanel54.SuspendLayout();
            groupBox31.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox14.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            tabPage1.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            groupBox11.SuspendLayout();
            tableLayoutPanel19.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel20.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            groupBox10.SuspendLayout();
            tableLayoutPanel18.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            tableLayoutPanel12.SuspendLayout();
            tableLayoutPanel13.SuspendLayout();
            groupBox13.SuspendLayout();
            groupBox2.SuspendLayout();
            U0.SuspendLayout();
            tableLayoutPanel14.SuspendLayout();
            panel3.SuspendLayout();
            tableLayoutPanel32.SuspendLayout();
            tableLayoutPanel33.SuspendLayout();
            tableLayoutPanel34.SuspendLayout();
            groupBox18.SuspendLayout();
            tableLayoutPanel35.SuspendLayout();
            tableLayoutPanel36.SuspendLayout();
            tableLayoutPanel41.SuspendLayout();
            tableLayoutPanel42.SuspendLayout();
            tableLayoutPanel37.SuspendLayout();
            groupBox19.SuspendLayout();
            tableLayoutPanel38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(trackBar2)).BeginInit();
            groupBox20.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.ImageScalingSize = new System.Drawing.Size(128, 128);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButton1, toolStripButton2, toolStripButton3 });
            toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton1, "toolStripButton1");
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Click += new System.EventHandler(toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton2, "toolStripButton2");
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Click += new System.EventHandler(toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton3, "toolStripButton3");
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Click += new System.EventHandler(toolStripButton3_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(tabControl3);
            panel1.Controls.Add(label1);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // tabControl3
            // 
            tabControl3.Controls.Add(tabPage2);
            tabControl3.Controls.Add(tabPage7);
            resources.ApplyResources(tabControl3, "tabControl3");
            tabControl3.Name = "tabControl3";
            tabControl3.SelectedIndex = 0;
            // The tab pages set an ImageKey; Mono needs an image list on the tab control for that.
            tabControl3.ImageList = new System.Windows.Forms.ImageList(components);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(tableLayoutPanel15);
            tabPage2.ImageKey = Properties.Resources.IncorrectParameter;
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Name = "tabPage2";
            tabPage2.ToolTipText = Properties.Resources.IncorrectParameter;
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(tableLayoutPanel15, "tableLayoutPanel15");
            tableLayoutPanel15.Controls.Add(tableLayoutPanel16, 0, 0);
            tableLayoutPanel15.Controls.Add(tableLayoutPanel49, 1, 0);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(tableLayoutPanel16, "tableLayoutPanel16");
            tableLayoutPanel16.Controls.Add(tChart1, 0, 1);
            tableLayoutPanel16.Controls.Add(tableLayoutPanel17, 0, 0);
            tableLayoutPanel16.Controls.Add(tableLayoutPanel21, 0, 2);
            tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // tChart1
            // 
            tChart1.Aspect.ElevationFloat = 345D;
            tChart1.Aspect.RotationFloat = 345D;
            tChart1.Aspect.View3D = false;
            tChart1.Axes.Bottom.Automatic = true;
            tChart1.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart1.Axes.Bottom.Grid.ZPosition = 0D;
            tChart1.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            tChart1.Axes.Bottom.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Bottom.Labels.Shadow.Visible = false;
            tChart1.Axes.Bottom.Title.Font.Shadow.Visible = false;
            tChart1.Axes.Bottom.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Bottom.Title.Shadow.Visible = false;
            tChart1.Axes.Depth.AutomaticMaximum = false;
            tChart1.Axes.Depth.AutomaticMinimum = false;
            tChart1.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart1.Axes.Depth.Grid.Width = 2;
            tChart1.Axes.Depth.Grid.ZPosition = 0D;
            tChart1.Axes.Depth.Labels.Font.Shadow.Visible = false;
            tChart1.Axes.Depth.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Depth.Labels.Shadow.Visible = false;
            tChart1.Axes.Depth.Maximum = 10D;
            tChart1.Axes.Depth.Minimum = -10D;
            tChart1.Axes.Depth.Title.Font.Shadow.Visible = false;
            tChart1.Axes.Depth.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Depth.Title.Shadow.Visible = false;
            tChart1.Axes.DepthTop.AutomaticMaximum = false;
            tChart1.Axes.DepthTop.AutomaticMinimum = false;
            tChart1.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart1.Axes.DepthTop.Grid.ZPosition = 0D;
            tChart1.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            tChart1.Axes.DepthTop.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.DepthTop.Labels.Shadow.Visible = false;
            tChart1.Axes.DepthTop.Maximum = 10D;
            tChart1.Axes.DepthTop.Minimum = -10D;
            tChart1.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            tChart1.Axes.DepthTop.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.DepthTop.Title.Shadow.Visible = false;
            tChart1.Axes.Left.Automatic = true;
            tChart1.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart1.Axes.Left.Grid.ZPosition = 0D;
            tChart1.Axes.Left.Labels.Brush.Color = System.Drawing.Color.Black;
            tChart1.Axes.Left.Labels.CustomSize = 30;
            tChart1.Axes.Left.Labels.Font.Shadow.Visible = false;
            tChart1.Axes.Left.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Left.Labels.MultiLine = true;
            tChart1.Axes.Left.Labels.Shadow.Visible = false;
            tChart1.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            tChart1.Axes.Left.Title.Angle = 0;
            tChart1.Axes.Left.Title.Caption = "Неверный параметр";
            tChart1.Axes.Left.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(169, 169, 169);
            tChart1.Axes.Left.Title.Font.Shadow.Visible = false;
            tChart1.Axes.Left.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Left.Title.Lines = new string[] { Properties.Resources.IncorrectParameter };
            tChart1.Axes.Left.Title.Shadow.Visible = false;
            tChart1.Axes.Left.Title.Visible = false;
            tChart1.Axes.Right.Automatic = true;
            tChart1.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart1.Axes.Right.Grid.ZPosition = 0D;
            tChart1.Axes.Right.Labels.Font.Shadow.Visible = false;
            tChart1.Axes.Right.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Right.Labels.Shadow.Visible = false;
            tChart1.Axes.Right.Labels.Visible = false;
            tChart1.Axes.Right.Title.Font.Shadow.Visible = false;
            tChart1.Axes.Right.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Right.Title.Shadow.Visible = false;
            tChart1.Axes.Right.Visible = false;
            tChart1.Axes.Top.Automatic = true;
            tChart1.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart1.Axes.Top.Grid.ZPosition = 0D;
            tChart1.Axes.Top.Labels.Font.Shadow.Visible = false;
            tChart1.Axes.Top.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Top.Labels.Shadow.Visible = false;
            tChart1.Axes.Top.Ticks.Length = 0;
            tChart1.Axes.Top.Title.Font.Shadow.Visible = false;
            tChart1.Axes.Top.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Axes.Top.Title.Shadow.Visible = false;
            tChart1.Axes.Top.Visible = false;
            tChart1.BackColor = System.Drawing.Color.White;
            tChart1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(tChart1, "tChart1");
            tChart1.Footer.Font.Shadow.Visible = false;
            tChart1.Footer.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Footer.Shadow.Visible = false;
            tChart1.Header.Alignment = System.Drawing.StringAlignment.Far;
            tChart1.Header.Font.Shadow.Visible = false;
            tChart1.Header.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Header.Lines = new string[] { "TeeChart" };
            tChart1.Header.Shadow.Visible = false;
            tChart1.Legend.Font.Shadow.Visible = false;
            tChart1.Legend.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Legend.Title.Font.Bold = true;
            tChart1.Legend.Title.Font.Shadow.Visible = false;
            tChart1.Legend.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.Legend.Title.Pen.Visible = false;
            tChart1.Legend.Title.Shadow.Visible = false;
            tChart1.Legend.Visible = false;
            tChart1.Name = "tChart1";
            tChart1.Panel.Brush.Color = System.Drawing.Color.White;
            tChart1.Panel.MarginBottom = 0D;
            tChart1.Panel.MarginLeft = 1D;
            tChart1.Panel.MarginRight = 1D;
            tChart1.Panel.MarginTop = 0D;
            tChart1.Panel.Shadow.Visible = false;
            tChart1.SubFooter.Font.Shadow.Visible = false;
            tChart1.SubFooter.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.SubFooter.Shadow.Visible = false;
            tChart1.SubHeader.Font.Shadow.Visible = false;
            tChart1.SubHeader.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart1.SubHeader.Shadow.Visible = false;
            tChart1.Walls.Back.AutoHide = false;
            tChart1.Walls.Back.Shadow.Visible = false;
            tChart1.Walls.Bottom.AutoHide = false;
            tChart1.Walls.Bottom.Shadow.Visible = false;
            tChart1.Walls.Left.AutoHide = false;
            tChart1.Walls.Left.Shadow.Visible = false;
            tChart1.Walls.Right.AutoHide = false;
            tChart1.Walls.Right.Shadow.Visible = false;
            tChart1.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(tChart1_AfterDraw);
            tChart1.MouseDown += new System.Windows.Forms.MouseEventHandler(tChart1_MouseDown);
            tChart1.MouseUp += new System.Windows.Forms.MouseEventHandler(tChart1_MouseUp);
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(tableLayoutPanel17, "tableLayoutPanel17");
            tableLayoutPanel17.Controls.Add(groupBox4, 1, 0);
            tableLayoutPanel17.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel17.Controls.Add(groupBox9, 2, 0);
            tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(tableLayoutPanel7);
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(tableLayoutPanel7, "tableLayoutPanel7");
            tableLayoutPanel7.Controls.Add(radioButton5, 1, 2);
            tableLayoutPanel7.Controls.Add(textBoxKu, 0, 1);
            tableLayoutPanel7.Controls.Add(radioButton4, 1, 1);
            tableLayoutPanel7.Controls.Add(textBoxTime, 0, 2);
            tableLayoutPanel7.Controls.Add(radioButton3, 1, 0);
            tableLayoutPanel7.Controls.Add(textBoxLen, 0, 0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // radioButton5
            // 
            resources.ApplyResources(radioButton5, "radioButton5");
            radioButton5.ImageKey = Properties.Resources.IncorrectParameter;
            radioButton5.Name = "radioButton5";
            radioButton5.TabStop = true;
            radioButton5.Tag = "T";
            radioButton5.UseVisualStyleBackColor = true;
            radioButton5.CheckedChanged += new System.EventHandler(radioButton3_CheckedChanged);
            // 
            // textBoxKu
            // 
            resources.ApplyResources(textBoxKu, "textBoxKu");
            textBoxKu.Name = "textBoxKu";
            textBoxKu.Tag = "K";
            textBoxKu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxLen_KeyPress);
            textBoxKu.Leave += new System.EventHandler(textBoxLen_Leave);
            // 
            // radioButton4
            // 
            resources.ApplyResources(radioButton4, "radioButton4");
            radioButton4.ImageKey = Properties.Resources.IncorrectParameter;
            radioButton4.Name = "radioButton4";
            radioButton4.TabStop = true;
            radioButton4.Tag = "Ku";
            radioButton4.UseVisualStyleBackColor = true;
            radioButton4.CheckedChanged += new System.EventHandler(radioButton3_CheckedChanged);
            // 
            // textBoxTime
            // 
            resources.ApplyResources(textBoxTime, "textBoxTime");
            textBoxTime.Name = "textBoxTime";
            textBoxTime.Tag = "T";
            textBoxTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxLen_KeyPress);
            textBoxTime.Leave += new System.EventHandler(textBoxLen_Leave);
            // 
            // radioButton3
            // 
            resources.ApplyResources(radioButton3, "radioButton3");
            radioButton3.ImageKey = Properties.Resources.IncorrectParameter;
            radioButton3.Name = "radioButton3";
            radioButton3.TabStop = true;
            radioButton3.Tag = "L";
            radioButton3.UseVisualStyleBackColor = true;
            radioButton3.CheckedChanged += new System.EventHandler(radioButton3_CheckedChanged);
            // 
            // textBoxLen
            // 
            resources.ApplyResources(textBoxLen, "textBoxLen");
            textBoxLen.Name = "textBoxLen";
            textBoxLen.Tag = "L";
            textBoxLen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxLen_KeyPress);
            textBoxLen.Leave += new System.EventHandler(textBoxLen_Leave);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel5);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
            tableLayoutPanel5.Controls.Add(textBoxQ, 1, 1);
            tableLayoutPanel5.Controls.Add(textBoxF, 1, 0);
            tableLayoutPanel5.Controls.Add(label4, 0, 0);
            tableLayoutPanel5.Controls.Add(label5, 0, 1);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // textBoxQ
            // 
            resources.ApplyResources(textBoxQ, "textBoxQ");
            textBoxQ.Name = "textBoxQ";
            // 
            // textBoxF
            // 
            resources.ApplyResources(textBoxF, "textBoxF");
            textBoxF.Name = "textBoxF";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.ImageKey = Properties.Resources.IncorrectParameter;
            label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.ImageKey = Properties.Resources.IncorrectParameter;
            label5.Name = "label5";
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(tableLayoutPanel8);
            resources.ApplyResources(groupBox9, "groupBox9");
            groupBox9.Name = "groupBox9";
            groupBox9.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(tableLayoutPanel8, "tableLayoutPanel8");
            tableLayoutPanel8.Controls.Add(listViewJoints, 0, 0);
            tableLayoutPanel8.Controls.Add(tableLayoutPanel9, 1, 0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // listViewJoints
            // 
            listViewJoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2 });
            resources.ApplyResources(listViewJoints, "listViewJoints");
            listViewJoints.FullRowSelect = true;
            listViewJoints.GridLines = true;
            listViewJoints.HideSelection = false;
            listViewJoints.MultiSelect = false;
            listViewJoints.Name = "listViewJoints";
            listViewJoints.UseCompatibleStateImageBehavior = false;
            listViewJoints.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(columnHeader2, "columnHeader2");
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(tableLayoutPanel9, "tableLayoutPanel9");
            tableLayoutPanel9.Controls.Add(buttonEditJoint, 0, 1);
            tableLayoutPanel9.Controls.Add(buttonAddJoint, 1, 0);
            tableLayoutPanel9.Controls.Add(textBoxJoints, 0, 0);
            tableLayoutPanel9.Controls.Add(buttonDeleteJoint, 1, 1);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // buttonEditJoint
            // 
            resources.ApplyResources(buttonEditJoint, "buttonEditJoint");
            buttonEditJoint.Name = "buttonEditJoint";
            buttonEditJoint.UseVisualStyleBackColor = true;
            buttonEditJoint.Click += new System.EventHandler(buttonEditJoint_Click);
            // 
            // buttonAddJoint
            // 
            resources.ApplyResources(buttonAddJoint, "buttonAddJoint");
            buttonAddJoint.Name = "buttonAddJoint";
            buttonAddJoint.UseVisualStyleBackColor = true;
            buttonAddJoint.Click += new System.EventHandler(buttonAddJoint_Click);
            // 
            // textBoxJoints
            // 
            resources.ApplyResources(textBoxJoints, "textBoxJoints");
            textBoxJoints.Name = "textBoxJoints";
            textBoxJoints.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxJoints_KeyPress);
            // 
            // buttonDeleteJoint
            // 
            resources.ApplyResources(buttonDeleteJoint, "buttonDeleteJoint");
            buttonDeleteJoint.Name = "buttonDeleteJoint";
            buttonDeleteJoint.UseVisualStyleBackColor = true;
            buttonDeleteJoint.Click += new System.EventHandler(buttonDeleteJoint_Click);
            // 
            // tableLayoutPanel21
            // 
            resources.ApplyResources(tableLayoutPanel21, "tableLayoutPanel21");
            tableLayoutPanel21.Controls.Add(comboBoxGainCalib, 5, 0);
            tableLayoutPanel21.Controls.Add(textBox19, 8, 0);
            tableLayoutPanel21.Controls.Add(label8, 4, 0);
            tableLayoutPanel21.Controls.Add(textBoxSens, 2, 0);
            tableLayoutPanel21.Controls.Add(label10, 1, 0);
            tableLayoutPanel21.Controls.Add(label48, 3, 0);
            tableLayoutPanel21.Controls.Add(textBox22, 7, 0);
            tableLayoutPanel21.Controls.Add(label49, 6, 0);
            tableLayoutPanel21.Controls.Add(checkBox1, 0, 0);
            tableLayoutPanel21.Name = "tableLayoutPanel21";
            tableLayoutPanel21.Paint += new System.Windows.Forms.PaintEventHandler(tableLayoutPanel21_Paint);
            // 
            // comboBoxGainCalib
            // 
            resources.ApplyResources(comboBoxGainCalib, "comboBoxGainCalib");
            comboBoxGainCalib.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxGainCalib.FormattingEnabled = true;
            comboBoxGainCalib.Items.AddRange(new object[] {
            resources.GetString("comboBoxGainCalib.Items"),
            resources.GetString("comboBoxGainCalib.Items1"),
            resources.GetString("comboBoxGainCalib.Items2"),
            resources.GetString("comboBoxGainCalib.Items3"),
            resources.GetString("comboBoxGainCalib.Items4"),
            resources.GetString("comboBoxGainCalib.Items5"),
            resources.GetString("comboBoxGainCalib.Items6")});
            comboBoxGainCalib.Name = "comboBoxGainCalib";
            comboBoxGainCalib.SelectedIndexChanged += new System.EventHandler(comboBoxGain_SelectedIndexChanged);
            // 
            // textBox19
            // 
            resources.ApplyResources(textBox19, "textBox19");
            textBox19.Name = "textBox19";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.ImageKey = Properties.Resources.IncorrectParameter;
            label8.Name = "label8";
            // 
            // textBoxSens
            // 
            resources.ApplyResources(textBoxSens, "textBoxSens");
            textBoxSens.BackColor = System.Drawing.Color.White;
            textBoxSens.ForeColor = System.Drawing.Color.Black;
            textBoxSens.Name = "textBoxSens";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.ImageKey = Properties.Resources.IncorrectParameter;
            label10.Name = "label10";
            // 
            // label48
            // 
            resources.ApplyResources(label48, "label48");
            label48.Name = "label48";
            // 
            // textBox22
            // 
            resources.ApplyResources(textBox22, "textBox22");
            textBox22.Name = "textBox22";
            // 
            // label49
            // 
            resources.ApplyResources(label49, "label49");
            label49.Name = "label49";
            // 
            // checkBox1
            // 
            resources.ApplyResources(checkBox1, "checkBox1");
            checkBox1.Name = "checkBox1";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.Click += new System.EventHandler(checkBox1_Click);
            // 
            // tableLayoutPanel49
            // 
            resources.ApplyResources(tableLayoutPanel49, "tableLayoutPanel49");
            tableLayoutPanel49.Controls.Add(groupBox7, 0, 0);
            tableLayoutPanel49.Controls.Add(groupBox8, 0, 1);
            tableLayoutPanel49.Name = "tableLayoutPanel49";
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(tableLayoutPanel50);
            resources.ApplyResources(groupBox7, "groupBox7");
            groupBox7.Name = "groupBox7";
            groupBox7.TabStop = false;
            // 
            // tableLayoutPanel50
            // 
            resources.ApplyResources(tableLayoutPanel50, "tableLayoutPanel50");
            tableLayoutPanel50.Controls.Add(button1, 0, 2);
            tableLayoutPanel50.Controls.Add(button2, 0, 0);
            tableLayoutPanel50.Controls.Add(button3, 0, 1);
            tableLayoutPanel50.Name = "tableLayoutPanel50";
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            button1.ImageKey = Properties.Resources.IncorrectParameter;
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(button2, "button2");
            button2.ImageKey = Properties.Resources.IncorrectParameter;
            button2.Name = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            // 
            // button3
            // 
            resources.ApplyResources(button3, "button3");
            button3.ImageKey = Properties.Resources.IncorrectParameter;
            button3.Name = "button3";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new System.EventHandler(button3_Click);
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(tableLayoutPanel57);
            resources.ApplyResources(groupBox8, "groupBox8");
            groupBox8.Name = "groupBox8";
            groupBox8.TabStop = false;
            // 
            // tableLayoutPanel57
            // 
            resources.ApplyResources(tableLayoutPanel57, "tableLayoutPanel57");
            tableLayoutPanel57.Controls.Add(textBoxT1, 0, 1);
            tableLayoutPanel57.Controls.Add(textBoxT2, 0, 3);
            tableLayoutPanel57.Controls.Add(label9, 0, 4);
            tableLayoutPanel57.Controls.Add(textBoxParamType, 0, 5);
            tableLayoutPanel57.Controls.Add(label7, 0, 6);
            tableLayoutPanel57.Controls.Add(textBoxParamValue, 0, 7);
            tableLayoutPanel57.Controls.Add(button32, 0, 8);
            tableLayoutPanel57.Controls.Add(button33, 0, 9);
            tableLayoutPanel57.Name = "tableLayoutPanel57";
            // 
            // textBoxT1
            // 
            resources.ApplyResources(textBoxT1, "textBoxT1");
            textBoxT1.Name = "textBoxT1";
            // 
            // textBoxT2
            // 
            resources.ApplyResources(textBoxT2, "textBoxT2");
            textBoxT2.Name = "textBoxT2";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.ImageKey = Properties.Resources.IncorrectParameter;
            label9.Name = "label9";
            // 
            // textBoxParamType
            // 
            textBoxParamType.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(textBoxParamType, "textBoxParamType");
            textBoxParamType.Name = "textBoxParamType";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.ImageKey = Properties.Resources.IncorrectParameter;
            label7.Name = "label7";
            // 
            // textBoxParamValue
            // 
            resources.ApplyResources(textBoxParamValue, "textBoxParamValue");
            textBoxParamValue.Name = "textBoxParamValue";
            // 
            // button32
            // 
            resources.ApplyResources(button32, "button32");
            button32.Name = "button32";
            button32.UseVisualStyleBackColor = true;
            button32.Click += new System.EventHandler(button32_Click);
            // 
            // button33
            // 
            resources.ApplyResources(button33, "button33");
            button33.Name = "button33";
            button33.UseVisualStyleBackColor = true;
            button33.Click += new System.EventHandler(button33_Click);
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(tabPage7, "tabPage7");
            tabPage7.ImageKey = Properties.Resources.IncorrectParameter;
            tabPage7.Name = "tabPage7";
            tabPage7.ToolTipText = Properties.Resources.IncorrectParameter;
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(groupBox3, 1, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(listBox2);
            groupBox3.Controls.Add(label28);
            groupBox3.Controls.Add(textBoxAvg);
            groupBox3.Controls.Add(textBoxControlV);
            groupBox3.Controls.Add(label29);
            groupBox3.Controls.Add(textBoxOS);
            groupBox3.Controls.Add(label31);
            groupBox3.Controls.Add(textBoxUout);
            groupBox3.Controls.Add(label33);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // listBox2
            // 
            listBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(listBox2, "listBox2");
            listBox2.FormattingEnabled = true;
            listBox2.Name = "listBox2";
            listBox2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(listBox2_DrawItem);
            // 
            // label28
            // 
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            // 
            // textBoxAvg
            // 
            resources.ApplyResources(textBoxAvg, "textBoxAvg");
            textBoxAvg.Name = "textBoxAvg";
            // 
            // textBoxControlV
            // 
            resources.ApplyResources(textBoxControlV, "textBoxControlV");
            textBoxControlV.Name = "textBoxControlV";
            // 
            // label29
            // 
            resources.ApplyResources(label29, "label29");
            label29.Name = "label29";
            // 
            // textBoxOS
            // 
            resources.ApplyResources(textBoxOS, "textBoxOS");
            textBoxOS.Name = "textBoxOS";
            // 
            // label31
            // 
            resources.ApplyResources(label31, "label31");
            label31.Name = "label31";
            // 
            // textBoxUout
            // 
            resources.ApplyResources(textBoxUout, "textBoxUout");
            textBoxUout.Name = "textBoxUout";
            // 
            // label33
            // 
            resources.ApplyResources(label33, "label33");
            label33.Name = "label33";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(tabControl4, 0, 0);
            tableLayoutPanel2.Controls.Add(groupBox12, 0, 1);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tabControl4
            // 
            tabControl4.Controls.Add(tabPage4);
            tabControl4.Controls.Add(tabPage6);
            resources.ApplyResources(tabControl4, "tabControl4");
            tabControl4.Name = "tabControl4";
            tabControl4.SelectedIndex = 0;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(listView2);
            resources.ApplyResources(tabPage4, "tabPage4");
            tabPage4.Name = "tabPage4";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // listView2
            // 
            listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { N, Vc, Out });
            resources.ApplyResources(listView2, "listView2");
            listView2.FullRowSelect = true;
            listView2.HideSelection = false;
            listView2.Name = "listView2";
            listView2.UseCompatibleStateImageBehavior = false;
            listView2.View = System.Windows.Forms.View.Details;
            // 
            // N
            // 
            resources.ApplyResources(N, "N");
            // 
            // Vc
            // 
            resources.ApplyResources(Vc, "Vc");
            // 
            // Out
            // 
            resources.ApplyResources(Out, "Out");
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(tChart3);
            resources.ApplyResources(tabPage6, "tabPage6");
            tabPage6.Name = "tabPage6";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // tChart3
            // 
            tChart3.Aspect.ElevationFloat = 345D;
            tChart3.Aspect.RotationFloat = 345D;
            tChart3.Axes.Bottom.Automatic = true;
            tChart3.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.Bottom.Grid.ZPosition = 0D;
            tChart3.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.Bottom.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Bottom.Labels.Shadow.Visible = false;
            tChart3.Axes.Bottom.Title.Font.Shadow.Visible = false;
            tChart3.Axes.Bottom.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Bottom.Title.Shadow.Visible = false;
            tChart3.Axes.Depth.AutomaticMaximum = false;
            tChart3.Axes.Depth.AutomaticMinimum = false;
            tChart3.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.Depth.Grid.Width = 2;
            tChart3.Axes.Depth.Grid.ZPosition = 0D;
            tChart3.Axes.Depth.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.Depth.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Depth.Labels.Shadow.Visible = false;
            tChart3.Axes.Depth.Maximum = 10D;
            tChart3.Axes.Depth.Minimum = -10D;
            tChart3.Axes.Depth.Title.Font.Shadow.Visible = false;
            tChart3.Axes.Depth.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Depth.Title.Shadow.Visible = false;
            tChart3.Axes.DepthTop.AutomaticMaximum = false;
            tChart3.Axes.DepthTop.AutomaticMinimum = false;
            tChart3.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.DepthTop.Grid.ZPosition = 0D;
            tChart3.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.DepthTop.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.DepthTop.Labels.Shadow.Visible = false;
            tChart3.Axes.DepthTop.Maximum = 10D;
            tChart3.Axes.DepthTop.Minimum = -10D;
            tChart3.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            tChart3.Axes.DepthTop.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.DepthTop.Title.Shadow.Visible = false;
            tChart3.Axes.Left.Automatic = true;
            tChart3.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.Left.Grid.ZPosition = 0D;
            tChart3.Axes.Left.Labels.Brush.Color = System.Drawing.Color.Black;
            tChart3.Axes.Left.Labels.CustomSize = 40;
            tChart3.Axes.Left.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.Left.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Left.Labels.MultiLine = true;
            tChart3.Axes.Left.Labels.Shadow.Visible = false;
            tChart3.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            tChart3.Axes.Left.Title.Angle = 0;
            tChart3.Axes.Left.Title.Caption = "Неверный параметр";
            tChart3.Axes.Left.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(169, 169, 169);
            tChart3.Axes.Left.Title.Font.Shadow.Visible = false;
            tChart3.Axes.Left.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Left.Title.Lines = new string[] { Properties.Resources.IncorrectParameter };
            tChart3.Axes.Left.Title.Shadow.Visible = false;
            tChart3.Axes.Left.Title.Visible = false;
            tChart3.Axes.Right.Automatic = true;
            tChart3.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.Right.Grid.ZPosition = 0D;
            tChart3.Axes.Right.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.Right.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Right.Labels.Shadow.Visible = false;
            tChart3.Axes.Right.Title.Font.Shadow.Visible = false;
            tChart3.Axes.Right.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Right.Title.Shadow.Visible = false;
            tChart3.Axes.Right.Visible = false;
            tChart3.Axes.Top.Automatic = true;
            tChart3.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.Top.Grid.ZPosition = 0D;
            tChart3.Axes.Top.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.Top.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Top.Labels.Shadow.Visible = false;
            tChart3.Axes.Top.Title.Font.Shadow.Visible = false;
            tChart3.Axes.Top.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Top.Title.Shadow.Visible = false;
            tChart3.BackColor = System.Drawing.Color.White;
            tChart3.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(tChart3, "tChart3");
            tChart3.Footer.Font.Shadow.Visible = false;
            tChart3.Footer.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Footer.Shadow.Visible = false;
            tChart3.Header.Alignment = System.Drawing.StringAlignment.Far;
            tChart3.Header.Font.Shadow.Visible = false;
            tChart3.Header.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Header.Lines = new string[] { "TeeChart" };
            tChart3.Header.Shadow.Visible = false;
            tChart3.Legend.Font.Shadow.Visible = false;
            tChart3.Legend.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Legend.Title.Font.Bold = true;
            tChart3.Legend.Title.Font.Shadow.Visible = false;
            tChart3.Legend.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Legend.Title.Pen.Visible = false;
            tChart3.Legend.Title.Shadow.Visible = false;
            tChart3.Legend.Visible = false;
            tChart3.Name = "tChart3";
            tChart3.Panel.Brush.Color = System.Drawing.Color.White;
            tChart3.Panel.Shadow.Visible = false;
            tChart3.SubFooter.Font.Shadow.Visible = false;
            tChart3.SubFooter.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.SubFooter.Shadow.Visible = false;
            tChart3.SubHeader.Font.Shadow.Visible = false;
            tChart3.SubHeader.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.SubHeader.Shadow.Visible = false;
            tChart3.Walls.Back.AutoHide = false;
            tChart3.Walls.Back.Shadow.Visible = false;
            tChart3.Walls.Bottom.AutoHide = false;
            tChart3.Walls.Bottom.Shadow.Visible = false;
            tChart3.Walls.Left.AutoHide = false;
            tChart3.Walls.Left.Shadow.Visible = false;
            tChart3.Walls.Right.AutoHide = false;
            tChart3.Walls.Right.Shadow.Visible = false;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(label46);
            groupBox12.Controls.Add(textBox21);
            groupBox12.Controls.Add(label45);
            groupBox12.Controls.Add(textBox20);
            groupBox12.Controls.Add(checkBox4);
            groupBox12.Controls.Add(checkBox3);
            groupBox12.Controls.Add(button4);
            groupBox12.Controls.Add(label43);
            groupBox12.Controls.Add(textBoxI);
            groupBox12.Controls.Add(label42);
            groupBox12.Controls.Add(textBox18);
            groupBox12.Controls.Add(label41);
            groupBox12.Controls.Add(label40);
            groupBox12.Controls.Add(textBox17);
            groupBox12.Controls.Add(textBox16);
            groupBox12.Controls.Add(label39);
            groupBox12.Controls.Add(textBox15);
            groupBox12.Controls.Add(textBox14);
            groupBox12.Controls.Add(textBox13);
            groupBox12.Controls.Add(label38);
            groupBox12.Controls.Add(label37);
            groupBox12.Controls.Add(textBox12);
            groupBox12.Controls.Add(label36);
            groupBox12.Controls.Add(textBox11);
            groupBox12.Controls.Add(label35);
            groupBox12.Controls.Add(textBox10);
            groupBox12.Controls.Add(label34);
            groupBox12.Controls.Add(label32);
            groupBox12.Controls.Add(label30);
            groupBox12.Controls.Add(label26);
            groupBox12.Controls.Add(label25);
            groupBox12.Controls.Add(label24);
            groupBox12.Controls.Add(textBox9);
            groupBox12.Controls.Add(textBox8);
            groupBox12.Controls.Add(textBox7);
            groupBox12.Controls.Add(button5);
            groupBox12.Controls.Add(button6);
            groupBox12.Controls.Add(label23);
            groupBox12.Controls.Add(label22);
            groupBox12.Controls.Add(textBox6);
            groupBox12.Controls.Add(textBox5);
            groupBox12.Controls.Add(label20);
            groupBox12.Controls.Add(textBox3);
            groupBox12.Controls.Add(label21);
            groupBox12.Controls.Add(textBox4);
            groupBox12.Controls.Add(labelFB1);
            groupBox12.Controls.Add(textBox2);
            groupBox12.Controls.Add(label17);
            groupBox12.Controls.Add(textBox1);
            groupBox12.Controls.Add(buttoncalib);
            groupBox12.Controls.Add(button34);
            groupBox12.Controls.Add(buttonstart);
            groupBox12.Controls.Add(buttonstop);
            groupBox12.Controls.Add(button18);
            groupBox12.Controls.Add(button19);
            groupBox12.Controls.Add(buttonadd);
            groupBox12.Controls.Add(buttontable);
            resources.ApplyResources(groupBox12, "groupBox12");
            groupBox12.Name = "groupBox12";
            groupBox12.TabStop = false;
            // 
            // label46
            // 
            resources.ApplyResources(label46, "label46");
            label46.Name = "label46";
            // 
            // textBox21
            // 
            resources.ApplyResources(textBox21, "textBox21");
            textBox21.Name = "textBox21";
            // 
            // label45
            // 
            resources.ApplyResources(label45, "label45");
            label45.Name = "label45";
            // 
            // textBox20
            // 
            resources.ApplyResources(textBox20, "textBox20");
            textBox20.Name = "textBox20";
            // 
            // checkBox4
            // 
            resources.ApplyResources(checkBox4, "checkBox4");
            checkBox4.Name = "checkBox4";
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(checkBox3, "checkBox3");
            checkBox3.Name = "checkBox3";
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            resources.ApplyResources(button4, "button4");
            button4.Name = "button4";
            button4.UseVisualStyleBackColor = true;
            button4.Click += new System.EventHandler(button4_Click_2);
            // 
            // label43
            // 
            resources.ApplyResources(label43, "label43");
            label43.Name = "label43";
            // 
            // textBoxI
            // 
            resources.ApplyResources(textBoxI, "textBoxI");
            textBoxI.Name = "textBoxI";
            // 
            // label42
            // 
            resources.ApplyResources(label42, "label42");
            label42.Name = "label42";
            // 
            // textBox18
            // 
            resources.ApplyResources(textBox18, "textBox18");
            textBox18.Name = "textBox18";
            // 
            // label41
            // 
            resources.ApplyResources(label41, "label41");
            label41.Name = "label41";
            // 
            // label40
            // 
            resources.ApplyResources(label40, "label40");
            label40.Name = "label40";
            // 
            // textBox17
            // 
            resources.ApplyResources(textBox17, "textBox17");
            textBox17.Name = "textBox17";
            // 
            // textBox16
            // 
            resources.ApplyResources(textBox16, "textBox16");
            textBox16.Name = "textBox16";
            // 
            // label39
            // 
            resources.ApplyResources(label39, "label39");
            label39.Name = "label39";
            // 
            // textBox15
            // 
            resources.ApplyResources(textBox15, "textBox15");
            textBox15.Name = "textBox15";
            // 
            // textBox14
            // 
            resources.ApplyResources(textBox14, "textBox14");
            textBox14.Name = "textBox14";
            // 
            // textBox13
            // 
            resources.ApplyResources(textBox13, "textBox13");
            textBox13.Name = "textBox13";
            // 
            // label38
            // 
            resources.ApplyResources(label38, "label38");
            label38.Name = "label38";
            // 
            // label37
            // 
            resources.ApplyResources(label37, "label37");
            label37.Name = "label37";
            // 
            // textBox12
            // 
            resources.ApplyResources(textBox12, "textBox12");
            textBox12.Name = "textBox12";
            // 
            // label36
            // 
            resources.ApplyResources(label36, "label36");
            label36.Name = "label36";
            // 
            // textBox11
            // 
            resources.ApplyResources(textBox11, "textBox11");
            textBox11.Name = "textBox11";
            // 
            // label35
            // 
            resources.ApplyResources(label35, "label35");
            label35.Name = "label35";
            // 
            // textBox10
            // 
            resources.ApplyResources(textBox10, "textBox10");
            textBox10.Name = "textBox10";
            // 
            // label34
            // 
            resources.ApplyResources(label34, "label34");
            label34.Name = "label34";
            // 
            // label32
            // 
            resources.ApplyResources(label32, "label32");
            label32.Name = "label32";
            // 
            // label30
            // 
            resources.ApplyResources(label30, "label30");
            label30.Name = "label30";
            // 
            // label26
            // 
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // textBox9
            // 
            resources.ApplyResources(textBox9, "textBox9");
            textBox9.Name = "textBox9";
            // 
            // textBox8
            // 
            resources.ApplyResources(textBox8, "textBox8");
            textBox8.Name = "textBox8";
            // 
            // textBox7
            // 
            resources.ApplyResources(textBox7, "textBox7");
            textBox7.Name = "textBox7";
            // 
            // button5
            // 
            resources.ApplyResources(button5, "button5");
            button5.Name = "button5";
            button5.UseVisualStyleBackColor = true;
            button5.Click += new System.EventHandler(button5_Click);
            // 
            // button6
            // 
            resources.ApplyResources(button6, "button6");
            button6.Name = "button6";
            button6.UseVisualStyleBackColor = true;
            button6.Click += new System.EventHandler(button6_Click);
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // textBox6
            // 
            resources.ApplyResources(textBox6, "textBox6");
            textBox6.Name = "textBox6";
            textBox6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox6_KeyPress);
            // 
            // textBox5
            // 
            resources.ApplyResources(textBox5, "textBox5");
            textBox5.Name = "textBox5";
            textBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox5_KeyPress);
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // textBox3
            // 
            resources.ApplyResources(textBox3, "textBox3");
            textBox3.Name = "textBox3";
            textBox3.Tag = "1";
            textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox1_KeyPress);
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // textBox4
            // 
            resources.ApplyResources(textBox4, "textBox4");
            textBox4.Name = "textBox4";
            textBox4.Tag = "1";
            // 
            // labelFB1
            // 
            resources.ApplyResources(labelFB1, "labelFB1");
            labelFB1.Name = "labelFB1";
            // 
            // textBox2
            // 
            resources.ApplyResources(textBox2, "textBox2");
            textBox2.Name = "textBox2";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // textBox1
            // 
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.Name = "textBox1";
            textBox1.Tag = "0";
            textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox1_KeyPress);
            // 
            // buttoncalib
            // 
            resources.ApplyResources(buttoncalib, "buttoncalib");
            buttoncalib.Name = "buttoncalib";
            buttoncalib.UseVisualStyleBackColor = true;
            buttoncalib.Click += new System.EventHandler(buttoncalib_Click);
            // 
            // button34
            // 
            resources.ApplyResources(button34, "button34");
            button34.Name = "button34";
            button34.UseVisualStyleBackColor = true;
            button34.Click += new System.EventHandler(button34_Click);
            // 
            // buttonstart
            // 
            buttonstart.BackColor = System.Drawing.Color.LimeGreen;
            resources.ApplyResources(buttonstart, "buttonstart");
            buttonstart.Name = "buttonstart";
            buttonstart.UseVisualStyleBackColor = false;
            buttonstart.Click += new System.EventHandler(buttonstart_Click);
            // 
            // buttonstop
            // 
            buttonstop.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(buttonstop, "buttonstop");
            buttonstop.Name = "buttonstop";
            buttonstop.UseVisualStyleBackColor = false;
            buttonstop.Click += new System.EventHandler(buttonstop_Click);
            // 
            // button18
            // 
            resources.ApplyResources(button18, "button18");
            button18.Name = "button18";
            button18.UseVisualStyleBackColor = true;
            button18.Click += new System.EventHandler(button18_Click);
            // 
            // button19
            // 
            resources.ApplyResources(button19, "button19");
            button19.Name = "button19";
            button19.UseVisualStyleBackColor = true;
            button19.Click += new System.EventHandler(button19_Click);
            // 
            // buttonadd
            // 
            resources.ApplyResources(buttonadd, "buttonadd");
            buttonadd.Name = "buttonadd";
            buttonadd.UseVisualStyleBackColor = true;
            buttonadd.Click += new System.EventHandler(buttonadd_Click);
            // 
            // buttontable
            // 
            resources.ApplyResources(buttontable, "buttontable");
            buttontable.Name = "buttontable";
            buttontable.UseVisualStyleBackColor = true;
            buttontable.Click += new System.EventHandler(buttontable_Click);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.ImageKey = Properties.Resources.IncorrectParameter;
            label1.Name = "label1";
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripStatusLabel1,
            toolStripStatusLabel2,
            toolStripStatusLabel8,
            toolStripStatusLabel3,
            toolStripStatusLabel4,
            toolStripStatusLabel5,
            toolStripStatusLabel6,
            toolStripStatusLabel9,
            toolStripSplitButton1,
            toolStripStatusLabel7});
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // toolStripStatusLabel8
            // 
            toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            resources.ApplyResources(toolStripStatusLabel8, "toolStripStatusLabel8");
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            resources.ApplyResources(toolStripStatusLabel3, "toolStripStatusLabel3");
            // 
            // toolStripStatusLabel4
            // 
            toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            resources.ApplyResources(toolStripStatusLabel4, "toolStripStatusLabel4");
            // 
            // toolStripStatusLabel5
            // 
            toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            resources.ApplyResources(toolStripStatusLabel5, "toolStripStatusLabel5");
            // 
            // toolStripStatusLabel6
            // 
            toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            resources.ApplyResources(toolStripStatusLabel6, "toolStripStatusLabel6");
            // 
            // toolStripStatusLabel9
            // 
            toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            resources.ApplyResources(toolStripStatusLabel9, "toolStripStatusLabel9");
            // 
            // toolStripSplitButton1
            // 
            toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripSplitButton1, "toolStripSplitButton1");
            toolStripSplitButton1.Name = "toolStripSplitButton1";
            toolStripSplitButton1.Click += new System.EventHandler(toolStripSplitButton1_Click_1);
            // 
            // toolStripStatusLabel7
            // 
            toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            resources.ApplyResources(toolStripStatusLabel7, "toolStripStatusLabel7");
            // 
            // panel2
            // 
            panel2.Controls.Add(panel5_2);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // panel5_2
            // 
            panel5_2.Controls.Add(tabControl1);
            resources.ApplyResources(panel5_2, "panel5_2");
            panel5_2.Name = "panel5_2";
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage10);
            tabControl1.Controls.Add(tabPage1);
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            // 
            // tabPage10
            // 
            tabPage10.Controls.Add(tableLayoutPanel51);
            resources.ApplyResources(tabPage10, "tabPage10");
            tabPage10.Name = "tabPage10";
            tabPage10.ToolTipText = Properties.Resources.IncorrectParameter;
            tabPage10.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel51
            // 
            resources.ApplyResources(tableLayoutPanel51, "tableLayoutPanel51");
            tableLayoutPanel51.Controls.Add(groupBox28, 0, 0);
            tableLayoutPanel51.Controls.Add(groupBox30, 0, 3);
            tableLayoutPanel51.Controls.Add(tableLayoutPanel53, 0, 1);
            tableLayoutPanel51.Controls.Add(groupBox14, 0, 2);
            tableLayoutPanel51.Name = "tableLayoutPanel51";
            // 
            // groupBox28
            // 
            groupBox28.Controls.Add(tableLayoutPanel52);
            resources.ApplyResources(groupBox28, "groupBox28");
            groupBox28.Name = "groupBox28";
            groupBox28.TabStop = false;
            // 
            // tableLayoutPanel52
            // 
            resources.ApplyResources(tableLayoutPanel52, "tableLayoutPanel52");
            tableLayoutPanel52.Controls.Add(textBoxVoltage, 4, 1);
            tableLayoutPanel52.Controls.Add(label11, 4, 0);
            tableLayoutPanel52.Controls.Add(label12, 5, 0);
            tableLayoutPanel52.Controls.Add(textBoxTreg, 5, 1);
            tableLayoutPanel52.Controls.Add(label13, 6, 0);
            tableLayoutPanel52.Controls.Add(textBoxPDlevel, 6, 1);
            tableLayoutPanel52.Controls.Add(rbPD, 0, 0);
            tableLayoutPanel52.Controls.Add(rbTg, 0, 1);
            tableLayoutPanel52.Controls.Add(checkBox2, 2, 1);
            tableLayoutPanel52.Controls.Add(label15, 8, 0);
            tableLayoutPanel52.Controls.Add(label18, 7, 0);
            tableLayoutPanel52.Controls.Add(comboBoxDir, 8, 1);
            tableLayoutPanel52.Controls.Add(comboBoxGainOneRead, 7, 1);
            tableLayoutPanel52.Controls.Add(label47, 3, 0);
            tableLayoutPanel52.Controls.Add(textBoxFrequency, 3, 1);
            tableLayoutPanel52.Controls.Add(rBVLF, 2, 0);
            tableLayoutPanel52.Controls.Add(rbTest, 1, 0);
            tableLayoutPanel52.Name = "tableLayoutPanel52";
            // 
            // textBoxVoltage
            // 
            resources.ApplyResources(textBoxVoltage, "textBoxVoltage");
            textBoxVoltage.Name = "textBoxVoltage";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.ImageKey = Properties.Resources.IncorrectParameter;
            label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.ImageKey = Properties.Resources.IncorrectParameter;
            label12.Name = "label12";
            // 
            // textBoxTreg
            // 
            resources.ApplyResources(textBoxTreg, "textBoxTreg");
            textBoxTreg.Name = "textBoxTreg";
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.ImageKey = Properties.Resources.IncorrectParameter;
            label13.Name = "label13";
            // 
            // textBoxPDlevel
            // 
            resources.ApplyResources(textBoxPDlevel, "textBoxPDlevel");
            textBoxPDlevel.Name = "textBoxPDlevel";
            // 
            // rbPD
            // 
            resources.ApplyResources(rbPD, "rbPD");
            rbPD.Checked = true;
            rbPD.Name = "rbPD";
            rbPD.TabStop = true;
            rbPD.UseVisualStyleBackColor = true;
            rbPD.Click += new System.EventHandler(rbPD_Click);
            // 
            // rbTg
            // 
            resources.ApplyResources(rbTg, "rbTg");
            rbTg.Name = "rbTg";
            rbTg.UseVisualStyleBackColor = true;
            rbTg.Click += new System.EventHandler(rbPD_Click);
            // 
            // checkBox2
            // 
            resources.ApplyResources(checkBox2, "checkBox2");
            checkBox2.Name = "checkBox2";
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.CheckedChanged += new System.EventHandler(checkBox2_CheckedChanged);
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.ImageKey = Properties.Resources.IncorrectParameter;
            label15.Name = "label15";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // comboBoxDir
            // 
            resources.ApplyResources(comboBoxDir, "comboBoxDir");
            comboBoxDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxDir.FormattingEnabled = true;
            comboBoxDir.Items.AddRange(new object[] {
            resources.GetString("comboBoxDir.Items"),
            resources.GetString("comboBoxDir.Items1")});
            comboBoxDir.Name = "comboBoxDir";
            comboBoxDir.SelectedIndexChanged += new System.EventHandler(comboBoxDir_SelectedIndexChanged);
            // 
            // comboBoxGainOneRead
            // 
            resources.ApplyResources(comboBoxGainOneRead, "comboBoxGainOneRead");
            comboBoxGainOneRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxGainOneRead.FormattingEnabled = true;
            comboBoxGainOneRead.Items.AddRange(new object[] {
            resources.GetString("comboBoxGainOneRead.Items"),
            resources.GetString("comboBoxGainOneRead.Items1"),
            resources.GetString("comboBoxGainOneRead.Items2"),
            resources.GetString("comboBoxGainOneRead.Items3"),
            resources.GetString("comboBoxGainOneRead.Items4"),
            resources.GetString("comboBoxGainOneRead.Items5"),
            resources.GetString("comboBoxGainOneRead.Items6")});
            comboBoxGainOneRead.Name = "comboBoxGainOneRead";
            comboBoxGainOneRead.SelectedIndexChanged += new System.EventHandler(comboBoxGain_SelectedIndexChanged);
            // 
            // label47
            // 
            resources.ApplyResources(label47, "label47");
            label47.Name = "label47";
            // 
            // textBoxFrequency
            // 
            resources.ApplyResources(textBoxFrequency, "textBoxFrequency");
            textBoxFrequency.Name = "textBoxFrequency";
            // 
            // rBVLF
            // 
            resources.ApplyResources(rBVLF, "rBVLF");
            rBVLF.Name = "rBVLF";
            rBVLF.TabStop = true;
            rBVLF.UseVisualStyleBackColor = true;
            rBVLF.Click += new System.EventHandler(rbPD_Click);
            // 
            // rbTest
            // 
            resources.ApplyResources(rbTest, "rbTest");
            rbTest.Name = "rbTest";
            rbTest.TabStop = true;
            rbTest.UseVisualStyleBackColor = true;
            rbTest.Click += new System.EventHandler(rbPD_Click);
            // 
            // groupBox30
            // 
            groupBox30.Controls.Add(tableLayoutPanel55);
            resources.ApplyResources(groupBox30, "groupBox30");
            groupBox30.Name = "groupBox30";
            groupBox30.TabStop = false;
            // 
            // tableLayoutPanel55
            // 
            resources.ApplyResources(tableLayoutPanel55, "tableLayoutPanel55");
            tableLayoutPanel55.Controls.Add(groupBox32, 1, 0);
            tableLayoutPanel55.Controls.Add(panel5, 0, 0);
            tableLayoutPanel55.Name = "tableLayoutPanel55";
            // 
            // groupBox32
            // 
            groupBox32.Controls.Add(tableLayoutPanel56);
            resources.ApplyResources(groupBox32, "groupBox32");
            groupBox32.Name = "groupBox32";
            groupBox32.TabStop = false;
            // 
            // tableLayoutPanel56
            // 
            resources.ApplyResources(tableLayoutPanel56, "tableLayoutPanel56");
            tableLayoutPanel56.Controls.Add(trackBar1, 0, 2);
            tableLayoutPanel56.Controls.Add(textBoxInfo, 0, 0);
            tableLayoutPanel56.Controls.Add(label2, 0, 1);
            tableLayoutPanel56.Name = "tableLayoutPanel56";
            // 
            // trackBar1
            // 
            resources.ApplyResources(trackBar1, "trackBar1");
            trackBar1.Name = "trackBar1";
            trackBar1.Value = 10;
            trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(trackBar1_MouseUp);
            // 
            // textBoxInfo
            // 
            textBoxInfo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(textBoxInfo, "textBoxInfo");
            textBoxInfo.ForeColor = System.Drawing.Color.Black;
            textBoxInfo.Name = "textBoxInfo";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // panel5
            // 
            panel5.Controls.Add(labelChv);
            panel5.Controls.Add(tChart2);
            resources.ApplyResources(panel5, "panel5");
            panel5.Name = "panel5";
            // 
            // labelChv
            // 
            resources.ApplyResources(labelChv, "labelChv");
            labelChv.BackColor = System.Drawing.Color.Transparent;
            labelChv.ForeColor = System.Drawing.Color.Red;
            labelChv.Name = "labelChv";
            // 
            // tChart2
            // 
            tChart2.Aspect.ElevationFloat = 345D;
            tChart2.Aspect.RotationFloat = 345D;
            tChart2.Aspect.View3D = false;
            tChart2.Axes.Bottom.Automatic = true;
            tChart2.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart2.Axes.Bottom.Grid.ZPosition = 0D;
            tChart2.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            tChart2.Axes.Bottom.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Bottom.Labels.Shadow.Visible = false;
            tChart2.Axes.Bottom.Title.Font.Shadow.Visible = false;
            tChart2.Axes.Bottom.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Bottom.Title.Shadow.Visible = false;
            tChart2.Axes.Depth.AutomaticMaximum = false;
            tChart2.Axes.Depth.AutomaticMinimum = false;
            tChart2.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart2.Axes.Depth.Grid.Width = 2;
            tChart2.Axes.Depth.Grid.ZPosition = 0D;
            tChart2.Axes.Depth.Labels.Font.Shadow.Visible = false;
            tChart2.Axes.Depth.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Depth.Labels.Shadow.Visible = false;
            tChart2.Axes.Depth.Maximum = 10D;
            tChart2.Axes.Depth.Minimum = -10D;
            tChart2.Axes.Depth.Title.Font.Shadow.Visible = false;
            tChart2.Axes.Depth.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Depth.Title.Shadow.Visible = false;
            tChart2.Axes.DepthTop.AutomaticMaximum = false;
            tChart2.Axes.DepthTop.AutomaticMinimum = false;
            tChart2.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart2.Axes.DepthTop.Grid.ZPosition = 0D;
            tChart2.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            tChart2.Axes.DepthTop.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.DepthTop.Labels.Shadow.Visible = false;
            tChart2.Axes.DepthTop.Maximum = 10D;
            tChart2.Axes.DepthTop.Minimum = -10D;
            tChart2.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            tChart2.Axes.DepthTop.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.DepthTop.Title.Shadow.Visible = false;
            tChart2.Axes.Left.Automatic = true;
            tChart2.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart2.Axes.Left.Grid.ZPosition = 0D;
            tChart2.Axes.Left.Labels.Brush.Color = System.Drawing.Color.Black;
            tChart2.Axes.Left.Labels.CustomSize = 30;
            tChart2.Axes.Left.Labels.Font.Shadow.Visible = false;
            tChart2.Axes.Left.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Left.Labels.MultiLine = true;
            tChart2.Axes.Left.Labels.Shadow.Visible = false;
            tChart2.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            tChart2.Axes.Left.Title.Angle = 0;
            tChart2.Axes.Left.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(169, 169, 169);
            tChart2.Axes.Left.Title.Font.Shadow.Visible = false;
            tChart2.Axes.Left.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Left.Title.Lines = new string[] { "" };
            tChart2.Axes.Left.Title.Shadow.Visible = false;
            tChart2.Axes.Right.Automatic = true;
            tChart2.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart2.Axes.Right.Grid.ZPosition = 0D;
            tChart2.Axes.Right.Labels.Font.Shadow.Visible = false;
            tChart2.Axes.Right.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Right.Labels.Shadow.Visible = false;
            tChart2.Axes.Right.Title.Font.Shadow.Visible = false;
            tChart2.Axes.Right.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Right.Title.Shadow.Visible = false;
            tChart2.Axes.Right.Visible = false;
            tChart2.Axes.Top.Automatic = true;
            tChart2.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart2.Axes.Top.Grid.ZPosition = 0D;
            tChart2.Axes.Top.Labels.Font.Shadow.Visible = false;
            tChart2.Axes.Top.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Top.Labels.Shadow.Visible = false;
            tChart2.Axes.Top.Title.Font.Shadow.Visible = false;
            tChart2.Axes.Top.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Axes.Top.Title.Shadow.Visible = false;
            tChart2.Axes.Top.Visible = false;
            tChart2.BackColor = System.Drawing.Color.White;
            tChart2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(tChart2, "tChart2");
            tChart2.Footer.Font.Shadow.Visible = false;
            tChart2.Footer.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Footer.Shadow.Visible = false;
            tChart2.Header.Alignment = System.Drawing.StringAlignment.Far;
            tChart2.Header.Font.Shadow.Visible = false;
            tChart2.Header.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Header.Lines = new string[] { "TeeChart" };
            tChart2.Header.Shadow.Visible = false;
            tChart2.Legend.Font.Shadow.Visible = false;
            tChart2.Legend.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Legend.Title.Font.Bold = true;
            tChart2.Legend.Title.Font.Shadow.Visible = false;
            tChart2.Legend.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.Legend.Title.Pen.Visible = false;
            tChart2.Legend.Title.Shadow.Visible = false;
            tChart2.Legend.Visible = false;
            tChart2.Name = "tChart2";
            tChart2.Panel.Brush.Color = System.Drawing.Color.White;
            tChart2.Panel.MarginBottom = 0D;
            tChart2.Panel.MarginLeft = 1D;
            tChart2.Panel.MarginRight = 1D;
            tChart2.Panel.MarginTop = 0D;
            tChart2.Panel.Shadow.Visible = false;
            tChart2.SubFooter.Font.Shadow.Visible = false;
            tChart2.SubFooter.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.SubFooter.Shadow.Visible = false;
            tChart2.SubHeader.Font.Shadow.Visible = false;
            tChart2.SubHeader.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart2.SubHeader.Shadow.Visible = false;
            tChart2.Walls.Back.AutoHide = false;
            tChart2.Walls.Back.Shadow.Visible = false;
            tChart2.Walls.Bottom.AutoHide = false;
            tChart2.Walls.Bottom.Shadow.Visible = false;
            tChart2.Walls.Left.AutoHide = false;
            tChart2.Walls.Left.Shadow.Visible = false;
            tChart2.Walls.Right.AutoHide = false;
            tChart2.Walls.Right.Shadow.Visible = false;
            // 
            // tableLayoutPanel53
            // 
            resources.ApplyResources(tableLayoutPanel53, "tableLayoutPanel53");
            tableLayoutPanel53.Controls.Add(groupBox29, 0, 0);
            tableLayoutPanel53.Controls.Add(groupBox31, 3, 0);
            tableLayoutPanel53.Controls.Add(checkBox5, 1, 0);
            tableLayoutPanel53.Controls.Add(groupBox15, 2, 0);
            tableLayoutPanel53.Name = "tableLayoutPanel53";
            // 
            // groupBox29
            // 
            groupBox29.Controls.Add(tableLayoutPanel54);
            resources.ApplyResources(groupBox29, "groupBox29");
            groupBox29.Name = "groupBox29";
            groupBox29.TabStop = false;
            // 
            // tableLayoutPanel54
            // 
            resources.ApplyResources(tableLayoutPanel54, "tableLayoutPanel54");
            tableLayoutPanel54.Controls.Add(button9_, 0, 0);
            tableLayoutPanel54.Controls.Add(button8, 0, 0);
            tableLayoutPanel54.Controls.Add(button7_, 0, 0);
            tableLayoutPanel54.Name = "tableLayoutPanel54";
            // 
            // button9_
            // 
            resources.ApplyResources(button9_, "button9_");
            button9_.ImageKey = Properties.Resources.IncorrectParameter;
            button9_.Name = "button9_";
            button9_.UseVisualStyleBackColor = true;
            button9_.Click += new System.EventHandler(button9__Click);
            // 
            // button8
            // 
            button8.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(button8, "button8");
            button8.ForeColor = System.Drawing.Color.Black;
            button8.ImageKey = Properties.Resources.IncorrectParameter;
            button8.Name = "button8";
            button8.UseVisualStyleBackColor = false;
            button8.Click += new System.EventHandler(button8_Click);
            // 
            // button7_
            // 
            button7_.BackColor = System.Drawing.Color.LimeGreen;
            resources.ApplyResources(button7_, "button7_");
            button7_.ImageKey = Properties.Resources.IncorrectParameter;
            button7_.Name = "button7_";
            button7_.Tag = "PD";
            button7_.UseVisualStyleBackColor = false;
            button7_.Click += new System.EventHandler(button7__Click);
            // 
            // groupBox31
            // 
            groupBox31.Controls.Add(labelStatus);
            resources.ApplyResources(groupBox31, "groupBox31");
            groupBox31.Name = "groupBox31";
            groupBox31.TabStop = false;
            // 
            // labelStatus
            // 
            resources.ApplyResources(labelStatus, "labelStatus");
            labelStatus.ImageKey = Properties.Resources.IncorrectParameter;
            labelStatus.Name = "labelStatus";
            // 
            // checkBox5
            // 
            resources.ApplyResources(checkBox5, "checkBox5");
            checkBox5.Name = "checkBox5";
            checkBox5.UseVisualStyleBackColor = true;
            checkBox5.Click += new System.EventHandler(checkBox5_Click);
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(label54);
            groupBox15.Controls.Add(textBoxF2);
            groupBox15.Controls.Add(textBoxF1);
            groupBox15.Controls.Add(cbTYPE_FILTER);
            resources.ApplyResources(groupBox15, "groupBox15");
            groupBox15.Name = "groupBox15";
            groupBox15.TabStop = false;
            // 
            // label54
            // 
            resources.ApplyResources(label54, "label54");
            label54.Name = "label54";
            // 
            // textBoxF2
            // 
            resources.ApplyResources(textBoxF2, "textBoxF2");
            textBoxF2.Name = "textBoxF2";
            // 
            // textBoxF1
            // 
            resources.ApplyResources(textBoxF1, "textBoxF1");
            textBoxF1.Name = "textBoxF1";
            // 
            // cbTYPE_FILTER
            // 
            cbTYPE_FILTER.FormattingEnabled = true;
            cbTYPE_FILTER.Items.AddRange(new object[] {
            resources.GetString("cbTYPE_FILTER.Items"),
            resources.GetString("cbTYPE_FILTER.Items1"),
            resources.GetString("cbTYPE_FILTER.Items2"),
            resources.GetString("cbTYPE_FILTER.Items3"),
            resources.GetString("cbTYPE_FILTER.Items4")});
            resources.ApplyResources(cbTYPE_FILTER, "cbTYPE_FILTER");
            cbTYPE_FILTER.Name = "cbTYPE_FILTER";
            cbTYPE_FILTER.SelectedIndexChanged += new System.EventHandler(cbTYPE_FILTER_SelectedIndexChanged);
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(tableLayoutPanel10);
            resources.ApplyResources(groupBox14, "groupBox14");
            groupBox14.Name = "groupBox14";
            groupBox14.TabStop = false;
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(tableLayoutPanel10, "tableLayoutPanel10");
            tableLayoutPanel10.Controls.Add(textBoxPath2, 0, 0);
            tableLayoutPanel10.Controls.Add(button17, 1, 0);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // textBoxPath2
            // 
            resources.ApplyResources(textBoxPath2, "textBoxPath2");
            textBoxPath2.Name = "textBoxPath2";
            textBoxPath2.ReadOnly = true;
            // 
            // button17
            // 
            resources.ApplyResources(button17, "button17");
            button17.ImageKey = Properties.Resources.IncorrectParameter;
            button17.Name = "button17";
            button17.UseVisualStyleBackColor = true;
            button17.Click += new System.EventHandler(button13_Click);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(tableLayoutPanel6);
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Name = "tabPage1";
            tabPage1.ToolTipText = Properties.Resources.IncorrectParameter;
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
            tableLayoutPanel6.Controls.Add(groupBox11, 0, 3);
            tableLayoutPanel6.Controls.Add(groupBox10, 0, 2);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel11, 0, 0);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel13, 0, 1);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel14, 0, 4);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(tableLayoutPanel19);
            resources.ApplyResources(groupBox11, "groupBox11");
            groupBox11.Name = "groupBox11";
            groupBox11.TabStop = false;
            // 
            // tableLayoutPanel19
            // 
            resources.ApplyResources(tableLayoutPanel19, "tableLayoutPanel19");
            tableLayoutPanel19.Controls.Add(tableLayoutPanel3, 3, 0);
            tableLayoutPanel19.Controls.Add(button14, 0, 0);
            tableLayoutPanel19.Controls.Add(button15, 1, 0);
            tableLayoutPanel19.Controls.Add(tableLayoutPanel20, 2, 0);
            tableLayoutPanel19.Controls.Add(tableLayoutPanel4, 4, 0);
            tableLayoutPanel19.Name = "tableLayoutPanel19";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(comboBoxSaveEmpty, 0, 1);
            tableLayoutPanel3.Controls.Add(label6, 0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // comboBoxSaveEmpty
            // 
            resources.ApplyResources(comboBoxSaveEmpty, "comboBoxSaveEmpty");
            comboBoxSaveEmpty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxSaveEmpty.FormattingEnabled = true;
            comboBoxSaveEmpty.Items.AddRange(new object[] {
            resources.GetString("comboBoxSaveEmpty.Items"),
            resources.GetString("comboBoxSaveEmpty.Items1")});
            comboBoxSaveEmpty.Name = "comboBoxSaveEmpty";
            comboBoxSaveEmpty.SelectedIndexChanged += new System.EventHandler(comboBoxSaveEmpty_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.ImageKey = Properties.Resources.IncorrectParameter;
            label6.Name = "label6";
            // 
            // button14
            // 
            button14.BackColor = System.Drawing.Color.LawnGreen;
            resources.ApplyResources(button14, "button14");
            button14.ImageKey = Properties.Resources.IncorrectParameter;
            button14.Name = "button14";
            button14.Tag = "PD";
            button14.UseVisualStyleBackColor = false;
            button14.Click += new System.EventHandler(button14_Click);
            // 
            // button15
            // 
            button15.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(button15, "button15");
            button15.ImageKey = Properties.Resources.IncorrectParameter;
            button15.Name = "button15";
            button15.UseVisualStyleBackColor = false;
            button15.Click += new System.EventHandler(button15_Click);
            // 
            // tableLayoutPanel20
            // 
            resources.ApplyResources(tableLayoutPanel20, "tableLayoutPanel20");
            tableLayoutPanel20.Controls.Add(label14, 0, 0);
            tableLayoutPanel20.Controls.Add(textBoxPause, 0, 1);
            tableLayoutPanel20.Name = "tableLayoutPanel20";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.ImageKey = Properties.Resources.IncorrectParameter;
            label14.Name = "label14";
            // 
            // textBoxPause
            // 
            resources.ApplyResources(textBoxPause, "textBoxPause");
            textBoxPause.Name = "textBoxPause";
            textBoxPause.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxUo_KeyPress);
            textBoxPause.Leave += new System.EventHandler(textBoxUo_Leave);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(label44, 0, 0);
            tableLayoutPanel4.Controls.Add(comboBoxGainPr, 0, 1);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label44
            // 
            resources.ApplyResources(label44, "label44");
            label44.Name = "label44";
            // 
            // comboBoxGainPr
            // 
            resources.ApplyResources(comboBoxGainPr, "comboBoxGainPr");
            comboBoxGainPr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxGainPr.FormattingEnabled = true;
            comboBoxGainPr.Items.AddRange(new object[] {
            resources.GetString("comboBoxGainPr.Items"),
            resources.GetString("comboBoxGainPr.Items1"),
            resources.GetString("comboBoxGainPr.Items2"),
            resources.GetString("comboBoxGainPr.Items3"),
            resources.GetString("comboBoxGainPr.Items4"),
            resources.GetString("comboBoxGainPr.Items5"),
            resources.GetString("comboBoxGainPr.Items6")});
            comboBoxGainPr.Name = "comboBoxGainPr";
            comboBoxGainPr.SelectedIndexChanged += new System.EventHandler(comboBoxGain_SelectedIndexChanged);
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(tableLayoutPanel18);
            resources.ApplyResources(groupBox10, "groupBox10");
            groupBox10.Name = "groupBox10";
            groupBox10.TabStop = false;
            // 
            // tableLayoutPanel18
            // 
            resources.ApplyResources(tableLayoutPanel18, "tableLayoutPanel18");
            tableLayoutPanel18.Controls.Add(textBoxPath, 0, 0);
            tableLayoutPanel18.Controls.Add(button13, 1, 0);
            tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // textBoxPath
            // 
            resources.ApplyResources(textBoxPath, "textBoxPath");
            textBoxPath.Name = "textBoxPath";
            textBoxPath.ReadOnly = true;
            // 
            // button13
            // 
            resources.ApplyResources(button13, "button13");
            button13.ImageKey = Properties.Resources.IncorrectParameter;
            button13.Name = "button13";
            button13.UseVisualStyleBackColor = true;
            button13.Click += new System.EventHandler(button13_Click);
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(tableLayoutPanel11, "tableLayoutPanel11");
            tableLayoutPanel11.Controls.Add(groupBox5, 0, 0);
            tableLayoutPanel11.Controls.Add(groupBox6, 1, 0);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(listViewProg);
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            // 
            // listViewProg
            // 
            listViewProg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader3,
            columnHeader4,
            columnHeader5,
            columnHeader6,
            columnHeader7});
            resources.ApplyResources(listViewProg, "listViewProg");
            listViewProg.FullRowSelect = true;
            listViewProg.GridLines = true;
            listViewProg.HideSelection = false;
            listViewProg.Name = "listViewProg";
            listViewProg.UseCompatibleStateImageBehavior = false;
            listViewProg.View = System.Windows.Forms.View.Details;
            listViewProg.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(listViewProg_MouseDoubleClick);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(columnHeader7, "columnHeader7");
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(tableLayoutPanel12);
            resources.ApplyResources(groupBox6, "groupBox6");
            groupBox6.Name = "groupBox6";
            groupBox6.TabStop = false;
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(tableLayoutPanel12, "tableLayoutPanel12");
            tableLayoutPanel12.Controls.Add(button16, 0, 1);
            tableLayoutPanel12.Controls.Add(listBox1, 0, 0);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // button16
            // 
            resources.ApplyResources(button16, "button16");
            button16.ImageKey = Properties.Resources.IncorrectParameter;
            button16.Name = "button16";
            button16.UseVisualStyleBackColor = true;
            button16.Click += new System.EventHandler(button16_Click);
            // 
            // listBox1
            // 
            resources.ApplyResources(listBox1, "listBox1");
            listBox1.FormattingEnabled = true;
            listBox1.Name = "listBox1";
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(tableLayoutPanel13, "tableLayoutPanel13");
            tableLayoutPanel13.Controls.Add(button12, 0, 0);
            tableLayoutPanel13.Controls.Add(button11, 0, 0);
            tableLayoutPanel13.Controls.Add(button10, 0, 0);
            tableLayoutPanel13.Controls.Add(groupBox13, 7, 0);
            tableLayoutPanel13.Controls.Add(groupBox2, 5, 0);
            tableLayoutPanel13.Controls.Add(U0, 6, 0);
            tableLayoutPanel13.Controls.Add(button7, 3, 0);
            tableLayoutPanel13.Controls.Add(button9, 4, 0);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // button12
            // 
            resources.ApplyResources(button12, "button12");
            button12.ImageKey = Properties.Resources.IncorrectParameter;
            button12.Name = "button12";
            button12.UseVisualStyleBackColor = true;
            button12.Click += new System.EventHandler(button12_Click);
            // 
            // button11
            // 
            resources.ApplyResources(button11, "button11");
            button11.ImageKey = Properties.Resources.IncorrectParameter;
            button11.Name = "button11";
            button11.UseVisualStyleBackColor = true;
            button11.Click += new System.EventHandler(button11_Click);
            // 
            // button10
            // 
            resources.ApplyResources(button10, "button10");
            button10.ImageKey = Properties.Resources.IncorrectParameter;
            button10.Name = "button10";
            button10.UseVisualStyleBackColor = true;
            button10.Click += new System.EventHandler(button10_Click);
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(label16);
            resources.ApplyResources(groupBox13, "groupBox13");
            groupBox13.Name = "groupBox13";
            groupBox13.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.ImageKey = Properties.Resources.IncorrectParameter;
            label16.Name = "label16";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(chv1);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // chv1
            // 
            resources.ApplyResources(chv1, "chv1");
            chv1.ForeColor = System.Drawing.Color.Red;
            chv1.Name = "chv1";
            // 
            // U0
            // 
            U0.Controls.Add(textBoxUo);
            resources.ApplyResources(U0, "U0");
            U0.Name = "U0";
            U0.TabStop = false;
            // 
            // textBoxUo
            // 
            resources.ApplyResources(textBoxUo, "textBoxUo");
            textBoxUo.Name = "textBoxUo";
            textBoxUo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxUo_KeyPress);
            textBoxUo.Leave += new System.EventHandler(textBoxUo_Leave);
            // 
            // button7
            // 
            resources.ApplyResources(button7, "button7");
            button7.Name = "button7";
            button7.UseVisualStyleBackColor = true;
            button7.Click += new System.EventHandler(button7_Click_1);
            // 
            // button9
            // 
            resources.ApplyResources(button9, "button9");
            button9.Name = "button9";
            button9.UseVisualStyleBackColor = true;
            button9.Click += new System.EventHandler(button9_Click_1);
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(tableLayoutPanel14, "tableLayoutPanel14");
            tableLayoutPanel14.Controls.Add(labelPercent, 0, 0);
            tableLayoutPanel14.Controls.Add(progressBarPercent, 1, 0);
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // labelPercent
            // 
            resources.ApplyResources(labelPercent, "labelPercent");
            labelPercent.ImageKey = Properties.Resources.IncorrectParameter;
            labelPercent.Name = "labelPercent";
            // 
            // progressBarPercent
            // 
            resources.ApplyResources(progressBarPercent, "progressBarPercent");
            progressBarPercent.MarqueeAnimationSpeed = 0;
            progressBarPercent.Name = "progressBarPercent";
            // 
            // panel3
            // 
            panel3.Controls.Add(tableLayoutPanel32);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // tableLayoutPanel32
            // 
            resources.ApplyResources(tableLayoutPanel32, "tableLayoutPanel32");
            tableLayoutPanel32.Controls.Add(tableLayoutPanel33, 0, 1);
            tableLayoutPanel32.Controls.Add(tableLayoutPanel37, 0, 0);
            tableLayoutPanel32.Name = "tableLayoutPanel32";
            // 
            // tableLayoutPanel33
            // 
            resources.ApplyResources(tableLayoutPanel33, "tableLayoutPanel33");
            tableLayoutPanel33.Controls.Add(tableLayoutPanel34, 0, 0);
            tableLayoutPanel33.Controls.Add(tableLayoutPanel36, 1, 0);
            tableLayoutPanel33.Name = "tableLayoutPanel33";
            // 
            // tableLayoutPanel34
            // 
            resources.ApplyResources(tableLayoutPanel34, "tableLayoutPanel34");
            tableLayoutPanel34.Controls.Add(groupBox18, 0, 0);
            tableLayoutPanel34.Controls.Add(groupBox22, 0, 1);
            tableLayoutPanel34.Name = "tableLayoutPanel34";
            // 
            // groupBox18
            // 
            groupBox18.Controls.Add(tableLayoutPanel35);
            resources.ApplyResources(groupBox18, "groupBox18");
            groupBox18.Name = "groupBox18";
            groupBox18.TabStop = false;
            // 
            // tableLayoutPanel35
            // 
            resources.ApplyResources(tableLayoutPanel35, "tableLayoutPanel35");
            tableLayoutPanel35.Controls.Add(button22, 0, 0);
            tableLayoutPanel35.Controls.Add(button23, 1, 0);
            tableLayoutPanel35.Name = "tableLayoutPanel35";
            // 
            // button22
            // 
            resources.ApplyResources(button22, "button22");
            button22.ImageKey = Properties.Resources.IncorrectParameter;
            button22.Name = "button22";
            button22.UseVisualStyleBackColor = true;
            button22.Click += new System.EventHandler(button22_Click);
            // 
            // button23
            // 
            resources.ApplyResources(button23, "button23");
            button23.ImageKey = Properties.Resources.IncorrectParameter;
            button23.Name = "button23";
            button23.UseVisualStyleBackColor = true;
            button23.Click += new System.EventHandler(button23_Click);
            // 
            // groupBox22
            // 
            resources.ApplyResources(groupBox22, "groupBox22");
            groupBox22.Name = "groupBox22";
            groupBox22.TabStop = false;
            // 
            // tableLayoutPanel36
            // 
            resources.ApplyResources(tableLayoutPanel36, "tableLayoutPanel36");
            tableLayoutPanel36.Controls.Add(tableLayoutPanel41, 1, 0);
            tableLayoutPanel36.Name = "tableLayoutPanel36";
            // 
            // tableLayoutPanel41
            // 
            resources.ApplyResources(tableLayoutPanel41, "tableLayoutPanel41");
            tableLayoutPanel41.Controls.Add(tableLayoutPanel42, 0, 0);
            tableLayoutPanel41.Name = "tableLayoutPanel41";
            // 
            // tableLayoutPanel42
            // 
            resources.ApplyResources(tableLayoutPanel42, "tableLayoutPanel42");
            tableLayoutPanel42.Controls.Add(label27, 0, 0);
            tableLayoutPanel42.Controls.Add(comboBoxGainRefl, 1, 0);
            tableLayoutPanel42.Controls.Add(comboBoxPoverka, 2, 0);
            tableLayoutPanel42.Name = "tableLayoutPanel42";
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.ImageKey = Properties.Resources.IncorrectParameter;
            label27.Name = "label27";
            // 
            // comboBoxGainRefl
            // 
            resources.ApplyResources(comboBoxGainRefl, "comboBoxGainRefl");
            comboBoxGainRefl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxGainRefl.FormattingEnabled = true;
            comboBoxGainRefl.Items.AddRange(new object[] {
            resources.GetString("comboBoxGainRefl.Items"),
            resources.GetString("comboBoxGainRefl.Items1"),
            resources.GetString("comboBoxGainRefl.Items2"),
            resources.GetString("comboBoxGainRefl.Items3"),
            resources.GetString("comboBoxGainRefl.Items4"),
            resources.GetString("comboBoxGainRefl.Items5"),
            resources.GetString("comboBoxGainRefl.Items6")});
            comboBoxGainRefl.Name = "comboBoxGainRefl";
            comboBoxGainRefl.SelectedIndexChanged += new System.EventHandler(comboBoxGain_SelectedIndexChanged);
            // 
            // comboBoxPoverka
            // 
            comboBoxPoverka.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPoverka.FormattingEnabled = true;
            comboBoxPoverka.Items.AddRange(new object[] {
            resources.GetString("comboBoxPoverka.Items"),
            resources.GetString("comboBoxPoverka.Items1")});
            resources.ApplyResources(comboBoxPoverka, "comboBoxPoverka");
            comboBoxPoverka.Name = "comboBoxPoverka";
            comboBoxPoverka.SelectedIndexChanged += new System.EventHandler(comboBoxLenReg_SelectedIndexChanged);
            // 
            // tableLayoutPanel37
            // 
            resources.ApplyResources(tableLayoutPanel37, "tableLayoutPanel37");
            tableLayoutPanel37.Controls.Add(groupBox19, 1, 0);
            tableLayoutPanel37.Controls.Add(groupBox20, 0, 0);
            tableLayoutPanel37.Name = "tableLayoutPanel37";
            // 
            // groupBox19
            // 
            groupBox19.Controls.Add(tableLayoutPanel38);
            resources.ApplyResources(groupBox19, "groupBox19");
            groupBox19.Name = "groupBox19";
            groupBox19.TabStop = false;
            // 
            // tableLayoutPanel38
            // 
            resources.ApplyResources(tableLayoutPanel38, "tableLayoutPanel38");
            tableLayoutPanel38.Controls.Add(comboBoxLenReg, 0, 3);
            tableLayoutPanel38.Controls.Add(label19, 0, 2);
            tableLayoutPanel38.Controls.Add(trackBar2, 0, 1);
            tableLayoutPanel38.Controls.Add(label3, 0, 0);
            tableLayoutPanel38.Name = "tableLayoutPanel38";
            // 
            // comboBoxLenReg
            // 
            comboBoxLenReg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxLenReg.FormattingEnabled = true;
            comboBoxLenReg.Items.AddRange(new object[] {
            resources.GetString("comboBoxLenReg.Items"),
            resources.GetString("comboBoxLenReg.Items1")});
            resources.ApplyResources(comboBoxLenReg, "comboBoxLenReg");
            comboBoxLenReg.Name = "comboBoxLenReg";
            comboBoxLenReg.SelectedIndexChanged += new System.EventHandler(comboBoxLenReg_SelectedIndexChanged);
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.ImageKey = Properties.Resources.IncorrectParameter;
            label19.Name = "label19";
            // 
            // trackBar2
            // 
            resources.ApplyResources(trackBar2, "trackBar2");
            trackBar2.Maximum = 100;
            trackBar2.Name = "trackBar2";
            trackBar2.Scroll += new System.EventHandler(trackBar2_Scroll);
            trackBar2.MouseUp += new System.Windows.Forms.MouseEventHandler(trackBar2_MouseUp);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.ImageKey = Properties.Resources.IncorrectParameter;
            label3.Name = "label3";
            // 
            // groupBox20
            // 
            groupBox20.Controls.Add(tChart4);
            resources.ApplyResources(groupBox20, "groupBox20");
            groupBox20.Name = "groupBox20";
            groupBox20.TabStop = false;
            // 
            // tChart4
            // 
            tChart4.Aspect.ElevationFloat = 345D;
            tChart4.Aspect.RotationFloat = 345D;
            tChart4.Aspect.View3D = false;
            tChart4.Axes.Bottom.Automatic = true;
            tChart4.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart4.Axes.Bottom.Grid.ZPosition = 0D;
            tChart4.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            tChart4.Axes.Bottom.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Bottom.Labels.Shadow.Visible = false;
            tChart4.Axes.Bottom.Title.Font.Shadow.Visible = false;
            tChart4.Axes.Bottom.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Bottom.Title.Shadow.Visible = false;
            tChart4.Axes.Depth.AutomaticMaximum = false;
            tChart4.Axes.Depth.AutomaticMinimum = false;
            tChart4.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart4.Axes.Depth.Grid.Width = 2;
            tChart4.Axes.Depth.Grid.ZPosition = 0D;
            tChart4.Axes.Depth.Labels.Font.Shadow.Visible = false;
            tChart4.Axes.Depth.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Depth.Labels.Shadow.Visible = false;
            tChart4.Axes.Depth.Labels.Visible = false;
            tChart4.Axes.Depth.Maximum = 10D;
            tChart4.Axes.Depth.Minimum = -10D;
            tChart4.Axes.Depth.Title.Font.Shadow.Visible = false;
            tChart4.Axes.Depth.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Depth.Title.Shadow.Visible = false;
            tChart4.Axes.DepthTop.AutomaticMaximum = false;
            tChart4.Axes.DepthTop.AutomaticMinimum = false;
            tChart4.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart4.Axes.DepthTop.Grid.ZPosition = 0D;
            tChart4.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            tChart4.Axes.DepthTop.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.DepthTop.Labels.Shadow.Visible = false;
            tChart4.Axes.DepthTop.Labels.Visible = false;
            tChart4.Axes.DepthTop.Maximum = 10D;
            tChart4.Axes.DepthTop.Minimum = -10D;
            tChart4.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            tChart4.Axes.DepthTop.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.DepthTop.Title.Shadow.Visible = false;
            tChart4.Axes.Left.Automatic = true;
            tChart4.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart4.Axes.Left.Grid.ZPosition = 0D;
            tChart4.Axes.Left.Labels.Brush.Color = System.Drawing.Color.Black;
            tChart4.Axes.Left.Labels.CustomSize = 30;
            tChart4.Axes.Left.Labels.Font.Shadow.Visible = false;
            tChart4.Axes.Left.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Left.Labels.MultiLine = true;
            tChart4.Axes.Left.Labels.Shadow.Visible = false;
            tChart4.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            tChart4.Axes.Left.Ticks.Length = 2;
            tChart4.Axes.Left.Title.Angle = 0;
            tChart4.Axes.Left.Title.Caption = "Неверный параметр";
            tChart4.Axes.Left.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(169, 169, 169);
            tChart4.Axes.Left.Title.Font.Shadow.Visible = false;
            tChart4.Axes.Left.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Left.Title.Lines = new string[] { Properties.Resources.IncorrectParameter };
            tChart4.Axes.Left.Title.Shadow.Visible = false;
            tChart4.Axes.Left.Title.Visible = false;
            tChart4.Axes.Right.Automatic = true;
            tChart4.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart4.Axes.Right.Grid.ZPosition = 0D;
            tChart4.Axes.Right.Labels.Font.Shadow.Visible = false;
            tChart4.Axes.Right.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Right.Labels.Shadow.Visible = false;
            tChart4.Axes.Right.Labels.Visible = false;
            tChart4.Axes.Right.Title.Font.Shadow.Visible = false;
            tChart4.Axes.Right.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Right.Title.Shadow.Visible = false;
            tChart4.Axes.Right.Visible = false;
            tChart4.Axes.Top.Automatic = true;
            tChart4.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart4.Axes.Top.Grid.ZPosition = 0D;
            tChart4.Axes.Top.Labels.Font.Shadow.Visible = false;
            tChart4.Axes.Top.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Top.Labels.Shadow.Visible = false;
            tChart4.Axes.Top.Labels.Visible = false;
            tChart4.Axes.Top.Title.Font.Shadow.Visible = false;
            tChart4.Axes.Top.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Top.Title.Shadow.Visible = false;
            tChart4.Axes.Top.Visible = false;
            tChart4.BackColor = System.Drawing.Color.White;
            tChart4.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(tChart4, "tChart4");
            tChart4.Footer.Font.Shadow.Visible = false;
            tChart4.Footer.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Footer.Shadow.Visible = false;
            tChart4.Header.Alignment = System.Drawing.StringAlignment.Far;
            tChart4.Header.Font.Bold = true;
            tChart4.Header.Font.Shadow.Visible = false;
            tChart4.Header.Font.Size = 12;
            tChart4.Header.Font.SizeFloat = 12F;
            tChart4.Header.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Header.Lines = new string[] { "TeeChart" };
            tChart4.Header.Shadow.Visible = false;
            tChart4.Legend.Font.Shadow.Visible = false;
            tChart4.Legend.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Legend.Title.Font.Bold = true;
            tChart4.Legend.Title.Font.Shadow.Visible = false;
            tChart4.Legend.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Legend.Title.Pen.Visible = false;
            tChart4.Legend.Title.Shadow.Visible = false;
            tChart4.Legend.Visible = false;
            tChart4.Name = "tChart4";
            tChart4.Panel.Brush.Color = System.Drawing.Color.White;
            tChart4.Panel.MarginBottom = 0D;
            tChart4.Panel.MarginLeft = 1D;
            tChart4.Panel.MarginRight = 1D;
            tChart4.Panel.MarginTop = 0D;
            tChart4.Panel.Shadow.Visible = false;
            tChart4.SubFooter.Font.Shadow.Visible = false;
            tChart4.SubFooter.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.SubFooter.Shadow.Visible = false;
            tChart4.SubHeader.Font.Shadow.Visible = false;
            tChart4.SubHeader.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.SubHeader.Shadow.Visible = false;
            tChart4.Walls.Back.AutoHide = false;
            tChart4.Walls.Back.Shadow.Visible = false;
            tChart4.Walls.Bottom.AutoHide = false;
            tChart4.Walls.Bottom.Shadow.Visible = false;
            tChart4.Walls.Left.AutoHide = false;
            tChart4.Walls.Left.Shadow.Visible = false;
            tChart4.Walls.Right.AutoHide = false;
            tChart4.Walls.Right.Shadow.Visible = false;
            // 
            // timershow
            // 
            timershow.Enabled = true;
            timershow.Tick += new System.EventHandler(timer2_Tick);
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialog1_FileOk);
            // 
            // folderBrowserDialog1
            // 
            folderBrowserDialog1.Description = Properties.Resources.IncorrectParameter;
            folderBrowserDialog1.SelectedPath = Properties.Resources.IncorrectParameter;
            // 
            // saveFileDialogDataCalib
            // 
            saveFileDialogDataCalib.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialogDataCalib_FileOk);
            // 
            // openFileDialogDataCalib
            // 
            openFileDialogDataCalib.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialogDataCalib_FileOk);
            // 
            // saveFileDialogMeasureProgram
            // 
            saveFileDialogMeasureProgram.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialogMeasureProgram_FileOk);
            // 
            // openFileDialogMeasureProgram
            // 
            openFileDialogMeasureProgram.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialogMeasureProgram_FileOk);
            // 
            // label50
            // 
            resources.ApplyResources(label50, "label50");
            label50.Name = "label50";
            // 
            // label51
            // 
            resources.ApplyResources(label51, "label51");
            label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(label52, "label52");
            label52.Name = "label52";
            // 
            // label53
            // 
            resources.ApplyResources(label53, "label53");
            label53.Name = "label53";
            // 
            // Form2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(panel1);
            this.Controls.Add(panel2);
            this.Controls.Add(panel3);
            this.Controls.Add(label53);
            this.Controls.Add(label52);
            this.Controls.Add(label51);
            this.Controls.Add(label50);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(toolStrip1);
            this.KeyPreview = true;
            this.Name = "Form2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Form2_FormClosed);
            this.Load += new System.EventHandler(Form2_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form2_KeyPress);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tabControl3.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tableLayoutPanel15.ResumeLayout(false);
            tableLayoutPanel16.ResumeLayout(false);
            tableLayoutPanel17.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            groupBox1.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            groupBox9.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            tableLayoutPanel21.ResumeLayout(false);
            tableLayoutPanel21.PerformLayout();
            tableLayoutPanel49.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            tableLayoutPanel50.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            tableLayoutPanel57.ResumeLayout(false);
            tableLayoutPanel57.PerformLayout();
            tabPage7.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tabControl4.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage6.ResumeLayout(false);
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel2.ResumeLayout(false);
            panel5_2.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage10.ResumeLayout(false);
            tableLayoutPanel51.ResumeLayout(false);
            groupBox28.ResumeLayout(false);
            tableLayoutPanel52.ResumeLayout(false);
            tableLayoutPanel52.PerformLayout();
            groupBox30.ResumeLayout(false);
            tableLayoutPanel55.ResumeLayout(false);
            groupBox32.ResumeLayout(false);
            tableLayoutPanel56.ResumeLayout(false);
            tableLayoutPanel56.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(trackBar1)).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            tableLayoutPanel53.ResumeLayout(false);
            tableLayoutPanel53.PerformLayout();
            groupBox29.ResumeLayout(false);
            tableLayoutPanel54.ResumeLayout(false);
            groupBox31.ResumeLayout(false);
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            groupBox14.ResumeLayout(false);
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            tabPage1.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            tableLayoutPanel19.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel20.ResumeLayout(false);
            tableLayoutPanel20.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            groupBox10.ResumeLayout(false);
            tableLayoutPanel18.ResumeLayout(false);
            tableLayoutPanel18.PerformLayout();
            tableLayoutPanel11.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            tableLayoutPanel12.ResumeLayout(false);
            tableLayoutPanel13.ResumeLayout(false);
            groupBox13.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            U0.ResumeLayout(false);
            U0.PerformLayout();
            tableLayoutPanel14.ResumeLayout(false);
            tableLayoutPanel14.PerformLayout();
            panel3.ResumeLayout(false);
            tableLayoutPanel32.ResumeLayout(false);
            tableLayoutPanel33.ResumeLayout(false);
            tableLayoutPanel34.ResumeLayout(false);
            groupBox18.ResumeLayout(false);
            tableLayoutPanel35.ResumeLayout(false);
            tableLayoutPanel36.ResumeLayout(false);
            tableLayoutPanel41.ResumeLayout(false);
            tableLayoutPanel42.ResumeLayout(false);
            tableLayoutPanel42.PerformLayout();
            tableLayoutPanel37.ResumeLayout(false);
            groupBox19.ResumeLayout(false);
            tableLayoutPanel38.ResumeLayout(false);
            tableLayoutPanel38.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(trackBar2)).EndInit();
            groupBox20.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

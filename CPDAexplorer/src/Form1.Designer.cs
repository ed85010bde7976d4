namespace CPDAexplorer
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            инструментыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            настройкиПрограммыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            удалённоеУправлениеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            видToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            панельИнструментовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            данныеКАнализуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            создатьВыборкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            открытьВыборкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            сохранитьВыборкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            показатьВыборкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            настройкиПрибораToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            сервисToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeView1 = new System.Windows.Forms.TreeView();
            imageList1 = new System.Windows.Forms.ImageList(components);
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            timer1 = new System.Windows.Forms.Timer(components);
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            button2 = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            panelGraphics_InOne = new System.Windows.Forms.Panel();
            tableLayoutPanel_InOneMain = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel_InOneControls = new System.Windows.Forms.TableLayoutPanel();
            groupBox7 = new System.Windows.Forms.GroupBox();
            tChartOnePD = new Steema.TeeChart.TChart();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            label20 = new System.Windows.Forms.Label();
            listViewParamsOfPD = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            listViewParamsOfSample = new System.Windows.Forms.ListView();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            label21 = new System.Windows.Forms.Label();
            

            panelMainGraphic_InOne = new System.Windows.Forms.Panel();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            panel3 = new System.Windows.Forms.Panel();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            trackBar1 = new System.Windows.Forms.TrackBar();
            label19 = new System.Windows.Forms.Label();
            button5 = new System.Windows.Forms.Button();
            panel4 = new System.Windows.Forms.Panel();
            
            tChartInOne = new Steema.TeeChart.TChart();
            tabPage2 = new System.Windows.Forms.TabPage();
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPage3 = new System.Windows.Forms.TabPage();
            groupBox8 = new System.Windows.Forms.GroupBox();
            label25 = new System.Windows.Forms.Label();
            textBox2 = new System.Windows.Forms.TextBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            textBoxATime = new System.Windows.Forms.TextBox();
            textBoxAKu = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            textBoxALen = new System.Windows.Forms.TextBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            textBoxQ = new System.Windows.Forms.TextBox();
            textBoxFreq = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label7 = new System.Windows.Forms.Label();
            textBoxTreg = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            textBoxPCL = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            textBoxHV = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            textBoxSize = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            textBoxNum = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            textBoxTime = new System.Windows.Forms.TextBox();
            tabPage5 = new System.Windows.Forms.TabPage();
            panel7 = new System.Windows.Forms.Panel();
            tChart3 = new Steema.TeeChart.TChart();
            panel6 = new System.Windows.Forms.Panel();
            button4 = new System.Windows.Forms.Button();
            label15 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            checkBoxFilterC = new System.Windows.Forms.CheckBox();
            textBoxHightC = new System.Windows.Forms.TextBox();
            textBoxLowC = new System.Windows.Forms.TextBox();
            tabPage4 = new System.Windows.Forms.TabPage();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            tChart4 = new Steema.TeeChart.TChart();
            panelTestTan = new System.Windows.Forms.Panel();
            button3 = new System.Windows.Forms.Button();
            textBox1 = new System.Windows.Forms.TextBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            textBoxTan2 = new System.Windows.Forms.TextBox();
            label18 = new System.Windows.Forms.Label();
            textBoxС2 = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            textBoxFreq2 = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            buttonCalcTAN = new System.Windows.Forms.Button();
            tabPage6 = new System.Windows.Forms.TabPage();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            добавитьВСписокНаблюденияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            свойстваToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            папкаРегистрацииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            открытьПапкуВПроводникеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveFileDialogPDP = new System.Windows.Forms.SaveFileDialog();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            button1 = new System.Windows.Forms.Button();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            panelGraphics_InOne.SuspendLayout();
            tableLayoutPanel_InOneMain.SuspendLayout();
            tableLayoutPanel_InOneControls.SuspendLayout();
            groupBox7.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            panelMainGraphic_InOne.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            panel3.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar1).BeginInit();
            panel4.SuspendLayout();

            tabPage2.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage3.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            tabPage5.SuspendLayout();
            panel7.SuspendLayout();
            panel6.SuspendLayout();
            tabPage4.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            panelTestTan.SuspendLayout();
            groupBox5.SuspendLayout();

            tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            contextMenuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            //
            // menuStrip1
            //
            menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { файлToolStripMenuItem, инструментыToolStripMenuItem, данныеКАнализуToolStripMenuItem, настройкиПрибораToolStripMenuItem, справкаToolStripMenuItem });
            resources.ApplyResources(menuStrip1, "menuStrip1");
            menuStrip1.Name = "menuStrip1";
            menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            menuStrip1.ItemClicked += menuStrip1_ItemClicked;
            //
            // файлToolStripMenuItem
            //
            файлToolStripMenuItem.AutoToolTip = true;
            файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { настройкиToolStripMenuItem });

            файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            resources.ApplyResources(файлToolStripMenuItem, "файлToolStripMenuItem");
            //
            // настройкиToolStripMenuItem
            //
            resources.ApplyResources(настройкиToolStripMenuItem, "настройкиToolStripMenuItem");
            настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            настройкиToolStripMenuItem.Click += настройкиToolStripMenuItem_Click;
            //
            // инструментыToolStripMenuItem
            //
            инструментыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { настройкиПрограммыToolStripMenuItem, удалённоеУправлениеToolStripMenuItem1, видToolStripMenuItem });

            инструментыToolStripMenuItem.Name = "инструментыToolStripMenuItem";
            resources.ApplyResources(инструментыToolStripMenuItem, "инструментыToolStripMenuItem");
            инструментыToolStripMenuItem.Click += инструментыToolStripMenuItem_Click;
            //
            // настройкиПрограммыToolStripMenuItem
            //
            resources.ApplyResources(настройкиПрограммыToolStripMenuItem, "настройкиПрограммыToolStripMenuItem");
            настройкиПрограммыToolStripMenuItem.Name = "настройкиПрограммыToolStripMenuItem";
            настройкиПрограммыToolStripMenuItem.Click += выходToolStripMenuItem_Click;
            //
            // удалённоеУправлениеToolStripMenuItem1
            //
            resources.ApplyResources(удалённоеУправлениеToolStripMenuItem1, "удалённоеУправлениеToolStripMenuItem1");
            удалённоеУправлениеToolStripMenuItem1.Name = "удалённоеУправлениеToolStripMenuItem1";
            удалённоеУправлениеToolStripMenuItem1.Click += toolStripButton8_Click;
            //
            // видToolStripMenuItem
            //
            видToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { панельИнструментовToolStripMenuItem });

            resources.ApplyResources(видToolStripMenuItem, "видToolStripMenuItem");
            видToolStripMenuItem.Name = "видToolStripMenuItem";
            //
            // панельИнструментовToolStripMenuItem
            //
            панельИнструментовToolStripMenuItem.Name = "панельИнструментовToolStripMenuItem";
            resources.ApplyResources(панельИнструментовToolStripMenuItem, "панельИнструментовToolStripMenuItem");
            панельИнструментовToolStripMenuItem.Click += панельИнструментовToolStripMenuItem_Click;
            
            //
            // данныеКАнализуToolStripMenuItem
            //
            данныеКАнализуToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { создатьВыборкуToolStripMenuItem, открытьВыборкуToolStripMenuItem, сохранитьВыборкуToolStripMenuItem, показатьВыборкуToolStripMenuItem });
            данныеКАнализуToolStripMenuItem.Name = "данныеКАнализуToolStripMenuItem";
            resources.ApplyResources(данныеКАнализуToolStripMenuItem, "данныеКАнализуToolStripMenuItem");
            //
            // создатьВыборкуToolStripMenuItem
            //
            resources.ApplyResources(создатьВыборкуToolStripMenuItem, "создатьВыборкуToolStripMenuItem");
            создатьВыборкуToolStripMenuItem.Name = "создатьВыборкуToolStripMenuItem";
            создатьВыборкуToolStripMenuItem.Click += создатьВыборкуToolStripMenuItem_Click;
            //
            // открытьВыборкуToolStripMenuItem
            //
            resources.ApplyResources(открытьВыборкуToolStripMenuItem, "открытьВыборкуToolStripMenuItem");
            открытьВыборкуToolStripMenuItem.Name = "открытьВыборкуToolStripMenuItem";
            открытьВыборкуToolStripMenuItem.Click += открытьВыборкуToolStripMenuItem_Click;
            //
            // сохранитьВыборкуToolStripMenuItem
            //
            resources.ApplyResources(сохранитьВыборкуToolStripMenuItem, "сохранитьВыборкуToolStripMenuItem");
            сохранитьВыборкуToolStripMenuItem.Name = "сохранитьВыборкуToolStripMenuItem";
            сохранитьВыборкуToolStripMenuItem.Click += сохранитьВыборкуToolStripMenuItem_Click;
            //
            // показатьВыборкуToolStripMenuItem
            //
            resources.ApplyResources(показатьВыборкуToolStripMenuItem, "показатьВыборкуToolStripMenuItem");
            показатьВыборкуToolStripMenuItem.Name = "показатьВыборкуToolStripMenuItem";
            показатьВыборкуToolStripMenuItem.Click += показатьВыборкуToolStripMenuItem_Click;

            //
            // настройкиПрибораToolStripMenuItem
            //
            настройкиПрибораToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { сервисToolStripMenuItem });
            настройкиПрибораToolStripMenuItem.Name = "настройкиПрибораToolStripMenuItem";
            resources.ApplyResources(настройкиПрибораToolStripMenuItem, "настройкиПрибораToolStripMenuItem");
            //
            // сервисToolStripMenuItem
            //
            сервисToolStripMenuItem.Name = "сервисToolStripMenuItem";
            resources.ApplyResources(сервисToolStripMenuItem, "сервисToolStripMenuItem");
            сервисToolStripMenuItem.Click += сохранитьОбразПрибораВФайлToolStripMenuItem_Click;
            //
            // справкаToolStripMenuItem
            //
            справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { оПрограммеToolStripMenuItem });
            справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            resources.ApplyResources(справкаToolStripMenuItem, "справкаToolStripMenuItem");
            //
            // оПрограммеToolStripMenuItem
            //
            
            resources.ApplyResources(оПрограммеToolStripMenuItem, "оПрограммеToolStripMenuItem");
            оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            оПрограммеToolStripMenuItem.Click += оПрограммеToolStripMenuItem_Click;
            //
            // treeView1
            //
            resources.ApplyResources(treeView1, "treeView1");
            treeView1.ImageList = imageList1;
            treeView1.Name = "treeView1";
            treeView1.AfterSelect += treeView1_AfterSelect;
            treeView1.NodeMouseClick += treeView1_NodeMouseClick;
            treeView1.NodeMouseDoubleClick += treeView1_NodeMouseDoubleClick;
            //
            // imageList1
            //
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "DIR.bmp");
            imageList1.Images.SetKeyName(1, "134.ico");
            imageList1.Images.SetKeyName(2, "193.ico");
            imageList1.Images.SetKeyName(3, "Image00440.png");
            imageList1.Images.SetKeyName(4, "Image00398.png");
            imageList1.Images.SetKeyName(5, "291.ico");
            imageList1.Images.SetKeyName(6, "");
            imageList1.Images.SetKeyName(7, "");
            imageList1.Images.SetKeyName(8, "");
            imageList1.Images.SetKeyName(9, "");
            imageList1.Images.SetKeyName(10, "");
            //
            // statusStrip1
            //
            statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1, toolStripStatusLabel2, toolStripStatusLabel3, toolStripStatusLabel4, toolStripStatusLabel5, toolStripStatusLabel6, toolStripStatusLabel7, toolStripStatusLabel8 });
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            //
            // toolStripStatusLabel1
            //
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            toolStripStatusLabel1.Click += toolStripStatusLabel1_Click;
            //
            // toolStripStatusLabel2
            //
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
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
            // toolStripStatusLabel7
            //
            toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            resources.ApplyResources(toolStripStatusLabel7, "toolStripStatusLabel7");
            //
            // toolStripStatusLabel8
            //
            toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            resources.ApplyResources(toolStripStatusLabel8, "toolStripStatusLabel8");
            //
            // timer1
            //
            timer1.Enabled = true;
            timer1.Tick += timer1_Tick;
            //
            // dateTimePicker1
            //
            resources.ApplyResources(dateTimePicker1, "dateTimePicker1");
            dateTimePicker1.Name = "dateTimePicker1";
            //
            // button2
            //
            resources.ApplyResources(button2, "button2");
            button2.Name = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            //
            // label1
            //
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            //
            // tabControl1
            //
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage6);
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            //
            // tabPage1
            //
            tabPage1.Controls.Add(panelGraphics_InOne);
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Name = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            //
            // panelGraphics_InOne
            //
            panelGraphics_InOne.Controls.Add(tableLayoutPanel_InOneMain);
            resources.ApplyResources(panelGraphics_InOne, "panelGraphics_InOne");
            panelGraphics_InOne.Name = "panelGraphics_InOne";
            //
            // tableLayoutPanel_InOneMain
            //
            resources.ApplyResources(tableLayoutPanel_InOneMain, "tableLayoutPanel_InOneMain");
            tableLayoutPanel_InOneMain.Controls.Add(tableLayoutPanel_InOneControls, 0, 1);
            tableLayoutPanel_InOneMain.Controls.Add(panelMainGraphic_InOne, 0, 0);
            tableLayoutPanel_InOneMain.Name = "tableLayoutPanel_InOneMain";
            //
            // tableLayoutPanel_InOneControls
            //
            resources.ApplyResources(tableLayoutPanel_InOneControls, "tableLayoutPanel_InOneControls");
            tableLayoutPanel_InOneControls.Controls.Add(groupBox7, 1, 0);
            tableLayoutPanel_InOneControls.Controls.Add(tableLayoutPanel7, 0, 0);
            tableLayoutPanel_InOneControls.Name = "tableLayoutPanel_InOneControls";
            //
            // groupBox7
            //
            groupBox7.Controls.Add(tChartOnePD);
            resources.ApplyResources(groupBox7, "groupBox7");
            groupBox7.Name = "groupBox7";
            groupBox7.TabStop = false;
            //
            // tChartOnePD
            //
            tChartOnePD.Aspect.ElevationFloat = 345;
            tChartOnePD.Aspect.RotationFloat = 345;
            tChartOnePD.Axes.Bottom.Automatic = true;
            tChartOnePD.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartOnePD.Axes.Bottom.Grid.ZPosition = 0D;
            tChartOnePD.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Bottom.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Bottom.Labels.Shadow.Visible = false;
            tChartOnePD.Axes.Bottom.Title.Caption = "ms";
            tChartOnePD.Axes.Bottom.Title.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Bottom.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Bottom.Title.Lines = new string[] { "ms" };
            tChartOnePD.Axes.Bottom.Title.Shadow.Visible = false;
            tChartOnePD.Axes.Depth.AutomaticMaximum = false;
            tChartOnePD.Axes.Depth.AutomaticMinimum = false;
            tChartOnePD.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartOnePD.Axes.Depth.Grid.Width = 2;
            tChartOnePD.Axes.Depth.Grid.ZPosition = 0D;
            tChartOnePD.Axes.Depth.Labels.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Depth.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Depth.Labels.Shadow.Visible = false;
            tChartOnePD.Axes.Depth.Labels.Visible = false;
            tChartOnePD.Axes.Depth.Maximum = 10D;
            tChartOnePD.Axes.Depth.Minimum = -10D;
            tChartOnePD.Axes.Depth.Title.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Depth.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Depth.Title.Shadow.Visible = false;
            tChartOnePD.Axes.DepthTop.AutomaticMaximum = false;
            tChartOnePD.Axes.DepthTop.AutomaticMinimum = false;
            tChartOnePD.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartOnePD.Axes.DepthTop.Grid.ZPosition = 0D;
            tChartOnePD.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            tChartOnePD.Axes.DepthTop.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.DepthTop.Labels.Shadow.Visible = false;
            tChartOnePD.Axes.DepthTop.Labels.Visible = false;
            tChartOnePD.Axes.DepthTop.Maximum = 10D;
            tChartOnePD.Axes.DepthTop.Minimum = -10D;
            tChartOnePD.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            tChartOnePD.Axes.DepthTop.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.DepthTop.Title.Shadow.Visible = false;
            tChartOnePD.Axes.Left.Automatic = true;
            tChartOnePD.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartOnePD.Axes.Left.Grid.ZPosition = 0D;
            tChartOnePD.Axes.Left.Labels.CustomSize = 30;
            tChartOnePD.Axes.Left.Labels.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Left.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Left.Labels.Shadow.Visible = false;
            tChartOnePD.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            tChartOnePD.Axes.Left.Ticks.Length = 2;
            tChartOnePD.Axes.Left.Title.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Left.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Left.Title.Shadow.Visible = false;
            tChartOnePD.Axes.Right.Automatic = true;
            tChartOnePD.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartOnePD.Axes.Right.Grid.ZPosition = 0D;
            tChartOnePD.Axes.Right.Labels.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Right.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Right.Labels.Shadow.Visible = false;
            tChartOnePD.Axes.Right.Labels.Visible = false;
            tChartOnePD.Axes.Right.Title.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Right.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Right.Title.Shadow.Visible = false;
            tChartOnePD.Axes.Right.Visible = false;
            tChartOnePD.Axes.Top.Automatic = true;
            tChartOnePD.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartOnePD.Axes.Top.Grid.ZPosition = 0D;
            tChartOnePD.Axes.Top.Labels.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Top.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Top.Labels.Shadow.Visible = false;
            tChartOnePD.Axes.Top.Labels.Visible = false;
            tChartOnePD.Axes.Top.Title.Font.Shadow.Visible = false;
            tChartOnePD.Axes.Top.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Axes.Top.Title.Shadow.Visible = false;
            tChartOnePD.Axes.Top.Visible = false;
            tChartOnePD.BackColor = System.Drawing.Color.Transparent;
            tChartOnePD.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(tChartOnePD, "tChartOnePD");
            tChartOnePD.Footer.Font.Shadow.Visible = false;
            tChartOnePD.Footer.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Footer.Shadow.Visible = false;
            tChartOnePD.Header.Font.Shadow.Visible = false;
            tChartOnePD.Header.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Header.Lines = new string[] { "TeeChart" };
            tChartOnePD.Header.Shadow.Visible = false;
            tChartOnePD.Legend.Font.Shadow.Visible = false;
            tChartOnePD.Legend.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Legend.Title.Font.Bold = true;
            tChartOnePD.Legend.Title.Font.Shadow.Visible = false;
            tChartOnePD.Legend.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.Legend.Title.Pen.Visible = false;
            tChartOnePD.Legend.Title.Shadow.Visible = false;
            tChartOnePD.Legend.Visible = false;
            tChartOnePD.Name = "tChartOnePD";
            tChartOnePD.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            tChartOnePD.Panel.Brush.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            tChartOnePD.Panel.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            tChartOnePD.Panel.MarginBottom = 0D;
            tChartOnePD.Panel.MarginLeft = 1D;
            tChartOnePD.Panel.MarginRight = 1D;
            tChartOnePD.Panel.MarginTop = 0D;
            tChartOnePD.Panel.Shadow.Visible = false;
            tChartOnePD.SubFooter.Font.Shadow.Visible = false;
            tChartOnePD.SubFooter.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.SubFooter.Shadow.Visible = false;
            tChartOnePD.SubHeader.Font.Shadow.Visible = false;
            tChartOnePD.SubHeader.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartOnePD.SubHeader.Shadow.Visible = false;

            tChartOnePD.Walls.Back.AutoHide = false;
            tChartOnePD.Walls.Back.Shadow.Visible = false;
            tChartOnePD.Walls.Bottom.AutoHide = false;
            tChartOnePD.Walls.Bottom.Shadow.Visible = false;
            tChartOnePD.Walls.Left.AutoHide = false;
            tChartOnePD.Walls.Left.Shadow.Visible = false;
            tChartOnePD.Walls.Right.AutoHide = false;
            tChartOnePD.Walls.Right.Shadow.Visible = false;
            tChartOnePD.AfterDraw += tChartOnePD_AfterDraw;
            tChartOnePD.DoubleClick += tChartOnePD_DoubleClick;
            tChartOnePD.MouseDown += tChartInOne_MouseDown;
            tChartOnePD.MouseUp += tChartOnePD_MouseUp;
            //
            // tableLayoutPanel7
            //
            resources.ApplyResources(tableLayoutPanel7, "tableLayoutPanel7");
            tableLayoutPanel7.Controls.Add(tableLayoutPanel8, 0, 1);
            tableLayoutPanel7.Controls.Add(tableLayoutPanel9, 0, 0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            //
            // tableLayoutPanel8
            //
            resources.ApplyResources(tableLayoutPanel8, "tableLayoutPanel8");
            tableLayoutPanel8.Controls.Add(label20, 0, 0);
            tableLayoutPanel8.Controls.Add(listViewParamsOfPD, 0, 1);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            //
            // label20
            //
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            //
            // listViewParamsOfPD
            //
            listViewParamsOfPD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2 });
            resources.ApplyResources(listViewParamsOfPD, "listViewParamsOfPD");
            listViewParamsOfPD.FullRowSelect = true;
            listViewParamsOfPD.GridLines = true;
            listViewParamsOfPD.HideSelection = false;
            listViewParamsOfPD.Name = "listViewParamsOfPD";
            listViewParamsOfPD.UseCompatibleStateImageBehavior = false;
            listViewParamsOfPD.View = System.Windows.Forms.View.Details;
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
            tableLayoutPanel9.Controls.Add(listViewParamsOfSample, 0, 1);
            tableLayoutPanel9.Controls.Add(label21, 0, 0);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            //
            // listViewParamsOfSample
            //
            listViewParamsOfSample.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader3, columnHeader4 });
            resources.ApplyResources(listViewParamsOfSample, "listViewParamsOfSample");
            listViewParamsOfSample.FullRowSelect = true;
            listViewParamsOfSample.GridLines = true;
            listViewParamsOfSample.HideSelection = false;
            listViewParamsOfSample.Name = "listViewParamsOfSample";
            listViewParamsOfSample.UseCompatibleStateImageBehavior = false;
            listViewParamsOfSample.View = System.Windows.Forms.View.Details;
            //
            // columnHeader3
            //
            resources.ApplyResources(columnHeader3, "columnHeader3");
            //
            // columnHeader4
            //
            resources.ApplyResources(columnHeader4, "columnHeader4");
            //
            // label21
            //
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";

            //
            // panelMainGraphic_InOne
            //
            panelMainGraphic_InOne.Controls.Add(tableLayoutPanel5);
            resources.ApplyResources(panelMainGraphic_InOne, "panelMainGraphic_InOne");
            panelMainGraphic_InOne.Name = "panelMainGraphic_InOne";
            //
            // tableLayoutPanel5
            //
            resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
            tableLayoutPanel5.Controls.Add(panel3, 1, 0);
            tableLayoutPanel5.Controls.Add(panel4, 0, 0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            //
            // panel3
            //
            panel3.Controls.Add(tableLayoutPanel6);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            //
            // tableLayoutPanel6
            //
            resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
            tableLayoutPanel6.Controls.Add(trackBar1, 0, 1);
            tableLayoutPanel6.Controls.Add(label19, 0, 0);
            tableLayoutPanel6.Controls.Add(button5, 0, 2);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            //
            // trackBar1
            //
            trackBar1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(trackBar1, "trackBar1");
            trackBar1.Name = "trackBar1";
            trackBar1.Value = 10;
            trackBar1.MouseUp += trackBar1_MouseUp;
            //
            // label19
            //
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            //
            // button5
            //
            resources.ApplyResources(button5, "button5");
            button5.Name = "button5";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            //
            // panel4
            //
            panel4.Controls.Add(tChartInOne);
            resources.ApplyResources(panel4, "panel4");
            panel4.Name = "panel4";
            //
            // tChartInOne
            //
            tChartInOne.Aspect.ElevationFloat = 345;
            tChartInOne.Aspect.RotationFloat = 345;
            tChartInOne.Aspect.View3D = false;
            tChartInOne.Axes.Bottom.Automatic = true;
            tChartInOne.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartInOne.Axes.Bottom.Grid.ZPosition = 0D;
            tChartInOne.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            tChartInOne.Axes.Bottom.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Bottom.Labels.Shadow.Visible = false;
            tChartInOne.Axes.Bottom.Title.Font.Shadow.Visible = false;
            tChartInOne.Axes.Bottom.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Bottom.Title.Shadow.Visible = false;
            tChartInOne.Axes.Depth.AutomaticMaximum = false;
            tChartInOne.Axes.Depth.AutomaticMinimum = false;
            tChartInOne.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartInOne.Axes.Depth.Grid.Width = 2;
            tChartInOne.Axes.Depth.Grid.ZPosition = 0D;
            tChartInOne.Axes.Depth.Labels.Font.Shadow.Visible = false;
            tChartInOne.Axes.Depth.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Depth.Labels.Shadow.Visible = false;
            tChartInOne.Axes.Depth.Maximum = 10D;
            tChartInOne.Axes.Depth.Minimum = -10D;
            tChartInOne.Axes.Depth.Title.Font.Shadow.Visible = false;
            tChartInOne.Axes.Depth.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Depth.Title.Shadow.Visible = false;
            tChartInOne.Axes.DepthTop.AutomaticMaximum = false;
            tChartInOne.Axes.DepthTop.AutomaticMinimum = false;
            tChartInOne.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartInOne.Axes.DepthTop.Grid.ZPosition = 0D;
            tChartInOne.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            tChartInOne.Axes.DepthTop.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.DepthTop.Labels.Shadow.Visible = false;
            tChartInOne.Axes.DepthTop.Maximum = 10D;
            tChartInOne.Axes.DepthTop.Minimum = -10D;
            tChartInOne.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            tChartInOne.Axes.DepthTop.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.DepthTop.Title.Shadow.Visible = false;
            tChartInOne.Axes.Left.Automatic = true;
            tChartInOne.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartInOne.Axes.Left.Grid.ZPosition = 0D;
            tChartInOne.Axes.Left.Labels.Brush.Color = System.Drawing.Color.Black;
            tChartInOne.Axes.Left.Labels.CustomSize = 30;
            tChartInOne.Axes.Left.Labels.Font.Shadow.Visible = false;
            tChartInOne.Axes.Left.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Left.Labels.MultiLine = true;
            tChartInOne.Axes.Left.Labels.Shadow.Visible = false;
            tChartInOne.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            tChartInOne.Axes.Left.Title.Angle = 0;
            tChartInOne.Axes.Left.Title.Caption = "Incorrect parameter";
            tChartInOne.Axes.Left.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(169, 169, 169);
            tChartInOne.Axes.Left.Title.Font.Shadow.Visible = false;
            tChartInOne.Axes.Left.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Left.Title.Lines = new string[] { "Incorrect parameter" };
            tChartInOne.Axes.Left.Title.Shadow.Visible = false;
            tChartInOne.Axes.Left.Title.Visible = false;
            tChartInOne.Axes.Right.Automatic = true;
            tChartInOne.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartInOne.Axes.Right.Grid.ZPosition = 0D;
            tChartInOne.Axes.Right.Labels.CustomSize = 50;
            tChartInOne.Axes.Right.Labels.Font.Shadow.Visible = false;
            tChartInOne.Axes.Right.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Right.Labels.MultiLine = true;
            tChartInOne.Axes.Right.Labels.Shadow.Visible = false;
            tChartInOne.Axes.Right.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            tChartInOne.Axes.Right.Title.Font.Shadow.Visible = false;
            tChartInOne.Axes.Right.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Right.Title.Shadow.Visible = false;
            tChartInOne.Axes.Right.Visible = false;
            tChartInOne.Axes.Top.Automatic = true;
            tChartInOne.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChartInOne.Axes.Top.Grid.ZPosition = 0D;
            tChartInOne.Axes.Top.Labels.Font.Shadow.Visible = false;
            tChartInOne.Axes.Top.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Top.Labels.Shadow.Visible = false;
            tChartInOne.Axes.Top.Title.Font.Shadow.Visible = false;
            tChartInOne.Axes.Top.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Axes.Top.Title.Shadow.Visible = false;
            tChartInOne.Axes.Top.Visible = false;
            tChartInOne.BackColor = System.Drawing.Color.White;
            tChartInOne.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(tChartInOne, "tChartInOne");
            tChartInOne.Footer.Font.Shadow.Visible = false;
            tChartInOne.Footer.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Footer.Shadow.Visible = false;
            tChartInOne.Header.Alignment = System.Drawing.StringAlignment.Far;
            tChartInOne.Header.Font.Shadow.Visible = false;
            tChartInOne.Header.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Header.Lines = new string[] { "TeeChart" };
            tChartInOne.Header.Shadow.Visible = false;
            tChartInOne.Legend.Bottom = 0;
            tChartInOne.Legend.CustomPosition = true;
            tChartInOne.Legend.Font.Shadow.Visible = false;
            tChartInOne.Legend.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Legend.Left = 0;
            tChartInOne.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            tChartInOne.Legend.Right = 0;
            tChartInOne.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
            tChartInOne.Legend.Title.Font.Bold = true;
            tChartInOne.Legend.Title.Font.Shadow.Visible = false;
            tChartInOne.Legend.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.Legend.Title.Pen.Visible = false;
            tChartInOne.Legend.Title.Shadow.Visible = false;
            tChartInOne.Legend.Top = 0;
            tChartInOne.Legend.Visible = false;
            tChartInOne.Name = "tChartInOne";
            tChartInOne.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            tChartInOne.Panel.Brush.Color = System.Drawing.Color.White;
            tChartInOne.Panel.MarginBottom = 0D;
            tChartInOne.Panel.MarginLeft = 1D;
            tChartInOne.Panel.MarginRight = 0D;
            tChartInOne.Panel.MarginTop = 0D;
            tChartInOne.Panel.Shadow.Visible = false;
            tChartInOne.SubFooter.Font.Shadow.Visible = false;
            tChartInOne.SubFooter.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.SubFooter.Shadow.Visible = false;
            tChartInOne.SubFooter.Visible = false;
            tChartInOne.SubHeader.Font.Shadow.Visible = false;
            tChartInOne.SubHeader.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChartInOne.SubHeader.Shadow.Visible = false;
            tChartInOne.SubHeader.Visible = false;

            tChartInOne.Walls.Back.AutoHide = false;
            tChartInOne.Walls.Back.Shadow.Visible = false;
            tChartInOne.Walls.Bottom.AutoHide = false;
            tChartInOne.Walls.Bottom.Shadow.Visible = false;
            tChartInOne.Walls.Left.AutoHide = false;
            tChartInOne.Walls.Left.Shadow.Visible = false;
            tChartInOne.Walls.Right.AutoHide = false;
            tChartInOne.Walls.Right.Shadow.Visible = false;
            tChartInOne.AfterDraw += tChartInOne_AfterDraw;
            tChartInOne.MouseDown += tChartInOne_MouseDown;
            tChartInOne.MouseUp += tChartInOne_MouseUp;
            //
            // tabPage2
            //
            tabPage2.Controls.Add(tabControl2);
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Name = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            //
            // tabControl2
            //
            tabControl2.Controls.Add(tabPage3);
            resources.ApplyResources(tabControl2, "tabControl2");
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            //
            // tabPage3
            //
            tabPage3.Controls.Add(groupBox8);
            tabPage3.Controls.Add(groupBox3);
            tabPage3.Controls.Add(groupBox2);
            tabPage3.Controls.Add(groupBox1);
            tabPage3.Controls.Add(label4);
            tabPage3.Controls.Add(textBoxSize);
            tabPage3.Controls.Add(label3);
            tabPage3.Controls.Add(textBoxNum);
            tabPage3.Controls.Add(label2);
            tabPage3.Controls.Add(textBoxTime);
            resources.ApplyResources(tabPage3, "tabPage3");
            tabPage3.Name = "tabPage3";
            tabPage3.UseVisualStyleBackColor = true;
            //
            // groupBox8
            //
            groupBox8.Controls.Add(label25);
            groupBox8.Controls.Add(textBox2);
            resources.ApplyResources(groupBox8, "groupBox8");
            groupBox8.Name = "groupBox8";
            groupBox8.TabStop = false;
            //
            // label25
            //
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            //
            // textBox2
            //
            resources.ApplyResources(textBox2, "textBox2");
            textBox2.Name = "textBox2";
            //
            // groupBox3
            //
            groupBox3.Controls.Add(textBoxATime);
            groupBox3.Controls.Add(textBoxAKu);
            groupBox3.Controls.Add(label12);
            groupBox3.Controls.Add(label11);
            groupBox3.Controls.Add(label10);
            groupBox3.Controls.Add(textBoxALen);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            //
            // textBoxATime
            //
            resources.ApplyResources(textBoxATime, "textBoxATime");
            textBoxATime.Name = "textBoxATime";
            //
            // textBoxAKu
            //
            resources.ApplyResources(textBoxAKu, "textBoxAKu");
            textBoxAKu.Name = "textBoxAKu";
            //
            // label12
            //
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            //
            // label11
            //
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            //
            // label10
            //
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            //
            // textBoxALen
            //
            resources.ApplyResources(textBoxALen, "textBoxALen");
            textBoxALen.Name = "textBoxALen";
            //
            // groupBox2
            //
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(textBoxQ);
            groupBox2.Controls.Add(textBoxFreq);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            //
            // label9
            //
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            //
            // label8
            //
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            //
            // textBoxQ
            //
            resources.ApplyResources(textBoxQ, "textBoxQ");
            textBoxQ.Name = "textBoxQ";
            //
            // textBoxFreq
            //
            resources.ApplyResources(textBoxFreq, "textBoxFreq");
            textBoxFreq.Name = "textBoxFreq";
            //
            // groupBox1
            //
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(textBoxTreg);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(textBoxPCL);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(textBoxHV);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            //
            // label7
            //
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            //
            // textBoxTreg
            //
            resources.ApplyResources(textBoxTreg, "textBoxTreg");
            textBoxTreg.Name = "textBoxTreg";
            //
            // label6
            //
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            //
            // textBoxPCL
            //
            resources.ApplyResources(textBoxPCL, "textBoxPCL");
            textBoxPCL.Name = "textBoxPCL";
            //
            // label5
            //
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            //
            // textBoxHV
            //
            resources.ApplyResources(textBoxHV, "textBoxHV");
            textBoxHV.Name = "textBoxHV";
            //
            // label4
            //
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            //
            // textBoxSize
            //
            resources.ApplyResources(textBoxSize, "textBoxSize");
            textBoxSize.Name = "textBoxSize";
            //
            // label3
            //
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            //
            // textBoxNum
            //
            resources.ApplyResources(textBoxNum, "textBoxNum");
            textBoxNum.Name = "textBoxNum";
            //
            // label2
            //
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            //
            // textBoxTime
            //
            resources.ApplyResources(textBoxTime, "textBoxTime");
            textBoxTime.Name = "textBoxTime";
            //
            // tabPage5
            //
            tabPage5.Controls.Add(panel7);
            tabPage5.Controls.Add(panel6);
            resources.ApplyResources(tabPage5, "tabPage5");
            tabPage5.Name = "tabPage5";
            tabPage5.UseVisualStyleBackColor = true;
            //
            // panel7
            //
            panel7.Controls.Add(tChart3);
            resources.ApplyResources(panel7, "panel7");
            panel7.Name = "panel7";
            //
            // tChart3
            //
            tChart3.Aspect.ElevationFloat = 345;
            tChart3.Aspect.RotationFloat = 345;
            tChart3.Aspect.View3D = false;
            tChart3.Axes.Bottom.Automatic = true;
            tChart3.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.Bottom.Grid.ZPosition = 0D;
            tChart3.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.Bottom.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Bottom.Labels.Shadow.Visible = false;
            tChart3.Axes.Bottom.Title.Caption = "нс";
            tChart3.Axes.Bottom.Title.Font.Shadow.Visible = false;
            tChart3.Axes.Bottom.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Bottom.Title.Lines = new string[] { "нс" };
            tChart3.Axes.Bottom.Title.Shadow.Visible = false;
            tChart3.Axes.Depth.AutomaticMaximum = false;
            tChart3.Axes.Depth.AutomaticMinimum = false;
            tChart3.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.Depth.Grid.Width = 2;
            tChart3.Axes.Depth.Grid.ZPosition = 0D;
            tChart3.Axes.Depth.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.Depth.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Depth.Labels.Shadow.Visible = false;
            tChart3.Axes.Depth.Labels.Visible = false;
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
            tChart3.Axes.DepthTop.Labels.Visible = false;
            tChart3.Axes.DepthTop.Maximum = 10D;
            tChart3.Axes.DepthTop.Minimum = -10D;
            tChart3.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            tChart3.Axes.DepthTop.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.DepthTop.Title.Shadow.Visible = false;
            tChart3.Axes.Left.Automatic = true;
            tChart3.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.Left.Grid.ZPosition = 0D;
            tChart3.Axes.Left.Labels.Brush.Color = System.Drawing.Color.Black;
            tChart3.Axes.Left.Labels.CustomSize = 30;
            tChart3.Axes.Left.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.Left.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Left.Labels.MultiLine = true;
            tChart3.Axes.Left.Labels.Shadow.Visible = false;
            tChart3.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            tChart3.Axes.Left.Title.Angle = 0;
            tChart3.Axes.Left.Title.Caption = "В";
            tChart3.Axes.Left.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(169, 169, 169);
            tChart3.Axes.Left.Title.Font.Shadow.Visible = false;
            tChart3.Axes.Left.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Left.Title.Lines = new string[] { "В" };
            tChart3.Axes.Left.Title.Shadow.Visible = false;
            tChart3.Axes.Right.Automatic = true;
            tChart3.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart3.Axes.Right.Grid.ZPosition = 0D;
            tChart3.Axes.Right.Labels.Font.Shadow.Visible = false;
            tChart3.Axes.Right.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart3.Axes.Right.Labels.Shadow.Visible = false;
            tChart3.Axes.Right.Labels.Visible = false;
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
            tChart3.Axes.Top.Labels.Visible = false;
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
            tChart3.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            tChart3.Panel.Brush.Color = System.Drawing.Color.White;
            tChart3.Panel.MarginBottom = 0D;
            tChart3.Panel.MarginLeft = 1D;
            tChart3.Panel.MarginRight = 1D;
            tChart3.Panel.MarginTop = 0D;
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
            tChart3.AfterDraw += tChart3_AfterDraw;
            tChart3.DoubleClick += tChart3_DoubleClick;
            tChart3.MouseDown += tChart3_MouseDown;
            tChart3.MouseUp += tChart3_MouseUp;
            //
            // panel6
            //
            panel6.Controls.Add(button4);
            panel6.Controls.Add(label15);
            panel6.Controls.Add(label13);
            panel6.Controls.Add(checkBoxFilterC);
            panel6.Controls.Add(textBoxHightC);
            panel6.Controls.Add(textBoxLowC);
            resources.ApplyResources(panel6, "panel6");
            panel6.Name = "panel6";
            //
            // button4
            //
            resources.ApplyResources(button4, "button4");
            button4.Name = "button4";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            //
            // label15
            //
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            //
            // label13
            //
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            //
            // checkBoxFilterC
            //
            resources.ApplyResources(checkBoxFilterC, "checkBoxFilterC");
            checkBoxFilterC.Name = "checkBoxFilterC";
            checkBoxFilterC.UseVisualStyleBackColor = true;
            checkBoxFilterC.CheckedChanged += checkBoxFilterC_CheckedChanged;
            //
            // textBoxHightC
            //
            textBoxHightC.BackColor = System.Drawing.Color.White;
            textBoxHightC.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(textBoxHightC, "textBoxHightC");
            textBoxHightC.Name = "textBoxHightC";
            textBoxHightC.KeyPress += textBoxHightC_KeyPress;
            //
            // textBoxLowC
            //
            textBoxLowC.BackColor = System.Drawing.Color.White;
            textBoxLowC.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(textBoxLowC, "textBoxLowC");
            textBoxLowC.Name = "textBoxLowC";
            textBoxLowC.KeyPress += textBoxLowC_KeyPress;
            //
            // tabPage4
            //
            tabPage4.Controls.Add(tableLayoutPanel4);
            resources.ApplyResources(tabPage4, "tabPage4");
            tabPage4.Name = "tabPage4";
            tabPage4.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel4
            //
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(tChart4, 0, 0);
            tableLayoutPanel4.Controls.Add(panelTestTan, 0, 1);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            //
            // tChart4
            //
            tChart4.Aspect.ElevationFloat = 345;
            tChart4.Aspect.RotationFloat = 345;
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
            tChart4.Axes.DepthTop.Maximum = 10D;
            tChart4.Axes.DepthTop.Minimum = -10D;
            tChart4.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            tChart4.Axes.DepthTop.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.DepthTop.Title.Shadow.Visible = false;
            tChart4.Axes.Left.Automatic = true;
            tChart4.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart4.Axes.Left.Grid.ZPosition = 0D;
            tChart4.Axes.Left.Labels.Brush.Color = System.Drawing.Color.Black;
            tChart4.Axes.Left.Labels.CustomSize = 40;
            tChart4.Axes.Left.Labels.Font.Shadow.Visible = false;
            tChart4.Axes.Left.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Left.Labels.MultiLine = true;
            tChart4.Axes.Left.Labels.Shadow.Visible = false;
            tChart4.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            tChart4.Axes.Left.Title.Angle = 0;
            tChart4.Axes.Left.Title.Caption = "Incorrect parameter";
            tChart4.Axes.Left.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(169, 169, 169);
            tChart4.Axes.Left.Title.Font.Shadow.Visible = false;
            tChart4.Axes.Left.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Left.Title.Lines = new string[] { "Incorrect parameter" };
            tChart4.Axes.Left.Title.Shadow.Visible = false;
            tChart4.Axes.Left.Title.Visible = false;
            tChart4.Axes.Right.Automatic = true;
            tChart4.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            tChart4.Axes.Right.Grid.ZPosition = 0D;
            tChart4.Axes.Right.Labels.Font.Shadow.Visible = false;
            tChart4.Axes.Right.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Right.Labels.Shadow.Visible = false;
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
            tChart4.Axes.Top.Title.Font.Shadow.Visible = false;
            tChart4.Axes.Top.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Axes.Top.Title.Shadow.Visible = false;

            tChart4.BackColor = System.Drawing.Color.White;
            tChart4.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(tChart4, "tChart4");
            tChart4.Footer.Font.Shadow.Visible = false;
            tChart4.Footer.Font.Unit = System.Drawing.GraphicsUnit.World;
            tChart4.Footer.Shadow.Visible = false;
            tChart4.Header.Alignment = System.Drawing.StringAlignment.Far;
            tChart4.Header.Font.Shadow.Visible = false;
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
            tChart4.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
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
            // panelTestTan
            //
            panelTestTan.Controls.Add(button3);
            panelTestTan.Controls.Add(textBox1);
            panelTestTan.Controls.Add(groupBox5);
            panelTestTan.Controls.Add(buttonCalcTAN);
            resources.ApplyResources(panelTestTan, "panelTestTan");
            panelTestTan.Name = "panelTestTan";
            //
            // button3
            //
            resources.ApplyResources(button3, "button3");
            button3.Name = "button3";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click_2;
            //
            // textBox1
            //
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            //
            // groupBox5
            //
            groupBox5.Controls.Add(textBoxTan2);
            groupBox5.Controls.Add(label18);
            groupBox5.Controls.Add(textBoxС2);
            groupBox5.Controls.Add(label16);
            groupBox5.Controls.Add(textBoxFreq2);
            groupBox5.Controls.Add(label14);
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            //
            // textBoxTan2
            //
            resources.ApplyResources(textBoxTan2, "textBoxTan2");
            textBoxTan2.Name = "textBoxTan2";
            textBoxTan2.ReadOnly = true;
            //
            // label18
            //
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            //
            // textBoxС2
            //
            resources.ApplyResources(textBoxС2, "textBoxС2");
            textBoxС2.Name = "textBoxС2";
            textBoxС2.ReadOnly = true;
            //
            // label16
            //
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            //
            // textBoxFreq2
            //
            resources.ApplyResources(textBoxFreq2, "textBoxFreq2");
            textBoxFreq2.Name = "textBoxFreq2";
            textBoxFreq2.ReadOnly = true;
            //
            // label14
            //
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            //
            // buttonCalcTAN
            //
            resources.ApplyResources(buttonCalcTAN, "buttonCalcTAN");
            buttonCalcTAN.Name = "buttonCalcTAN";
            buttonCalcTAN.UseVisualStyleBackColor = true;
            buttonCalcTAN.Click += button3_Click_1;
            //
            // tabPage6
            //
            tabPage6.Controls.Add(pictureBox1);
            resources.ApplyResources(tabPage6, "tabPage6");
            tabPage6.Name = "tabPage6";
            tabPage6.UseVisualStyleBackColor = true;
            //
            // pictureBox1
            //
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            //
            // contextMenuStrip1
            //
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem2, toolStripMenuItem1, добавитьВСписокНаблюденияToolStripMenuItem, удалитьToolStripMenuItem, свойстваToolStripMenuItem, toolStripMenuItem3, папкаРегистрацииToolStripMenuItem, открытьПапкуВПроводникеToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(contextMenuStrip1, "contextMenuStrip1");
            //
            // toolStripMenuItem2
            //
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Tag = "0";
            toolStripMenuItem2.Click += фазаАToolStripMenuItem_Click;
            //
            // toolStripMenuItem1
            //
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Tag = "1";
            toolStripMenuItem1.Click += фазаАToolStripMenuItem_Click;
            //
            // добавитьВСписокНаблюденияToolStripMenuItem
            //
            resources.ApplyResources(добавитьВСписокНаблюденияToolStripMenuItem, "добавитьВСписокНаблюденияToolStripMenuItem");
            добавитьВСписокНаблюденияToolStripMenuItem.Name = "добавитьВСписокНаблюденияToolStripMenuItem";
            добавитьВСписокНаблюденияToolStripMenuItem.Tag = "2";
            добавитьВСписокНаблюденияToolStripMenuItem.Click += фазаАToolStripMenuItem_Click;
            //
            // удалитьToolStripMenuItem
            //
            resources.ApplyResources(удалитьToolStripMenuItem, "удалитьToolStripMenuItem");
            удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            удалитьToolStripMenuItem.Click += удалитьToolStripMenuItem_Click;
            //
            // свойстваToolStripMenuItem
            //
            resources.ApplyResources(свойстваToolStripMenuItem, "свойстваToolStripMenuItem");
            свойстваToolStripMenuItem.Name = "свойстваToolStripMenuItem";
            свойстваToolStripMenuItem.Click += свойстваToolStripMenuItem_Click;
            //
            // toolStripMenuItem3
            //
            resources.ApplyResources(toolStripMenuItem3, "toolStripMenuItem3");
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Click += toolStripMenuItem3_Click_1;
            //
            // папкаРегистрацииToolStripMenuItem
            //
            resources.ApplyResources(папкаРегистрацииToolStripMenuItem, "папкаРегистрацииToolStripMenuItem");
            папкаРегистрацииToolStripMenuItem.Name = "папкаРегистрацииToolStripMenuItem";
            папкаРегистрацииToolStripMenuItem.Click += папкаРегистрацииToolStripMenuItem_Click;
            //
            // открытьПапкуВПроводникеToolStripMenuItem
            //
            resources.ApplyResources(открытьПапкуВПроводникеToolStripMenuItem, "открытьПапкуВПроводникеToolStripMenuItem");
            открытьПапкуВПроводникеToolStripMenuItem.Name = "открытьПапкуВПроводникеToolStripMenuItem";
            открытьПапкуВПроводникеToolStripMenuItem.Click += открытьПапкуВПроводникеToolStripMenuItem_Click;
            //
            // saveFileDialogPDP
            //
            saveFileDialogPDP.FileOk += saveFileDialogPDP_FileOk;
            //
            // openFileDialog1
            //
            openFileDialog1.FileOk += openFileDialog1_FileOk;
            //
            // BottomToolStripPanel
            //
            resources.ApplyResources(BottomToolStripPanel, "BottomToolStripPanel");
            BottomToolStripPanel.Name = "BottomToolStripPanel";
            BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            //
            // TopToolStripPanel
            //
            resources.ApplyResources(TopToolStripPanel, "TopToolStripPanel");
            TopToolStripPanel.Name = "TopToolStripPanel";
            TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            //
            // RightToolStripPanel
            //
            resources.ApplyResources(RightToolStripPanel, "RightToolStripPanel");
            RightToolStripPanel.Name = "RightToolStripPanel";
            RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            //
            // LeftToolStripPanel
            //
            resources.ApplyResources(LeftToolStripPanel, "LeftToolStripPanel");
            LeftToolStripPanel.Name = "LeftToolStripPanel";
            LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            //
            // ContentPanel
            //
            resources.ApplyResources(ContentPanel, "ContentPanel");
            //
            // toolStrip1
            //
            toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, toolStripButton1, toolStripButton2, toolStripButton4, toolStripButton3, toolStripSeparator2, toolStripButton6, toolStripSeparator3, toolStripButton8, toolStripSeparator4, toolStripButton7 });
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            toolStrip1.ItemClicked += toolStrip1_ItemClicked;
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            //
            // toolStripButton1
            //
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton1, "toolStripButton1");
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Click += выходToolStripMenuItem_Click;
            //
            // toolStripButton2
            //
            toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton2, "toolStripButton2");
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Click += создатьВыборкуToolStripMenuItem_Click;
            //
            // toolStripButton4
            //
            toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton4, "toolStripButton4");
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Click += открытьВыборкуToolStripMenuItem_Click;
            //
            // toolStripButton3
            //
            toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton3, "toolStripButton3");
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Click += показатьВыборкуToolStripMenuItem_Click;
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            //
            // toolStripButton6
            //
            toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton6, "toolStripButton6");
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Click += сохранитьОбразПрибораВФайлToolStripMenuItem_Click;
            //
            // toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            //
            // toolStripButton8
            //
            toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton8, "toolStripButton8");
            toolStripButton8.Name = "toolStripButton8";
            toolStripButton8.Click += toolStripButton8_Click;
            //
            // toolStripSeparator4
            //
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            //
            // toolStripButton7
            //
            toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton7, "toolStripButton7");
            toolStripButton7.Name = "toolStripButton7";
            toolStripButton7.Click += настройкиToolStripMenuItem_Click;
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(tabControl1, 1, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // tableLayoutPanel2
            //
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(button1, 0, 7);
            tableLayoutPanel2.Controls.Add(label1, 0, 1);
            tableLayoutPanel2.Controls.Add(dateTimePicker1, 0, 2);
            tableLayoutPanel2.Controls.Add(toolStrip1, 0, 0);
            tableLayoutPanel2.Controls.Add(treeView1, 0, 5);
            tableLayoutPanel2.Controls.Add(button2, 0, 4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            //
            // button1
            //
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click_1;
            //
            // Form1
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            KeyPreview = true;
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            Activated += Form1_Activated;
            FormClosed += Form1_FormClosed;
            Load += Form1_Load;
            KeyDown += Form1_KeyDown_1;
            KeyPress += Form1_KeyPress;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            panelGraphics_InOne.ResumeLayout(false);
            tableLayoutPanel_InOneMain.ResumeLayout(false);
            tableLayoutPanel_InOneControls.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            panelMainGraphic_InOne.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            panel3.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar1).EndInit();
            panel4.ResumeLayout(false);

            tabPage2.ResumeLayout(false);
            tabControl2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPage5.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            tabPage4.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            panelTestTan.ResumeLayout(false);
            panelTestTan.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();

            tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem данныеКАнализуToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem создатьВыборкуToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem открытьВыборкуToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сервисToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.ToolStripMenuItem сохранитьВыборкуToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem показатьВыборкуToolStripMenuItem;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem настройкиПрограммыToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panelGraphics_InOne;
        private System.Windows.Forms.Panel panelMainGraphic_InOne;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_InOneMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_InOneControls;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ListView listViewParamsOfPD;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.ListView listViewParamsOfSample;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxATime;
        private System.Windows.Forms.TextBox textBoxAKu;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxALen;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxQ;
        private System.Windows.Forms.TextBox textBoxFreq;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxTreg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxPCL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxHV;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxTime;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panelTestTan;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBoxTan2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxС2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxFreq2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button buttonCalcTAN;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.ToolStripMenuItem видToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem панельИнструментовToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem добавитьВСписокНаблюденияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem свойстваToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem папкаРегистрацииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem открытьПапкуВПроводникеToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem инструментыToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialogPDP;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        public System.Windows.Forms.ToolStripMenuItem удалённоеУправлениеToolStripMenuItem1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBoxFilterC;
        private System.Windows.Forms.TextBox textBoxHightC;
        private System.Windows.Forms.TextBox textBoxLowC;
        private System.Windows.Forms.Button button5;
    }
}

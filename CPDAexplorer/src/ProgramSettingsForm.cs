/*
 * Edits a shared ProgrammSettings object through a two-tab WinForms dialog. The first tab covers
 * the language, WLAN or USB choice, destination IPv4 address and port, and base folder; the second
 * covers report format, number and folder plus several numeric and check-box values. The
 * constructor sets the thread culture from the stored language before InitializeComponent so the
 * localized resources load, then SelectSettings copies the settings into the controls. Most
 * handlers write into the settings as soon as the user edits a control. The network endpoint is
 * written only when OK validates it, and that is the only path that sets dataOK to true.
 */
using System;

using System.Collections.Generic;

using System.ComponentModel;

using System.Drawing;

using System.Data;


using System.Text;

using System.Windows.Forms;



namespace CPDAexplorer

{
    /// <summary>

    /// Предназначено для изменения настроек программы, связанных

    /// с интерфейсом пользователя

    /// </summary>



    public class ProgramSettingsForm : Form
    {

        /// <summary>
        /// Cleared on Load and by Cancel; only button1_Click sets it to true, after the address and
        /// port parse. It is public, so its value after Close tells whether OK succeeded.
        /// </summary>
        public bool dataOK;

        /// <summary>
        /// The settings object passed to the constructor. The form edits it in place rather than a
        /// copy, so every holder of the same reference sees each change at once.
        /// </summary>
        private ProgrammSettings PS;

        private Button button1;
        private Button button2;
        private Label label3;
        private TextBox textBoxNTop;
        private ToolTip toolTip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox textBoxNDefects;
        private Label label5;
        private FolderBrowserDialog folderBrowserDialog1;
        private GroupBox groupBox2;
        private Label label11;
        private TextBox textBoxPort;
        private Label label10;
        private TextBox textBoxIPadr0;
        private Label label9;
        private Label label8;
        private RadioButton radioButtonWLAN;
        private RadioButton radioButtonUSB;
        private Label label14;
        private Label label13;
        private Label label12;
        private TextBox textBoxIPadr3;
        private TextBox textBoxIPadr2;
        private TextBox textBoxIPadr1;
        private CheckBox checkBoxShowAddErrors;
        private Label label2;
        private ComboBox comboBoxEdIzmPD;
        private GroupBox groupBox1;
        private RadioButton radioButton4;
        private PictureBox pictureBox4;
        private PictureBox pictureBox1;
        private RadioButton radioButton3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Label label7;
        private TextBox textBoxDirReport;
        private Button button5;
        private Button button4_;
        private TextBox textBoxNum_;
        private Label label4_;
        private ComboBox comboBoxFormat;
        private Label label1;
        private Button button3_;
        private GroupBox groupBox3;
        private TextBox textBox1;
        private Button buttonselect;
        private Button buttondefault;
        /// <summary>
        /// Owns toolTip1, which InitializeComponent creates with it, and is disposed together with
        /// the form.
        /// </summary>
        private IContainer components = null;



        /// <summary>
        /// Order matters here. The thread cultures are set first because the ApplyResources calls
        /// in InitializeComponent and the Properties.Resources strings read CurrentUICulture.
        /// SelectSettings comes last because it fills controls that exist, with handlers wired,
        /// only after InitializeComponent. A language code other than en, ru, es or zh leaves the
        /// thread cultures unchanged. The new culture stays on the calling thread after the form
        /// closes.
        /// </summary>
        public ProgramSettingsForm(ProgrammSettings _PS)
        {

            PS = _PS;

            if (PS.Language == "en")
            {

                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");

                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");

            }

            if (PS.Language == "ru")
            {

                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");

                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");

            }

            if (PS.Language == "es")
            {

                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");

                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");

            }


            if (PS.Language == "zh")
            {

                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh");

                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh");

            }


            foreach (Control obj_ in this.Controls)
            {

                // Starts at ru-RU and is replaced only for en, es or zh, so an empty or unknown
                // code falls back to the Russian resources in this walk.
                string culture = "ru-RU";

                ComponentResourceManager resmng = new ComponentResourceManager(typeof(ProgramSettingsForm));



                if (PS.Language == "en") culture = "en-GB";

                if (PS.Language == "es") culture = "es-ES";
                if (PS.Language == "zh") culture = "zh";


                resmng.ApplyResources(obj_, obj_.Name, new System.Globalization.CultureInfo(culture));

                // The nested loops reach controls up to four levels below the form; deeper
                // controls are not visited.
                if (obj_.HasChildren)
                {

                    foreach (Control obj_2 in obj_.Controls)
                    {

                        resmng = new ComponentResourceManager(typeof(ProgramSettingsForm));

                        resmng.ApplyResources(obj_2, obj_2.Name, new System.Globalization.CultureInfo(culture));

                        if (obj_2.HasChildren)
                        {

                            foreach (Control obj_3 in obj_2.Controls)
                            {

                                resmng = new ComponentResourceManager(typeof(ProgramSettingsForm));

                                resmng.ApplyResources(obj_3, obj_3.Name, new System.Globalization.CultureInfo(culture));

                                if (obj_3.HasChildren)
                                {

                                    foreach (Control obj_4 in obj_3.Controls)
                                    {

                                        resmng = new ComponentResourceManager(typeof(ProgramSettingsForm));

                                        resmng.ApplyResources(obj_4, obj_4.Name, new System.Globalization.CultureInfo(culture));

                                    }

                                }

                            }

                        }

                    }

                }

            }



            
            InitializeComponent();

            // An empty report folder becomes the application's startup folder, so SelectSettings
            // shows that path in the box.
            if (PS.ReportDirPath == "") PS.ReportDirPath = Application.StartupPath;

            // Runs after InitializeComponent, so it replaces the tooltip that the designer code
            // loaded for this box from the form's resources.
            toolTip1.SetToolTip(textBoxNTop, Properties.Resources.strNumRedPD);
            SelectSettings();

        }

        private void listBox1_MouseClick(object sender, MouseEventArgs e)

        {

            SelectSettings();

        }

        /// <summary>
        /// Copies PS into the controls. Assigning SelectedIndex or Checked raises the handlers
        /// wired in InitializeComponent, which write the same values back into PS. PS.EdIzm and the
        /// cast PS.Format must be valid item positions (the combos hold three and two items); an
        /// out-of-range index throws ArgumentOutOfRangeException.
        /// </summary>
        private void SelectSettings()
        {

            comboBoxEdIzmPD.SelectedIndex = PS.EdIzm;
            checkBoxShowAddErrors.Checked = PS.ShowAddErrors;

            textBoxNTop.Text = PS.ColorTopPD.ToString();
            comboBoxFormat.SelectedIndex = (int)PS.Format;
            textBoxNum_.Text = PS.NumberReport;
            textBoxNDefects.Text = PS.nDefects.ToString();

            if (PS.ReportDirPath != "") textBoxDirReport.Text = PS.ReportDirPath; else textBoxDirReport.Text = Properties.Resources.strDesktop;
            // Checking one radio button in groupBox1 clears its siblings automatically. Each
            // branch therefore ends with one language button checked, even where a sibling is not
            // set to false explicitly.
            if (PS.Language == "ru")
            {

                radioButton1.Checked = true;
                radioButton2.Checked = false;
                radioButton3.Checked = false;
                radioButton4.Checked = false;

            }

            if (PS.Language == "en")
            {

                radioButton1.Checked = false;
                radioButton2.Checked = true;
                radioButton3.Checked = false;
                radioButton4.Checked = false;
            }
            if (PS.Language == "es")
            {

                radioButton1.Checked = false;
                radioButton3.Checked = false;
                radioButton3.Checked = true;
                radioButton4.Checked = false;

            }

            if (PS.Language == "zh")
            {

                radioButton1.Checked = false;
                radioButton3.Checked = false;
                radioButton3.Checked = false;
                radioButton4.Checked = true;

            }

            // An empty or null language is normalised to ru here, so merely opening the form
            // changes PS.
            if ((PS.Language == "") || (PS.Language == null))
            {
                PS.Language = "ru"; radioButton1.Checked = true; radioButton2.Checked = false;
            }
            textBoxPort.Text = PS.DestSocket.Port.ToString();

            byte[] bytes = PS.DestSocket.Address.GetAddressBytes();
            textBoxIPadr0.Text = bytes[0].ToString();
            textBoxIPadr1.Text = bytes[1].ToString();
            textBoxIPadr2.Text = bytes[2].ToString();
            textBoxIPadr3.Text = bytes[3].ToString();
            textBox1.Text = PS.BasePath;
            if (PS.Dinterface == DataInterface.WLAN) radioButtonWLAN.Checked = true; else radioButtonUSB.Checked = true;
        }

        /// <summary>
        /// Validates all five fields before touching PS. Convert.ToByte throws FormatException on
        /// empty or non-numeric text and OverflowException outside 0..255 (for example "256" or
        /// "-1"). The port test reuses OverflowException for values outside IPEndPoint's 0..65535
        /// range. One catch reports all of these and returns with the form open and dataOK
        /// unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            byte adr0, adr1, adr2, adr3;

            int port;


            try
            {

                adr0 = Convert.ToByte(textBoxIPadr0.Text);
                adr1 = Convert.ToByte(textBoxIPadr1.Text);
                adr2 = Convert.ToByte(textBoxIPadr2.Text);
                adr3 = Convert.ToByte(textBoxIPadr3.Text);
                port = Convert.ToInt32(textBoxPort.Text);
                if (port < System.Net.IPEndPoint.MinPort || port > System.Net.IPEndPoint.MaxPort) throw new OverflowException();

            }

            catch
            {

                MessageBox.Show(Properties.Resources.strInvalidNetworkSettings, Properties.Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            // Only the endpoint is stored here. The other settings were already written into PS by
            // their own handlers, so dataOK is what marks the dialog as confirmed.
            PS.DestSocket = new System.Net.IPEndPoint(new System.Net.IPAddress(new byte[] { adr0, adr1, adr2, adr3 }), port);

            dataOK = true;

            Close();

        }


        private void ProgramSettingsForm_Load(object sender, EventArgs e)

        {

            // Resets the result whenever the form loads; only button1_Click sets it back to true.
            dataOK = false;

        }



        private void button2_Click(object sender, EventArgs e)

        {

            dataOK = false;

            Close();
        }



        private void comboBoxEdIzmPD_SelectedIndexChanged(object sender, EventArgs e)

        {

            PS.EdIzm = (byte)comboBoxEdIzmPD.SelectedIndex;

        }



        private void checkBoxShowAddErrors_CheckedChanged(object sender, EventArgs e)

        {

            PS.ShowAddErrors = checkBoxShowAddErrors.Checked;

        }



        private void panel2_Paint(object sender, PaintEventArgs e)

        {



        }



        /// <summary>
        /// Stores the number when focus leaves the box. On bad text it shows a message and leaves
        /// both the text and PS.ColorTopPD as they were.
        /// </summary>
        private void textBoxNTop_Leave(object sender, EventArgs e)
        {

            try
            {

                PS.ColorTopPD = Convert.ToInt32(textBoxNTop.Text);

            }

            catch
            {

                MessageBox.Show(Properties.Resources.strInvalidValue);

            }

        }



        private void textBoxNTop_KeyPress(object sender, KeyPressEventArgs e)

        {

            // Character 13 is Enter, and other keys pass through untouched. On text
            // Convert.ToInt32 rejects, for example "abc" or a value beyond Int32, the box is reset
            // to the stored number.
            if (Convert.ToUInt32(e.KeyChar) == 13)

            {

                try

                {

                    PS.ColorTopPD = Convert.ToInt32(textBoxNTop.Text);

                }

                catch
                {

                    MessageBox.Show(Properties.Resources.strInvalidValue);

                    textBoxNTop.Text = PS.ColorTopPD.ToString();

                }

            }

        }



        private void comboBoxFormat_SelectedIndexChanged(object sender, EventArgs e)

        {

            // Index 0 is refused: a message is shown and the selection is taken back from
            // PS.Format. Index 1 stores ReportFormat.Pdf, and resetting to index 1 re-enters this
            // handler and does the same.
            if (comboBoxFormat.SelectedIndex == 0)

            {

                MessageBox.Show(Properties.Resources.strOptionDisableInThisVersion);

                comboBoxFormat.SelectedIndex = (int)PS.Format;

            }

            if (comboBoxFormat.SelectedIndex == 1)

            {

                PS.Format = ReportFormat.Pdf;

            }

        }



        /// <summary>
        /// Sets the report number to 1 in both PS and the box without going through the Enter
        /// validation.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)

        {

            PS.NumberReport = "1";

            textBoxNum_.Text = "1";

        }



        /// <summary>
        /// Unlocks the number box for editing; textBoxNum_KeyPress locks it again after a valid
        /// entry.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)

        {

            textBoxNum_.Enabled = true;

            textBoxNum_.SelectAll();

        }



        private void textBoxNum_KeyPress(object sender, KeyPressEventArgs e)

        {

            if (Convert.ToUInt32(e.KeyChar) == 13)

            {

                try

                {

                    // Parses only to validate; nn is discarded and the text is stored as typed, so
                    // "007" is saved as "007", not "7". Invalid text keeps the box enabled and
                    // restores the last stored number.
                    int nn = Convert.ToInt32(textBoxNum_.Text);

                    textBoxNum_.Enabled = false; PS.NumberReport = textBoxNum_.Text;

                }

                catch
                {

                    MessageBox.Show(Properties.Resources.strInvalidValue);

                    textBoxNum_.Text = PS.NumberReport;

                }

            }

        }



        private void textBoxNDefects_KeyPress(object sender, KeyPressEventArgs e)

        {

            // Uses the same Enter pattern as textBoxNTop. Any value Convert.ToInt32 accepts is
            // stored, including zero and negative numbers.
            if (Convert.ToUInt32(e.KeyChar) == 13)

            {

                try

                {

                    PS.nDefects = Convert.ToInt32(textBoxNDefects.Text);

                }

                catch
                {

                    MessageBox.Show(Properties.Resources.strInvalidValue);

                    textBoxNDefects.Text = PS.nDefects.ToString();

                }

            }

        }



        private void tabPage2_Click(object sender, EventArgs e)

        {



        }

        /// <summary>
        /// Also stores the count on focus loss, so a number typed without pressing Enter is kept.
        /// Bad text is reverted to the stored count.
        /// </summary>
        private void textBoxNDefects_Leave(object sender, EventArgs e)

        {

            try

            {

                PS.nDefects = Convert.ToInt32(textBoxNDefects.Text);

            }

            catch
            {

                MessageBox.Show(Properties.Resources.strInvalidValue);

                textBoxNDefects.Text = PS.nDefects.ToString();

            }

        }



        /// <summary>
        /// Stores the dialog's SelectedPath whenever it is non-empty, then refreshes the box from
        /// PS in either case.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)

        {

            folderBrowserDialog1.ShowDialog();

            if (folderBrowserDialog1.SelectedPath != "") PS.ReportDirPath = folderBrowserDialog1.SelectedPath;

            textBoxDirReport.Text = PS.ReportDirPath;

        }



        private void radioButton2_CheckedChanged(object sender, EventArgs e)

        {

            // Unchecking a button raises its handler as well, so only the checked one writes the
            // language.
            if (radioButton2.Checked) PS.Language = "en";

        }



        private void radioButton1_CheckedChanged(object sender, EventArgs e)

        {

            if (radioButton1.Checked) PS.Language = "ru";

        }



        private void textBoxImageScale_TextChanged(object sender, EventArgs e)

        {



        }



        private void SetLang(Control CC, string Culture)

        {

            foreach (Control obj_ in this.Controls)
            {

                ComponentResourceManager resmng = new ComponentResourceManager(typeof(ProgramSettingsForm));

                resmng.ApplyResources(obj_, obj_.Name, new System.Globalization.CultureInfo(Culture));

                if (obj_.Controls.Count != 0)
                {

                    SetLang(obj_, Culture);

                }

            }



        }



        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {

            if (radioButton3.Checked) PS.Language = "es";

        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {

            if (radioButton4.Checked) PS.Language = "zh";

        }

        private void radioButtonWLAN_CheckedChanged(object sender, EventArgs e)
        {
            // Fires when WLAN is checked and when it is unchecked. That second firing records USB
            // when radioButtonUSB, which has no handler of its own, is chosen.
            PS.Dinterface = radioButtonWLAN.Checked ? DataInterface.WLAN : DataInterface.USB;
        }

        /// <summary>
        /// Puts the base folder back to the application's startup folder.
        /// </summary>
        private void buttondefault_Click(object sender, EventArgs e)
        {
            PS.BasePath = Application.StartupPath;
            textBox1.Text = PS.BasePath;
        }

        /// <summary>
        /// Opens the shared folder dialog at the current base folder. A non-empty selection
        /// replaces PS.BasePath and the read-only text box.
        /// </summary>
        private void buttonselect_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = PS.BasePath;
            folderBrowserDialog1.ShowDialog();
            if (folderBrowserDialog1.SelectedPath != "")
            {
                PS.BasePath = folderBrowserDialog1.SelectedPath;
                textBox1.Text = PS.BasePath;
            }
        }

        /// <summary>
        /// Disposes components, and with it toolTip1, before the base Form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. tabPage1 holds groupBox1 (language buttons), groupBox2
        /// (address, port, WLAN/USB) and groupBox3 (base folder); tabPage2 holds the remaining
        /// fields; OK and Cancel sit on the form. Layout and text come from the form's resources
        /// under the current UI culture, and each event handler is attached here. radioButton1 and
        /// radioButtonUSB start checked until SelectSettings overrides them from PS.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgramSettingsForm));
            textBoxNTop = new TextBox();
            label3 = new Label();
            button1 = new Button();
            button2 = new Button();
            toolTip1 = new ToolTip(components);
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            groupBox3 = new GroupBox();
            buttondefault = new Button();
            buttonselect = new Button();
            textBox1 = new TextBox();
            groupBox1 = new GroupBox();
            radioButton4 = new RadioButton();
            pictureBox4 = new PictureBox();
            pictureBox1 = new PictureBox();
            radioButton3 = new RadioButton();
            pictureBox2 = new PictureBox();
            pictureBox3 = new PictureBox();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            groupBox2 = new GroupBox();
            label14 = new Label();
            label13 = new Label();
            label12 = new Label();
            textBoxIPadr3 = new TextBox();
            textBoxIPadr2 = new TextBox();
            textBoxIPadr1 = new TextBox();
            label11 = new Label();
            textBoxPort = new TextBox();
            label10 = new Label();
            textBoxIPadr0 = new TextBox();
            label9 = new Label();
            label8 = new Label();
            radioButtonWLAN = new RadioButton();
            radioButtonUSB = new RadioButton();
            tabPage2 = new TabPage();
            button3_ = new Button();
            label7 = new Label();
            textBoxDirReport = new TextBox();
            button5 = new Button();
            button4_ = new Button();
            textBoxNum_ = new TextBox();
            label4_ = new Label();
            comboBoxFormat = new ComboBox();
            label1 = new Label();
            checkBoxShowAddErrors = new CheckBox();
            label2 = new Label();
            comboBoxEdIzmPD = new ComboBox();
            textBoxNDefects = new TextBox();
            label5 = new Label();
            folderBrowserDialog1 = new FolderBrowserDialog();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)pictureBox4).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            ((ISupportInitialize)pictureBox3).BeginInit();
            groupBox2.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // textBoxNTop
            resources.ApplyResources(textBoxNTop, "textBoxNTop");
            textBoxNTop.Name = "textBoxNTop";
            toolTip1.SetToolTip(textBoxNTop, resources.GetString("textBoxNTop.ToolTip"));
            textBoxNTop.KeyPress += new KeyPressEventHandler(textBoxNTop_KeyPress);
            textBoxNTop.Leave += new EventHandler(textBoxNTop_Leave);
            // label3
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            toolTip1.SetToolTip(label3, resources.GetString("label3.ToolTip"));
            // button1
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            toolTip1.SetToolTip(button1, resources.GetString("button1.ToolTip"));
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // button2
            resources.ApplyResources(button2, "button2");
            button2.Name = "button2";
            toolTip1.SetToolTip(button2, resources.GetString("button2.ToolTip"));
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // tabControl1
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            toolTip1.SetToolTip(tabControl1, resources.GetString("tabControl1.ToolTip"));
            // tabPage1
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Controls.Add(groupBox3);
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Controls.Add(groupBox2);
            tabPage1.Name = "tabPage1";
            toolTip1.SetToolTip(tabPage1, resources.GetString("tabPage1.ToolTip"));
            tabPage1.UseVisualStyleBackColor = true;
            // groupBox3
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Controls.Add(buttondefault);
            groupBox3.Controls.Add(buttonselect);
            groupBox3.Controls.Add(textBox1);
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            toolTip1.SetToolTip(groupBox3, resources.GetString("groupBox3.ToolTip"));
            // buttondefault
            resources.ApplyResources(buttondefault, "buttondefault");
            buttondefault.Name = "buttondefault";
            toolTip1.SetToolTip(buttondefault, resources.GetString("buttondefault.ToolTip"));
            buttondefault.UseVisualStyleBackColor = true;
            buttondefault.Click += new EventHandler(buttondefault_Click);
            // buttonselect
            resources.ApplyResources(buttonselect, "buttonselect");
            buttonselect.Name = "buttonselect";
            toolTip1.SetToolTip(buttonselect, resources.GetString("buttonselect.ToolTip"));
            buttonselect.UseVisualStyleBackColor = true;
            buttonselect.Click += new EventHandler(buttonselect_Click);
            // textBox1
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            toolTip1.SetToolTip(textBox1, resources.GetString("textBox1.ToolTip"));
            // groupBox1
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(radioButton4);
            groupBox1.Controls.Add(pictureBox4);
            groupBox1.Controls.Add(pictureBox1);
            groupBox1.Controls.Add(radioButton3);
            groupBox1.Controls.Add(pictureBox2);
            groupBox1.Controls.Add(pictureBox3);
            groupBox1.Controls.Add(radioButton1);
            groupBox1.Controls.Add(radioButton2);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            toolTip1.SetToolTip(groupBox1, resources.GetString("groupBox1.ToolTip"));
            // radioButton4
            resources.ApplyResources(radioButton4, "radioButton4");
            radioButton4.Name = "radioButton4";
            toolTip1.SetToolTip(radioButton4, resources.GetString("radioButton4.ToolTip"));
            radioButton4.UseVisualStyleBackColor = true;
            radioButton4.CheckedChanged += new EventHandler(radioButton4_CheckedChanged);
            // pictureBox4
            resources.ApplyResources(pictureBox4, "pictureBox4");
            pictureBox4.Name = "pictureBox4";
            pictureBox4.TabStop = false;
            toolTip1.SetToolTip(pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            // pictureBox1
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            toolTip1.SetToolTip(pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // radioButton3
            resources.ApplyResources(radioButton3, "radioButton3");
            radioButton3.Name = "radioButton3";
            toolTip1.SetToolTip(radioButton3, resources.GetString("radioButton3.ToolTip"));
            radioButton3.UseVisualStyleBackColor = true;
            radioButton3.CheckedChanged += new EventHandler(radioButton3_CheckedChanged);
            // pictureBox2
            resources.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            toolTip1.SetToolTip(pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // pictureBox3
            resources.ApplyResources(pictureBox3, "pictureBox3");
            pictureBox3.Name = "pictureBox3";
            pictureBox3.TabStop = false;
            toolTip1.SetToolTip(pictureBox3, resources.GetString("pictureBox3.ToolTip"));
            // radioButton1
            resources.ApplyResources(radioButton1, "radioButton1");
            radioButton1.Checked = true;
            radioButton1.Name = "radioButton1";
            radioButton1.TabStop = true;
            toolTip1.SetToolTip(radioButton1, resources.GetString("radioButton1.ToolTip"));
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.CheckedChanged += new EventHandler(radioButton1_CheckedChanged);
            // radioButton2
            resources.ApplyResources(radioButton2, "radioButton2");
            radioButton2.Name = "radioButton2";
            toolTip1.SetToolTip(radioButton2, resources.GetString("radioButton2.ToolTip"));
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.CheckedChanged += new EventHandler(radioButton2_CheckedChanged);
            // groupBox2
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(label14);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(label12);
            groupBox2.Controls.Add(textBoxIPadr3);
            groupBox2.Controls.Add(textBoxIPadr2);
            groupBox2.Controls.Add(textBoxIPadr1);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(textBoxPort);
            groupBox2.Controls.Add(label10);
            groupBox2.Controls.Add(textBoxIPadr0);
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(radioButtonWLAN);
            groupBox2.Controls.Add(radioButtonUSB);
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            toolTip1.SetToolTip(groupBox2, resources.GetString("groupBox2.ToolTip"));
            // label14
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            toolTip1.SetToolTip(label14, resources.GetString("label14.ToolTip"));
            // label13
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            toolTip1.SetToolTip(label13, resources.GetString("label13.ToolTip"));
            // label12
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            toolTip1.SetToolTip(label12, resources.GetString("label12.ToolTip"));
            // textBoxIPadr3
            resources.ApplyResources(textBoxIPadr3, "textBoxIPadr3");
            textBoxIPadr3.Name = "textBoxIPadr3";
            toolTip1.SetToolTip(textBoxIPadr3, resources.GetString("textBoxIPadr3.ToolTip"));
            // textBoxIPadr2
            resources.ApplyResources(textBoxIPadr2, "textBoxIPadr2");
            textBoxIPadr2.Name = "textBoxIPadr2";
            toolTip1.SetToolTip(textBoxIPadr2, resources.GetString("textBoxIPadr2.ToolTip"));
            // textBoxIPadr1
            resources.ApplyResources(textBoxIPadr1, "textBoxIPadr1");
            textBoxIPadr1.Name = "textBoxIPadr1";
            toolTip1.SetToolTip(textBoxIPadr1, resources.GetString("textBoxIPadr1.ToolTip"));
            // label11
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            toolTip1.SetToolTip(label11, resources.GetString("label11.ToolTip"));
            // textBoxPort
            resources.ApplyResources(textBoxPort, "textBoxPort");
            textBoxPort.Name = "textBoxPort";
            toolTip1.SetToolTip(textBoxPort, resources.GetString("textBoxPort.ToolTip"));
            // label10
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            toolTip1.SetToolTip(label10, resources.GetString("label10.ToolTip"));
            // textBoxIPadr0
            resources.ApplyResources(textBoxIPadr0, "textBoxIPadr0");
            textBoxIPadr0.Name = "textBoxIPadr0";
            toolTip1.SetToolTip(textBoxIPadr0, resources.GetString("textBoxIPadr0.ToolTip"));
            // label9
            resources.ApplyResources(label9, "label9");
            label9.ForeColor = Color.DodgerBlue;
            label9.Name = "label9";
            toolTip1.SetToolTip(label9, resources.GetString("label9.ToolTip"));
            // label8
            resources.ApplyResources(label8, "label8");
            label8.ForeColor = Color.DodgerBlue;
            label8.Name = "label8";
            toolTip1.SetToolTip(label8, resources.GetString("label8.ToolTip"));
            // radioButtonWLAN
            resources.ApplyResources(radioButtonWLAN, "radioButtonWLAN");
            radioButtonWLAN.Name = "radioButtonWLAN";
            toolTip1.SetToolTip(radioButtonWLAN, resources.GetString("radioButtonWLAN.ToolTip"));
            radioButtonWLAN.UseVisualStyleBackColor = true;
            radioButtonWLAN.CheckedChanged += new EventHandler(radioButtonWLAN_CheckedChanged);
            // radioButtonUSB
            resources.ApplyResources(radioButtonUSB, "radioButtonUSB");
            radioButtonUSB.Checked = true;
            radioButtonUSB.Name = "radioButtonUSB";
            radioButtonUSB.TabStop = true;
            toolTip1.SetToolTip(radioButtonUSB, resources.GetString("radioButtonUSB.ToolTip"));
            radioButtonUSB.UseVisualStyleBackColor = true;
            // tabPage2
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Controls.Add(button3_);
            tabPage2.Controls.Add(label7);
            tabPage2.Controls.Add(textBoxDirReport);
            tabPage2.Controls.Add(button5);
            tabPage2.Controls.Add(button4_);
            tabPage2.Controls.Add(textBoxNum_);
            tabPage2.Controls.Add(label4_);
            tabPage2.Controls.Add(comboBoxFormat);
            tabPage2.Controls.Add(label1);
            tabPage2.Controls.Add(checkBoxShowAddErrors);
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(comboBoxEdIzmPD);
            tabPage2.Controls.Add(textBoxNDefects);
            tabPage2.Controls.Add(label5);
            tabPage2.Controls.Add(textBoxNTop);
            tabPage2.Controls.Add(label3);
            tabPage2.Name = "tabPage2";
            toolTip1.SetToolTip(tabPage2, resources.GetString("tabPage2.ToolTip"));
            tabPage2.UseVisualStyleBackColor = true;
            tabPage2.Click += new EventHandler(tabPage2_Click);
            // button3_
            resources.ApplyResources(button3_, "button3_");
            button3_.Name = "button3_";
            toolTip1.SetToolTip(button3_, resources.GetString("button3_.ToolTip"));
            button3_.UseVisualStyleBackColor = true;
            button3_.Click += new EventHandler(button3_Click);
            // label7
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            toolTip1.SetToolTip(label7, resources.GetString("label7.ToolTip"));
            // textBoxDirReport
            resources.ApplyResources(textBoxDirReport, "textBoxDirReport");
            textBoxDirReport.BackColor = Color.White;
            textBoxDirReport.Name = "textBoxDirReport";
            textBoxDirReport.ReadOnly = true;
            toolTip1.SetToolTip(textBoxDirReport, resources.GetString("textBoxDirReport.ToolTip"));
            // button5
            resources.ApplyResources(button5, "button5");
            button5.Name = "button5";
            toolTip1.SetToolTip(button5, resources.GetString("button5.ToolTip"));
            button5.UseVisualStyleBackColor = true;
            button5.Click += new EventHandler(button5_Click);
            // button4_
            resources.ApplyResources(button4_, "button4_");
            button4_.Name = "button4_";
            toolTip1.SetToolTip(button4_, resources.GetString("button4_.ToolTip"));
            button4_.UseVisualStyleBackColor = true;
            button4_.Click += new EventHandler(button4_Click);
            // textBoxNum_
            resources.ApplyResources(textBoxNum_, "textBoxNum_");
            textBoxNum_.BackColor = Color.White;
            textBoxNum_.ForeColor = Color.Black;
            textBoxNum_.Name = "textBoxNum_";
            toolTip1.SetToolTip(textBoxNum_, resources.GetString("textBoxNum_.ToolTip"));
            textBoxNum_.KeyPress += new KeyPressEventHandler(textBoxNum_KeyPress);
            // label4_
            resources.ApplyResources(label4_, "label4_");
            label4_.Name = "label4_";
            toolTip1.SetToolTip(label4_, resources.GetString("label4_.ToolTip"));
            // comboBoxFormat
            resources.ApplyResources(comboBoxFormat, "comboBoxFormat");
            comboBoxFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFormat.Items.AddRange(new object[] {
                resources.GetString("comboBoxFormat.Items"),
                resources.GetString("comboBoxFormat.Items1")});
            comboBoxFormat.Name = "comboBoxFormat";
            comboBoxFormat.SelectedIndexChanged += new EventHandler(comboBoxFormat_SelectedIndexChanged);
            toolTip1.SetToolTip(comboBoxFormat, resources.GetString("comboBoxFormat.ToolTip"));
            // label1
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            toolTip1.SetToolTip(label1, resources.GetString("label1.ToolTip"));
            // checkBoxShowAddErrors
            resources.ApplyResources(checkBoxShowAddErrors, "checkBoxShowAddErrors");
            checkBoxShowAddErrors.Name = "checkBoxShowAddErrors";
            toolTip1.SetToolTip(checkBoxShowAddErrors, resources.GetString("checkBoxShowAddErrors.ToolTip"));
            checkBoxShowAddErrors.UseVisualStyleBackColor = true;
            checkBoxShowAddErrors.CheckedChanged += new EventHandler(checkBoxShowAddErrors_CheckedChanged);
            // label2
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            toolTip1.SetToolTip(label2, resources.GetString("label2.ToolTip"));
            // comboBoxEdIzmPD
            resources.ApplyResources(comboBoxEdIzmPD, "comboBoxEdIzmPD");
            comboBoxEdIzmPD.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEdIzmPD.FormattingEnabled = true;
            comboBoxEdIzmPD.Items.AddRange(new object[] {
                resources.GetString("comboBoxEdIzmPD.Items"),
                resources.GetString("comboBoxEdIzmPD.Items1"),
                resources.GetString("comboBoxEdIzmPD.Items2")});
            comboBoxEdIzmPD.Name = "comboBoxEdIzmPD";
            toolTip1.SetToolTip(comboBoxEdIzmPD, resources.GetString("comboBoxEdIzmPD.ToolTip"));
            comboBoxEdIzmPD.SelectedIndexChanged += new EventHandler(comboBoxEdIzmPD_SelectedIndexChanged);
            // textBoxNDefects
            resources.ApplyResources(textBoxNDefects, "textBoxNDefects");
            textBoxNDefects.Name = "textBoxNDefects";
            toolTip1.SetToolTip(textBoxNDefects, resources.GetString("textBoxNDefects.ToolTip"));
            textBoxNDefects.KeyPress += new KeyPressEventHandler(textBoxNDefects_KeyPress);
            textBoxNDefects.Leave += new EventHandler(textBoxNDefects_Leave);
            // label5
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            toolTip1.SetToolTip(label5, resources.GetString("label5.ToolTip"));
            // folderBrowserDialog1
            resources.ApplyResources(folderBrowserDialog1, "folderBrowserDialog1");
            // ProgramSettingsForm
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tabControl1);
            Controls.Add(button2);
            Controls.Add(button1);
            Name = "ProgramSettingsForm";
            toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            Load += new EventHandler(ProgramSettingsForm_Load);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)pictureBox4).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ((ISupportInitialize)pictureBox3).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ResumeLayout(false);
        }
    }

}

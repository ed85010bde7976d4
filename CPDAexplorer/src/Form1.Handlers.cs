/*
 * Event handlers for the main window of a partial-discharge explorer. They manage one sample at a
 * time: PDP holds the sample and Sample holds its window. Both are set when a sample is created or
 * loaded, and Sample_FormClosed sets PDP back to null, so a null PDP means "no sample". Menu
 * handlers only prepare the file dialogs; the FileOk handlers do the actual save and load. Other
 * handlers keep the archive tree in step with the folders under PS.BasePath, restoring expansion
 * and selection after a rebuild. The chart handlers share CurrentPD, times, TreeHeader, the press
 * state and the marker positions.
 */
using Steema.TeeChart.Drawing;
using System;

namespace CPDAexplorer {
	public partial class Form1 : System.Windows.Forms.Form {
		#region Methods
		/// <summary>
		/// Only one sample may be open, so a non-null PDP blocks creation. PDP is assigned before
		/// the dialog runs, so a cancelled dialog still leaves an empty sample and opens its
		/// window.
		/// </summary>
		private void создатьВыборкуToolStripMenuItem_Click(object sender, System.EventArgs e) {
			if(PDP == null) {
				// Выборка не существует, создаем
				PDP = new PDprogramm(PS);
				// The new sample's firm, department, cable and comment come from createPDPform.
				createPDPform cf = new createPDPform(PS);
				cf.ShowDialog();
				// Fields are copied only when the dialog reports dataOK; otherwise they keep
				// whatever PDprogramm's constructor set.
				if(cf.dataOK) { PDP.Firm = cf.tFirm; PDP.Departament = cf.tDepartament; PDP.Cable = cf.tCable; PDP.Comment = cf.tComment; }
				toolStripStatusLabel2.ForeColor = System.Drawing.Color.Green;
				Sample = new SampleForm(PDP, "", false, PS);
				// Sample_FormClosed is what clears PDP later, so every path that opens a sample
				// window must attach it.
				Sample.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Sample_FormClosed);
				Sample.Show();
				System.Windows.Forms.Application.DoEvents();
				// Setting TopMost on and then off brings this form back in front of the new sample
				// window without leaving it pinned on top.
				this.TopMost = true;
				this.TopMost = false;
				toolStripStatusLabel2.Text = CPDAexplorer.Properties.Resources.strSampleCreated;
			}
			else {
				System.Windows.Forms.MessageBox.Show(CPDAexplorer.Properties.Resources.strCloseCurrSample, CPDAexplorer.Properties.Resources.strMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// This only configures and shows the dialog; saveFileDialogPDP_FileOk writes the file once
		/// the user confirms a name.
		/// </summary>
		private void сохранитьВыборкуToolStripMenuItem_Click(object sender, System.EventArgs e) {
			if(PDP != null) {
				saveFileDialogPDP.Title = CPDAexplorer.Properties.Resources.strSavingSample;
				saveFileDialogPDP.Filter = CPDAexplorer.Properties.Resources.strCPDASample + "  (*.pdp)|*.pdp";
				saveFileDialogPDP.InitialDirectory = PS.BasePath;
				saveFileDialogPDP.ShowDialog();
			}
			else {
				System.Windows.Forms.MessageBox.Show(CPDAexplorer.Properties.Resources.strSampleNotCreated, CPDAexplorer.Properties.Resources.strMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// FileHandler.SaveFile takes a ref object, so PDP is first boxed into a local of that
		/// type.
		/// </summary>
		private void saveFileDialogPDP_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			object obj = PDP;
			FileHandler fh = new FileHandler();
			fh.SaveFile(ref obj, saveFileDialogPDP.FileName);
		}
		/// <summary>
		/// As with saving, the load happens in openFileDialog1_FileOk; this handler is blocked
		/// while a sample is already open.
		/// </summary>
		private void открытьВыборкуToolStripMenuItem_Click(object sender, System.EventArgs e) {
			if(PDP == null) {
				openFileDialog1.Title = CPDAexplorer.Properties.Resources.strLoading;
				openFileDialog1.Filter = CPDAexplorer.Properties.Resources.strCPDASample + "  (*.pdp)|*.pdp";
				openFileDialog1.ShowDialog();
			}
			else {
				System.Windows.Forms.MessageBox.Show(CPDAexplorer.Properties.Resources.strCloseCurrSample, CPDAexplorer.Properties.Resources.strMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
		}
		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			object obj;
			FileHandler fh = new FileHandler();
			// LoadFileWithError returns false on failure, and then PDP, the status label and the
			// windows stay as they were.
			if(fh.LoadFileWithError(out obj, openFileDialog1.FileName)) {
				PDP = (PDprogramm)obj;
				toolStripStatusLabel2.ForeColor = System.Drawing.Color.Blue;
				toolStripStatusLabel2.Text = CPDAexplorer.Properties.Resources.strSampleLoaded;
				Sample = new SampleForm(PDP, openFileDialog1.FileName, true, PS);
				Sample.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Sample_FormClosed);
				Sample.Show();
			}
		}
		/// <summary>
		/// Resets the status bar and clears PDP so the create, open and add handlers accept a new
		/// sample again.
		/// </summary>
		private void Sample_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			toolStripStatusLabel2.ForeColor = System.Drawing.Color.Gray;
			toolStripStatusLabel2.Text = CPDAexplorer.Properties.Resources.strNoSample;
			PDP = null;
		}
		/// <summary>
		/// Adds the measurement or folder selected in the tree to the sample, creating a sample
		/// first if none exists. The clicked menu item's Tag, converted to a byte, is passed to
		/// every AnalyseItem built here, so this handler expects a ToolStripMenuItem as sender.
		/// </summary>
		private void фазаАToolStripMenuItem_Click(object sender, System.EventArgs e) {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			if(PDP == null) {
				создатьВыборкуToolStripMenuItem_Click(null, null);
			}
			AnalyseItem adp;
			// Cutting at the last separator gives the parent directory of the selected node. For
			// example, BasePath D:\Arc and node Line1\m1.pdm give D:\Arc\Line1. For a selected
			// folder it is the folder's parent. That directory is stored as the current save path.
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(PS.BasePath + "\\" + treeView1.SelectedNode.FullPath);
			string BasePath = di.FullName;
			BasePath = BasePath.Substring(0, BasePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
			if(System.IO.Directory.Exists(BasePath)) {
				PS.CurrentSavePath = BasePath;
				PS.Save();
			}
			// The "folder" ImageKey is how tree nodes tell folders from files; swelling new
			// folders in свойстваToolStripMenuItem_Click set it too.
			if(treeView1.SelectedNode.ImageKey == "folder") {
				// Only files directly in the folder are scanned, not subfolders. The extension
				// test is case-sensitive, and items that are not Ready are skipped silently.
				foreach(System.IO.FileInfo fi in di.GetFiles()) {
					if((fi.Extension == ".pdm") || (fi.Extension == ".ttm")) {
						adp = new AnalyseItem(treeView1.SelectedNode.FullPath + "\\" + fi.Name, System.Convert.ToByte(((System.Windows.Forms.ToolStripMenuItem)sender).Tag));
						if(adp.Ready) PDP.ItemAdd(adp);
					}
				}
				// The sample window is refreshed once after the whole folder is added, rather than
				// once per file.
				if(Sample != null) {
					Sample.refreshSampleInfo();
					Sample.Sample.Report.calcMainData(Sample.Sample);
					Sample.ShowMainData();
				}
			}
			else {
				System.IO.FileInfo fi = new System.IO.FileInfo(treeView1.SelectedNode.FullPath);
				if((fi.Extension == ".pdm") || (fi.Extension == ".ttm")) {
					adp = new AnalyseItem(treeView1.SelectedNode.FullPath, System.Convert.ToByte(((System.Windows.Forms.ToolStripMenuItem)sender).Tag));
					if(adp.Ready) {
						PDP.ItemAdd(adp);
						if(Sample != null) {
							Sample.refreshSampleInfo();
							Sample.Sample.Report.calcMainData(Sample.Sample);
							Sample.ShowMainData();
						}
					}
					else {
						// In the single-file branch, an item that is not Ready is reported instead
						// of being skipped.
						System.Windows.Forms.MessageBox.Show(CPDAexplorer.Properties.Resources.strNoPDinMeasure + System.Environment.NewLine + CPDAexplorer.Properties.Resources.strMeasureNotAdded, CPDAexplorer.Properties.Resources.strMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					}
				}
			}
			// Rereads the currently selected measurement into TreeHeader; the NeedAnalys result is
			// not used here.
			if(System.IO.File.Exists(SelectedPath)) {
				bool NeedAnalys = false;
				PDAnalyse.MeasFromFile(SelectedPath, ref TreeHeader, CPDAInterface.cpdaControls.TreeHeader_ID,ref NeedAnalys);
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// Relies on Sample being non-null whenever PDP is; the TopMost toggle only raises the
		/// sample window.
		/// </summary>
		private void показатьВыборкуToolStripMenuItem_Click(object sender, System.EventArgs e) {
			if(PDP != null) {
				Sample.TopMost = true;
				Sample.TopMost = false;
			}
			else {
				System.Windows.Forms.MessageBox.Show(CPDAexplorer.Properties.Resources.strSampleNotCreated, CPDAexplorer.Properties.Resources.strMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}
		private void оПрограммеToolStripMenuItem_Click(object sender, System.EventArgs e) {
			CPDAexplorer.About abt = new About(PS);
			abt.ShowDialog();
		}
		/// <summary>
		/// Opens the settings dialog. It is given PS itself, so the base path, endpoint and
		/// language are captured beforehand to detect what the dialog changed.
		/// </summary>
		private void выходToolStripMenuItem_Click(object sender, System.EventArgs e) {
			string OldBasePath = PS.BasePath;
			ProgramSettingsForm psf = new ProgramSettingsForm(PS);
			System.Net.IPEndPoint oldSocket = PS.DestSocket;
			string oldLang = PS.Language;
			psf.ShowDialog();
			if(psf.dataOK) {
				// translate() runs only when the settings were saved successfully.
				if(PS.Save()) {
					translate();
				}
				// Changing the destination or the link type drops the current link.
				if(!oldSocket.Equals(PS.DestSocket) || CPDAInterface.DataProcess.UseUSB != (PS.Dinterface == DataInterface.USB)) {
					// Dropping LinkConnect after updating UseUSB and EndPoint makes the next
					// connection use the new settings.
					CPDAInterface.DataProcess.UseUSB = PS.Dinterface == DataInterface.USB;
					CPDAInterface.DataProcess.EndPoint = PS.DestSocket;
					CPDAInterface.DataProcess.LinkConnect = false;
				}
				if(oldLang != PS.Language) {
					Program.Restart();
				}

				// A new base path needs its Base subfolder created and the tree rebuilt from the
				// new location.
				if(PS.BasePath != OldBasePath) {
					CheckAndCreate(PS.BasePath+"\\Base");
					PopulateTreeView();
				}
			}
		}
		/// <summary>
		/// Deletes the selected folder (recursively, with everything in it) or file after a Yes/No
		/// confirmation. The node is removed only after the filesystem delete returns, so a failing
		/// delete leaves the tree unchanged. Form1_KeyDown_1 also calls this with null arguments.
		/// </summary>
		private void удалитьToolStripMenuItem_Click(object sender, System.EventArgs e) {
			string path;
			System.Windows.Forms.DialogResult dr = System.Windows.Forms.DialogResult.Yes;
			if(treeView1.SelectedNode.ImageKey == "folder") {
				dr = System.Windows.Forms.MessageBox.Show(CPDAexplorer.Properties.Resources.strYouRealyWant + System.Environment.NewLine + CPDAexplorer.Properties.Resources.strDeleteFile, CPDAexplorer.Properties.Resources.strDELETING_FILE_FROM_ARC, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
				if(dr == System.Windows.Forms.DialogResult.Yes) {
					path = PS.BasePath + "\\" + treeView1.SelectedNode.FullPath;
					System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
					di.Delete(true);
					treeView1.SelectedNode.Remove();
				}
			}
			else {
				dr = System.Windows.Forms.MessageBox.Show(CPDAexplorer.Properties.Resources.strYouRealyWant + System.Environment.NewLine + CPDAexplorer.Properties.Resources.strDeleteFile, CPDAexplorer.Properties.Resources.strDELETING_FILE_FROM_ARC, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
				if(dr == System.Windows.Forms.DialogResult.Yes) {
					path = PS.BasePath + "\\" + treeView1.SelectedNode.FullPath;
					System.IO.FileInfo fi = new System.IO.FileInfo(path);
					fi.Delete();
					treeView1.SelectedNode.Remove();
				}
			}
		}
		/// <summary>
		/// Reapplies the Russian resources to this form's direct child controls only; nested
		/// controls and menu items are not touched.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e) {
			foreach(System.Windows.Forms.Control ctl in this.Controls) {
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
				resources.ApplyResources(ctl, ctl.Name, new System.Globalization.CultureInfo("ru"));
			}
		}
		/// <summary>
		/// Same as button1_Click, but with the English resources.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e) {
			foreach(System.Windows.Forms.Control ctl in this.Controls) {
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
				resources.ApplyResources(ctl, ctl.Name, new System.Globalization.CultureInfo("en"));
			}
		}

		private void сохранитьОбразПрибораВФайлToolStripMenuItem_Click(object sender, System.EventArgs e) {
			using(FormDeviceImage fdi = new FormDeviceImage(PS.Language)) {
				fdi.ShowDialog();
			}
		}

		/// <summary>
		/// Walks the tree depth-first and appends the FullPath of every expanded node, growing the
		/// array by one per hit. The result is used to restore expansion after PopulateTreeView
		/// rebuilds the nodes.
		/// </summary>
		private void FindExpandNode(ref string[] str, System.Windows.Forms.TreeNodeCollection node) {
			foreach(System.Windows.Forms.TreeNode n in node) {
				if(n.IsExpanded) {
					System.Array.Resize(ref str, str.Length + 1);
					str[str.Length - 1] = n.FullPath;
				}
				if(n.Nodes != null) FindExpandNode(ref str, n.Nodes);
			}
		}
		/// <summary>
		/// Depth-first search for the node whose FullPath equals Name, which is then selected and
		/// focused. breaked is shared by ref across the recursion, so once one level finds the
		/// node, every enclosing loop stops at its next step. If no node matches, the selection is
		/// left as it was.
		/// </summary>
		private void SetNameNode(string Name, System.Windows.Forms.TreeNodeCollection node,ref bool breaked) {
			foreach(System.Windows.Forms.TreeNode n in node) {
				if(breaked) break;
				if(n.FullPath == Name) {
					treeView1.SelectedNode = n;
					treeView1.Focus();
					breaked = true;
					break;
				}
				if(n.Nodes != null) SetNameNode(Name, n.Nodes,ref breaked);
			}
		}
		/// <summary>
		/// Expands every node whose FullPath is in str. The list shrinks by one per match, and the
		/// walk stops once it is empty, so large trees are not scanned after all saved paths are
		/// used up.
		/// </summary>
		private void ExpandNode(ref string[] str, System.Windows.Forms.TreeNodeCollection node) {
			foreach(System.Windows.Forms.TreeNode n in node) {
				if(str.Length == 0) break;
				int i = 0;
				foreach(string item in str) {
					if(n.FullPath == item) {
						n.Expand();
						// Удаляем узел из массива
						for(int j = 0; j < str.Length-1-i; j++) {
							str[j] = str[j + 1];
						}
						System.Array.Resize(ref str, str.Length - 1);
						break;
					}
					i++;
				}
				if(n.Nodes != null) ExpandNode(ref str, n.Nodes);
			}
		}

		/// <summary>
		/// Expanded paths and the selected path are captured before Form2 runs because
		/// PopulateTreeView replaces all nodes. They are restored in the order expand, then select,
		/// so the selected node's parents are open when it is focused. cpdaControls.oldpath is
		/// cleared before the dialog opens.
		/// </summary>
		private void toolStripButton8_Click(object sender, System.EventArgs e) {
			string[] str = new string[0];
			CPDAInterface.cpdaControls.oldpath = "";
			using(Form2 f2 = new Form2(PS)) {
				bool tmp = false;
				string SelNodeName = treeView1.SelectedNode.FullPath;
				FindExpandNode(ref str, treeView1.Nodes);
				f2.ShowDialog();
				PopulateTreeView();
				ExpandNode(ref str, treeView1.Nodes);
				SetNameNode(SelNodeName, treeView1.Nodes, ref tmp);
			}
		}

		/// <summary>
		/// Clears the date filter and rebuilds the tree, keeping expansion and selection the same
		/// way as toolStripButton8_Click.
		/// </summary>
		private void button1_Click_1(object sender, System.EventArgs e) {
			dateFilter = null;
			string[] str = new string[0];
			string SelNodeName = treeView1.SelectedNode.FullPath;
			bool tmp = false;
			FindExpandNode(ref str, treeView1.Nodes);
			PopulateTreeView();
			ExpandNode(ref str, treeView1.Nodes);
			SetNameNode(SelNodeName, treeView1.Nodes, ref tmp);
		}

		/// <summary>
		/// Keeps the menu check mark, PS.enableTool and the toolbar's visibility in step, and
		/// persists the choice at once.
		/// </summary>
		private void панельИнструментовToolStripMenuItem_Click(object sender, System.EventArgs e) {
			if(PS.enableTool) {
				панельИнструментовToolStripMenuItem.Checked = false;
				PS.enableTool = false;
				toolStrip1.Visible = false;
			}
			else {
				панельИнструментовToolStripMenuItem.Checked = true;
				PS.enableTool = true;
				toolStrip1.Visible = true;
			}
			PS.Save();
		}

		/// <summary>
		/// This blocks the UI thread, polling every 100 ms until both background loops report that
		/// they have stopped. The status poll looks at NeedEndProc every 100 ms, so closing ends
		/// within about a second (later only while a device request waits for its timeout).
		/// </summary>
		private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			// Both stop flags are raised before either wait, so the two loops wind down at the
			// same time instead of one after the other.
			NeedEndProc = true;
			NeedEndProc2 = true;
			while(!EndProc) System.Threading.Thread.Sleep(100);
			while(!EndProc2) System.Threading.Thread.Sleep(100);
		}

		/// <summary>
		/// The waiting form is shown and repainted before CalculateTg blocks the UI thread;
		/// otherwise it would appear blank.
		/// </summary>
		private void button3_Click_1(object sender, System.EventArgs e) {
			double Freq = 0.0, C = 0.0, tg = 0.0;
			WaitingForm wf = new WaitingForm(CPDAexplorer.Properties.Resources.strWait, 0);
			wf.Show();
			wf.Refresh();
			CPDAInterface.cpdaControls.CalculateTg(ref Freq, ref C, ref tg, ref tChart4,TreeHeader);
			// All three results being zero is taken as "no result" and shown as "???".
			if(Freq == 0 && C == 0 && tg == 0) {
				textBoxFreq2.Text = "???";
				textBoxС2.Text = "???";
				textBoxTan2.Text = "???";
			}
			else {
				textBoxFreq2.Text = Freq.ToString("0.00") + " " + CPDAexplorer.Properties.Resources.Ed_izm_Hz;
				// C is shown times 10^6 with the micro-farad unit. For example, C = 2.5e-7 gives
				// "0.250"; tg = 0.0123 gives "1.23 %".
				textBoxС2.Text = (C * 1000000.0).ToString("0.000") + " " + CPDAexplorer.Properties.Resources.Ed_izm_mkF;
				textBoxTan2.Text = (tg * 100.0).ToString("0.00") + " %";
			}
			wf.Close();
		}

		/// <summary>
		/// Redraws once when the slider is released rather than on every step of a drag.
		/// </summary>
		private void trackBar1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			ShowDimInOneWindow();
		}

		/// <summary>
		/// diapason is the visible width of the pulse chart's time axis; the key actions below keep
		/// or scale it. Key code 13 reuses the tree double-click handler and 46 reuses the delete
		/// handler, both of which read treeView1.SelectedNode rather than their arguments.
		/// </summary>
		private void Form1_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e) {
			double diapason = tChartInOne.Axes.Bottom.Maximum - tChartInOne.Axes.Bottom.Minimum;
			double diapasonW = tChartOnePD.Axes.Bottom.Maximum - tChartOnePD.Axes.Bottom.Minimum;
			if(e.KeyValue == 13) treeView1_NodeMouseDoubleClick(null, null);
			if(e.KeyValue == 46) удалитьToolStripMenuItem_Click(null, null);
			// Pulse navigation and zoom apply only when the loaded measurement has pulses and
			// typeFile is 0.
			if(TreeHeader.NPart > 0 && TreeHeader.typeFile == 0) {
				switch(e.KeyValue) {
					case 34: // PageDown
						if(CurrentPD < TreeHeader.NPart - 1) CurrentPD += 1;
						// Проверяем, входит ли выделенный ЧР в видимый диапазон
						if(times[CurrentPD] < tChartInOne.Axes.Bottom.Minimum || times[CurrentPD] > tChartInOne.Axes.Bottom.Maximum) {
							// Recentres the view on the selected pulse and keeps the width. For
							// example, a view of 100–200 with the pulse at 250 becomes 200–300.
							tChartInOne.Axes.Bottom.Minimum = times[CurrentPD] - diapason / 2.0;
							tChartInOne.Axes.Bottom.Maximum = times[CurrentPD] + diapason / 2.0;
						}
						tChartInOne.Text = CPDAexplorer.Properties.Resources.strCurrentPulse + " - " + (CurrentPD + 1).ToString();
						ShowOnePD(true);
						break;
					case 33: // PageUp
						if(CurrentPD > 0) CurrentPD -= 1;
						// Проверяем, входит ли выделенный ЧР в видимый диапазон
						if(times[CurrentPD] < tChartInOne.Axes.Bottom.Minimum || times[CurrentPD] > tChartInOne.Axes.Bottom.Maximum) {
							tChartInOne.Axes.Bottom.Minimum = times[CurrentPD] - diapason / 2.0;
							tChartInOne.Axes.Bottom.Maximum = times[CurrentPD] + diapason / 2.0;
						}
						tChartInOne.Text = CPDAexplorer.Properties.Resources.strCurrentPulse + " - " + (CurrentPD + 1).ToString();
						ShowOnePD(true);
						break;
					case 107: // +
						// Trimming a quarter width from each side halves the view: 100–200 becomes
						// 125–175.
						tChartInOne.Axes.Bottom.Minimum += diapason / 4.0;
						tChartInOne.Axes.Bottom.Maximum -= diapason / 4.0;
						if(tChartInOne.Axes.Bottom.Minimum < 0) tChartInOne.Axes.Bottom.Minimum = 0;
						break;
					case 109: // -
						// Widening by a quarter on each side doubles the view: 100–200 becomes
						// 75–225. 5–45 would give -5–55, and the clamp makes it 0–55.
						tChartInOne.Axes.Bottom.Minimum -= diapason / 4.0;
						tChartInOne.Axes.Bottom.Maximum += diapason / 4.0;
						if(tChartInOne.Axes.Bottom.Minimum < 0) tChartInOne.Axes.Bottom.Minimum = 0;
						break;
					case 88: // X
						ReflToExcel();
						break;
				}
			}
			// Leaving Handled false lets the focused control still receive the key.
			e.Handled = false;
		}

		/// <summary>
		/// Writes the single-pulse series into a spreadsheet, X values in column 0 and Y values in
		/// column 1, one row per point from row 0. It saves it as refl.xls in the current working
		/// directory, replacing any earlier file, then opens that file through the shell's file
		/// association.
		/// </summary>
		private void ReflToExcel() {
			XLSExport.ExcelDocument ed = new XLSExport.ExcelDocument();
			ed.UserName = "OWTS diagnost";
			ed.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
			ed.ColumnWidth(0, 120);
			ed.ColumnWidth(1, 80);
			ed.WriteCell(1, 1, 10);
			for(int i = 0; i < tChartOnePD.Series[0].Count; i++) {
				ed.Cell(i, 0).Value = tChartOnePD.Series[0].XValues[i];
				ed.Cell(i, 1).Value = tChartOnePD.Series[0].YValues[i];
			}
			System.IO.FileStream fs = new System.IO.FileStream("refl.xls", System.IO.FileMode.Create);
			ed.Save(fs);
			fs.Close();
			System.Diagnostics.Process p = System.Diagnostics.Process.Start("refl.xls");
		}

		private void Form1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Only character 19 typed while Control is held opens the service settings window, and
			// the settings are saved after it closes.
			if((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control) {
				if(e.KeyChar == 19) {
					ServiceProgSWindow sps = new ServiceProgSWindow(PS);
					sps.ShowDialog();
					PS.Save();
				}
				e.Handled = false;
			}
		}

		/// <summary>
		/// Records where and with which button the press began. The mouse-up handlers use this to
		/// tell a click from a drag.
		/// </summary>
		private void tChartInOne_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(e.Button == System.Windows.Forms.MouseButtons.Left) {
				GCursorX = e.X;
				GCursorY = e.Y;
				GMouseDownLeft = true;
			}
			if(e.Button == System.Windows.Forms.MouseButtons.Right) {
				GCursorX = e.X;
				GCursorY = e.Y;
				GMouseDownRight = true;
			}
		}

		private void tChartInOne_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			// A release within 5 pixels of the press in both directions counts as a click. The
			// pulse nearest the clicked time, as found by FindPD, becomes current.
			if(GMouseDownLeft && Math.Abs(e.X - GCursorX) < 5 && Math.Abs(e.Y - GCursorY) < 5 && TreeHeader.NPart != 0) {
				double ldtX = tChartInOne.Series[0].XScreenToValue(e.X);
				CurrentPD = FindPD(ldtX);
				tChartInOne.Text = CPDAexplorer.Properties.Resources.strCurrentPulse + " - " + (CurrentPD + 1).ToString();
				tChartInOne.Refresh();
				ShowOnePD(true);
			}
			GMouseDownLeft = false;
		}

		private void tChartOnePD_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Left clicks move marker 1 and right clicks move marker 2. Each move is accepted only
			// if marker 1 stays left of marker 2, so the pair cannot cross.
			if((GMouseDownLeft || GMouseDownRight) && Math.Abs(e.X - GCursorX) < 5 && Math.Abs(e.Y - GCursorY) < 5 && TreeHeader.NPart != 0) {
				if(GMouseDownLeft && tChartOnePD.Series[0].XScreenToValue(e.X) < cOnePDposition2 ||
				GMouseDownRight && tChartOnePD.Series[0].XScreenToValue(e.X) > cOnePDposition1) {
					if(GMouseDownLeft) cOnePDposition1 = tChartOnePD.Series[0].XScreenToValue(e.X);
					else if(GMouseDownRight) cOnePDposition2 = tChartOnePD.Series[0].XScreenToValue(e.X);
					ShowOnePD(false);
				}
			}
			// Both press flags are cleared on every release, so a later release without a new
			// press is ignored.
			GMouseDownLeft = false;
			GMouseDownRight = false;
		}

		private void checkBoxFilterC_CheckedChanged(object sender, System.EventArgs e) {
			refreshCalibData();
		}

		private void textBoxLowC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Only character code 13 in the box triggers a recalculation, not every keystroke.
			if(System.Convert.ToUInt32(e.KeyChar) == 13) refreshCalibData();
		}

		private void textBoxHightC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(System.Convert.ToUInt32(e.KeyChar) == 13) refreshCalibData();
		}

		private void tChartOnePD_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g) {
			if(((Steema.TeeChart.TChart)sender).Series.Count > 0) {
				// A positive Error tints the chart background as a warning.
				if(Error > 0) ((Steema.TeeChart.TChart)sender).BackColor = System.Drawing.Color.Bisque;
				else ((Steema.TeeChart.TChart)sender).BackColor = System.Drawing.Color.White;
				System.Drawing.Pen p;
				System.Drawing.Point v;
				System.Drawing.Point v1;
				// Each step draws a segment from point i to point i+1, so the highlighted ranges
				// run from Left1 to Right1 and from Left2 to Right2, and Right1 and Right2 must be
				// below the series' point count.
				for(int i = Left1; i < Right1; i += 1) {
					p = new System.Drawing.Pen(System.Drawing.Color.Coral, 1.0f);
					v = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i));
					v1 = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos((i + 1)), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos((i + 1)));
					g.DrawLine(p, v, v1);
				}
				for(int i = Left2; i < Right2; i += 1) {
					p = new System.Drawing.Pen(System.Drawing.Color.Coral, 1.0f);
					v = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i));
					v1 = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos((i + 1)), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos((i + 1)));
					g.DrawLine(p, v, v1);
				}
				double Position1 = cOnePDposition1;
				double Position2 = cOnePDposition2;
				// Offset of the resonance line from the nearer marker. For example, KuMain = 1 and
				// CLen = 300 give 1·2·300·1e9 / 2.9979245e8 ≈ 2001.4, added to the smaller of the
				// two marker positions.
				double ResonansPosition = TreeHeader.CInfo.KuMain * 2.0f * TreeHeader.CInfo.CLen*1000000000.0f / 2.9979245e+08f;
				if(Position1 < Position2) ResonansPosition += Position1; else ResonansPosition += Position2;
				p = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0f);
				// Horizontal black line at Y = 0 across the visible bottom-axis range.
				v = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(((Steema.TeeChart.TChart)sender).Axes.Bottom.Minimum), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(0));
				v1 = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(((Steema.TeeChart.TChart)sender).Axes.Bottom.Maximum), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(0));
				g.DrawLine(p, v, v1);

				// Each marker line is drawn only when it lies strictly inside the visible range,
				// so a marker exactly on an axis edge is not drawn.
				if(Position1 > ((Steema.TeeChart.TChart)sender).Axes.Bottom.Minimum && Position1 < ((Steema.TeeChart.TChart)sender).Axes.Bottom.Maximum) {
					p = new System.Drawing.Pen(System.Drawing.Color.Red, 2.0f);
					v = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(Position1), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Minimum));
					v1 = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(Position1), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Maximum));
					g.DrawLine(p, v, v1);
				}
				if(Position2 > ((Steema.TeeChart.TChart)sender).Axes.Bottom.Minimum && Position2 < ((Steema.TeeChart.TChart)sender).Axes.Bottom.Maximum) {
					p = new System.Drawing.Pen(System.Drawing.Color.Green, 2.0f);
					v = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(Position2), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Minimum));
					v1 = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(Position2), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Maximum));
					g.DrawLine(p, v, v1);
				}
				if(ResonansPosition > ((Steema.TeeChart.TChart)sender).Axes.Bottom.Minimum && ResonansPosition < ((Steema.TeeChart.TChart)sender).Axes.Bottom.Maximum) {
					p = new System.Drawing.Pen(System.Drawing.Color.Gray, 4.0f);
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					v = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(ResonansPosition), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Minimum));
					v1 = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(ResonansPosition), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Maximum));
					g.DrawLine(p, v, v1);
				}
			}
		}

		/// <summary>
		/// Runs on every activation, so returning to this window rereads SelectedPath whenever that
		/// file exists.
		/// </summary>
		private void Form1_Activated(object sender, System.EventArgs e) {
			// Отрабатываем случай когда прибор был переподключен и сигнал прошел.
			// Нужно обработать сигнал без его перерегистрации
			if(System.IO.File.Exists(SelectedPath)) {
				bool NeedAnalys = false;
				PDAnalyse.MeasFromFile(SelectedPath, ref TreeHeader, CPDAInterface.cpdaControls.TreeHeader_ID, ref NeedAnalys);
			}
		}

		private void tChartInOne_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g) {
			if(((Steema.TeeChart.TChart)sender).Series.Count > 0) {
				// The length check stops an empty times array from being indexed. The dashed line
				// marks the current pulse only while it is inside the visible range.
				if(times.Length != 0 && times[CurrentPD] > ((Steema.TeeChart.TChart)sender).Axes.Bottom.Minimum
				&& times[CurrentPD] < ((Steema.TeeChart.TChart)sender).Axes.Bottom.Maximum) {
					System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.MediumBlue, 2.0f);
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					System.Drawing.Point v = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(times[CurrentPD]), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Minimum));
					System.Drawing.Point v1 = new System.Drawing.Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(times[CurrentPD]), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Maximum));
					g.DrawLine(p, v, v1);
				}
			}
		}

		private void toolStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e) {
		}
		#endregion

		/// <summary>
		/// Asks for a name and creates that subfolder under the selected node. If the dialog is
		/// cancelled or the folder already exists, nothing changes. The new node gets the "folder"
		/// ImageKey and a DirectoryInfo Tag, the tree is re-sorted, and the new node is selected.
		/// </summary>
		private void свойстваToolStripMenuItem_Click(object sender, EventArgs e) {
			System.Windows.Forms.TreeNode tmp;
			string FullName;
			string newDirName = "";
			EnterNameForm enf = new EnterNameForm(PS, newDirName);
			enf.ShowDialog();
			if(enf.ok) {
				newDirName = enf.name;
				FullName = PS.BasePath + "\\" + treeView1.SelectedNode.FullPath + "\\" + newDirName;
				System.IO.DirectoryInfo newDir = new System.IO.DirectoryInfo(FullName);
				if(!newDir.Exists) {
					newDir.Create();
					tmp = new System.Windows.Forms.TreeNode(newDir.Name, 0, 0);
					tmp.Tag = newDir;
					tmp.ImageKey = "folder";
					treeView1.SelectedNode.Nodes.Add(tmp);
					treeView1.Sort();
					treeView1.SelectedNode = tmp;

				}
			}
		}

		private void папкаРегистрацииToolStripMenuItem_Click(object sender, EventArgs e) {
			// Only a folder node passes the Exists check and becomes the save path; for a file
			// node the save path is left unchanged, but the Form2 flow still runs.
			string BasePath = PS.BasePath + "\\" + treeView1.SelectedNode.FullPath;
			if(System.IO.Directory.Exists(BasePath)) {
				PS.CurrentSavePath = BasePath;
				PS.Save();
			}
			toolStripButton8_Click(null, null);
		}

		/// <summary>
		/// The node is taken from treeView1.SelectedNode, not from e, so Form1_KeyDown_1 can call
		/// this with null arguments. Only .pdp files are opened, and only when no sample is open.
		/// </summary>
		private void treeView1_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e) {
			string FullPath = PS.BasePath + "\\" + treeView1.SelectedNode.FullPath;
			if(System.IO.File.Exists(FullPath)) {
				System.IO.FileInfo fi = new System.IO.FileInfo(FullPath);
				if(fi.Extension == ".pdp") {
					if(PDP == null) {
						object obj;
						FileHandler fh = new FileHandler();
						if(fh.LoadFileWithError(out obj, FullPath)) {
							PDP = (PDprogramm)obj;
							toolStripStatusLabel2.ForeColor = System.Drawing.Color.Blue;
							toolStripStatusLabel2.Text = CPDAexplorer.Properties.Resources.strSampleLoaded;
							// The wait cursor covers only the SampleForm constructor, which is
							// where building the sample window takes time.
							this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
							Sample = new SampleForm(PDP, FullPath, true, PS);
							this.Cursor = System.Windows.Forms.Cursors.Default;
							Sample.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Sample_FormClosed);
							Sample.Show();
						}
					}
					else {
						System.Windows.Forms.MessageBox.Show(CPDAexplorer.Properties.Resources.strCloseCurrSample, CPDAexplorer.Properties.Resources.strMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					}
				}
			}
		}

		private void инструментыToolStripMenuItem_Click(object sender, EventArgs e) {

		}
	}
}

/*
 * Event handlers for the sample form. They apply a filter amplitude, clear error-flagged
 * measurements, average the pulse graph, copy charts to the clipboard and accept a pulse from an
 * averaging group back into the analysed measurements. They also resize the split layout, start a
 * correlation calculation on a worker thread and step the second averaging cursor by ±5 with its
 * distances recomputed. The handlers share Sample (AnalyseArray, AControl, CableLen, KuMain),
 * currentaverage, CurrentList, Cur1Pos/Cur2Pos and the Saved flag. Handlers that change data
 * finish by refreshing counters, tables or graphs so the view matches Sample.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CPDAInterface;
using static CPDAInterface.cpdaControls;
using System.Threading;

using System.Xml.XPath;
using System.Security.Permissions;
using Steema.TeeChart;
using System.Drawing.Imaging;
using CPDAexplorer.Properties;
namespace CPDAexplorer
{
	public partial class SampleForm : Form
	{

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			// Empty text is skipped, so clearing the box in the catch below fires this handler
			// again without showing a second message.
			if (this.textBox1.Text != "")
			{
				try
				{
					// A parse failure or any exception from the redraw lands in the catch, so the
					// user sees one message and the box is emptied.
					this.PDFilterAmpl = Convert.ToDouble(this.textBox1.Text);
					this.RecalcAndDrawPDGraphs(false);
				}
				catch
				{
					MessageBox.Show(Resources.strValueUnreal, Resources.strAttention, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					this.textBox1.Text = "";
				}
			}
		}

		private void button7_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult = DialogResult.Cancel;
			string Text = "";
			string textString = "";
			Text = Resources.strDoYouRealyWantToClearSample + Environment.NewLine;
			textString = Resources.strDELETE_ANALYSE_INFORMATION;
			dialogResult = MessageBox.Show(Text, textString, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			// Only a Yes answer proceeds; No leaves every flag unchanged.
			if (dialogResult == DialogResult.Yes)
			{
				if (this.Sample.AnalyseArray != null)
				{
					this.Cursor = Cursors.WaitCursor;
					for (int i = 0; i < this.Sample.AnalyseArray.Length; i++)
					{
						for (int j = 0; j < this.Sample.AnalyseArray[i].PDcount; j++)
						{
							// Only measurements marked as errors are reset. Both aFlag and Error
							// are cleared, so the pulse is no longer counted as analysed or as an
							// error, and clean measurements keep their aFlag.
							if (this.Sample.AnalyseArray[i].Error[j])
							{
								this.Sample.AnalyseArray[i].aFlag[j] = false;
								this.Sample.AnalyseArray[i].Error[j] = false;
							}
						}
					}
					// Marks the sample as changed; counters are rebuilt from the flags before they
					// are shown again.
					this.Saved = false;
					this.Sample.RefreshCounters();
					this.ShowCounters();
					this.Cursor = Cursors.Default;
				}
				else
				{
					MessageBox.Show(Resources.strNoMeasuresInSample, Resources.strActionAbort, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		private void button8_Click(object sender, EventArgs e)
		{
            // Averages over the bottom axis range that tChart4 currently shows, so zooming the
            // chart first narrows the averaged window.
            this.PDM.Average(this.tChart4.Axes.Bottom.Minimum, this.tChart4.Axes.Bottom.Maximum);
			this.RecalcAndDrawPDGraphs(true);
			this.RefreshDefectTables();
		}

		private void ChartToClipBoard(TChart t)
		{
			Graph graph = new Graph();
			// The bitmap returned by Graph.CopyChart in BMP format replaces the clipboard
			// contents; this runs on the UI thread, which clipboard access requires.
			Bitmap value = graph.CopyChart(t, ImageFormat.Bmp);
			Clipboard.SetImage(value);
		}

		private void button9_Click(object sender, EventArgs e)
		{
			// Tab 0 maps to tChart4, tab 1 to tChart1 and tab 2 to tChart3; any other tab copies
			// nothing.
			switch (this.tabControl2.SelectedIndex)
			{
			case 0:
				this.ChartToClipBoard(this.tChart4);
				break;
			case 1:
				this.ChartToClipBoard(this.tChart1);
				break;
			case 2:
				this.ChartToClipBoard(this.tChart3);
				break;
			}
		}
        private void buttonAddFromGroup_Click(object sender, EventArgs e)
        {
            PDAnalyse.rInfo rInfo = default(PDAnalyse.rInfo);
            // Acts only on the averaging list (CurrentList 0) and only once averaging groups
            // exist.
            if (this.Sample.AControl != null && this.CurrentList == 0)
            {
                if (this.currentaverage < 0 || this.Sample.AControl[this.currentaverage].Items.Count == 0)
                {
                    MessageBox.Show(Resources.strNoDataToSave, Resources.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    double num = 0.0;
                    int i = 0;
                    // Linear search for the measurement file whose name matches the group's
                    // current pulse. The loop stops with break on a match. If nothing matches, i
                    // reaches Length, no measurement is updated, and the steps after the loop
                    // still run and remove the pulse.
                    while (i < this.Sample.AnalyseArray.Length)
                    {
                        if (this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].Filename == this.Sample.AnalyseArray[i].FileName)
                        {
                            // Load_cFile(i) is called before DataPD is read, so the copy below
                            // takes samples from file i.
                            this.Load_cFile(i);
                            int[] array = new int[this.Sample.RefLen];
                            for (int j = 0; j < this.Sample.RefLen; j++)
                            {
                                // Pulses are stored back to back, each RefLen samples long. Pulse
                                // index 3 with RefLen 1024 copies DataPD[3072..4095].
                                array[j] = DataPD[j + this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index * this.Sample.RefLen];
                            }
                            int[] array2 = null;
                            int[] array3 = null;
                            int[] array4 = null;
                            // Re-analyses the pulse using the group's three cursors; the outputs
                            // used below are the phase zone, polarity and amplitudes.
                            rInfo = PDAnalyse.ASignal(array, this.Sample.RefLen, this.Sample.parameterPDexist, false, this.SHeader, this.Sample.AControl[this.currentaverage].Cur1, this.Sample.AControl[this.currentaverage].Cur2, this.Sample.AControl[this.currentaverage].Cur3, ref array2, ref array3, ref array4);
                            // Clears the error mark and sets the analysed flag, so the pulse
                            // counts as a valid measurement again.
                            this.Sample.AnalyseArray[i].Error[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index] = false;
                            this.Sample.AnalyseArray[i].aFlag[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index] = true;
                            this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].CusorTime[0] = (float)this.Sample.AControl[this.currentaverage].Cur1;
                            this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].CusorTime[1] = (float)this.Sample.AControl[this.currentaverage].Cur2;
                            this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].CusorTime3 = (float)this.Sample.AControl[this.currentaverage].Cur3;
                            this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].Distance = (float)this.Sample.AControl[this.currentaverage].Distance;
                            this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].Distance2 = (float)this.Sample.AControl[this.currentaverage].Distance2;
                            this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].PhaseZone = rInfo.ph;
                            this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].Polarity = rInfo.pol1;
                            // Distance from the cursor time gap: CableLen −
                            // |Cur1−Cur2|·c/(2·KuMain·1e9). For example, KuMain 2, a gap of 100
                            // and CableLen 1000 give 1000 − 7.49 ≈ 992.5.
                            num = this.Sample.CableLen - Math.Abs(this.Sample.AControl[this.currentaverage].Cur1 - this.Sample.AControl[this.currentaverage].Cur2) * 299792458.0 / (2f * this.Sample.KuMain * 1000000000f);
                            double num2;
                            // A negative distance is clamped to CableLen, and num2 then halves the
                            // stored amplitude.
                            if (num < 0.0)
                            {
                                num = this.Sample.CableLen;
                                num2 = 0.5;
                            }
                            else
                            {
                                num2 = 1.0;
                            }
                            // Version 4 headers take Area1 as the amplitude, while version 5 takes
                            // AbsVAmpl1. Both can apply attenuation correction; other versions
                            // store AbsVAmpl1 without it.
                            if (this.SHeader.version == 4u)
                            {
                                float kofA = this.Sample.AnalyseArray[i].KofA;
                                // Correction applies only when it is enabled and |KofA| exceeds
                                // 0.01, which keeps the exponent away from division by a near-zero
                                // coefficient. With num 500 and KofA 1000 the factor is e^−0.5 ≈
                                // 0.607.
                                if (this.Sample.UseCorrection && Math.Abs(kofA) > 0.01)
                                {
                                    this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].AbsVAmpl = num2 * rInfo.Area1 * Math.Pow(2.718281828459045, -(num / (double)kofA));
                                }
                                else
                                {
                                    this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].AbsVAmpl = num2 * rInfo.Area1;
                                }
                                // RealAbsVAmpl keeps the raw Area1 without the halving or the
                                // correction, so both values stay available.
                                this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].RealAbsVAmpl = rInfo.Area1;
                            }
                            else if (this.SHeader.version == 5u)
                            {
                                float kofA2 = this.Sample.AnalyseArray[i].KofA;
                                if (this.Sample.UseCorrection && Math.Abs((double)kofA2) > 0.01)
                                {
                                    this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].AbsVAmpl = num2 * rInfo.AbsVAmpl1 * Math.Pow(2.718281828459045, -(num / (double)kofA2));
                                }
                                else
                                {
                                    this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].AbsVAmpl = num2 * rInfo.AbsVAmpl1;
                                }
                                this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].RealAbsVAmpl = rInfo.AbsVAmpl1;
                            }
                            else
                            {
                                this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].AbsVAmpl = num2 * rInfo.AbsVAmpl1;
                                this.Sample.AnalyseArray[i].Info[this.Sample.AControl[this.currentaverage].Items[this.Sample.AControl[this.currentaverage].currentpulse].index].RealAbsVAmpl = rInfo.AbsVAmpl1;
                            }
                            break;
                        }
                        else
                        {
                            i++;
                        }
                    }
                    // Counters, report data, graphs and tables are rebuilt here, before the pulse
                    // is removed from the group below.
                    this.Sample.RefreshCounters();
                    this.ShowCounters();
                    this.Sample.Report.calcMainData(this.Sample);
                    this.ShowMainData();
                    this.RecalcAndDrawPDGraphs(true);
                    this.RefreshDefectTables();
                    this.Sample.AControl[this.currentaverage].Items.RemoveRange(this.Sample.AControl[this.currentaverage].currentpulse, 1);
                    // When the removed pulse was the last one, the index steps back. With 5 items
                    // and currentpulse 4, Count becomes 4 and currentpulse becomes 3; a group
                    // emptied this way ends at −1.
                    if (this.Sample.AControl[this.currentaverage].currentpulse == this.Sample.AControl[this.currentaverage].Items.Count)
                    {
                        int currentpulse;
                        this.Sample.AControl[this.currentaverage].currentpulse = (currentpulse = this.Sample.AControl[this.currentaverage].currentpulse) - 1;
                    }
                    this.listViewAverage.Items[this.currentaverage].SubItems[1].Text = this.Sample.AControl[this.currentaverage].Items.Count.ToString();
                    // Group statistics are recomputed after removal so the average no longer
                    // includes the accepted pulse.
                    this.Sample.AControl[this.currentaverage].recalcData(this.Sample, this.PS);
                    if (this.Sample.AControl[this.currentaverage].Items.Count == 0)
                    {
                        // An emptied group is deleted through the delete button's handler, before
                        // the graphs and buttons are refreshed.
                        this.buttonDelete_Click(null, null);
                    }
                    this.showAverageGraphs();
                    this.EnableDisableButtons1();
                    this.Saved = false;
                }
            }
        }

		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.panel1.Visible = false;
			int selectedIndex = this.tabControl2.SelectedIndex;
			// panel1 is shown only for tabs 1 and 2 and hidden for every other tab.
			if (selectedIndex == 1 || selectedIndex == 2)
			{
				this.panel1.Visible = true;
			}
		}

		private void SampleForm_Load(object sender, EventArgs e)
		{
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void SampleForm_SizeChanged(object sender, EventArgs e)
		{
			// The lower pane gets a third of the tab page's height divided by 3.5, at least 200
			// pixels, and the splitter goes above it. Height 1050 gives 300 and a splitter at 750.
			// Height 400 gives 114, raised to 200, so the splitter sits at 200.
			int num = (int)((double)this.tabPage12.Size.Height / 3.5);
			if (num < 200)
			{
				num = 200;
			}
			num = this.tabPage12.Size.Height - num;
			// When the page is shorter than 200 pixels the result is negative, and the splitter is
			// left where it was.
			if (num > 0)
			{
				this.splitContainer1.SplitterDistance = num;
			}
		}
		private void button9_Click_1(object sender, EventArgs e)
		{
			// The percentage is read on the UI thread, before the worker starts, and captured by
			// the delegate, so the worker never touches the control.
			double pcent = (double)(this.numericUpDownPcentCorrelation.Value);
			ThreadStart start = delegate
			{
				this.Calculate(pcent);
			};
			Thread thread = new Thread(start);
			// Calculate runs on a new highest-priority thread and the handler returns at once
			// without waiting for it.
			thread.Priority = ThreadPriority.Highest;
			thread.Start();
		}

		private void tChart2_DoubleClick(object sender, EventArgs e)
		{
            this.ChartToExcel(sender);
		}

		private void ChartToExcel(object sender)
		{

		}

        private void tChartAverage_DoubleClick(object sender, EventArgs e)
		{
            this.ChartToExcel(sender);
		}
		private void button9_Click_2(object sender, EventArgs e)
		{
			// Steps the second cursor 5 units later than its base position, which is the cable's
			// full time span plus the smaller of the two cursor positions. Only the averaging list
			// (CurrentList 0) is handled.
			if (this.CurrentList != 0)
			{
				return;
			}
			List<AverageControlNew> aControl = this.Sample.AControl;
			int num = this.currentaverage;
			if (this.Sample.AnalyseArray != null)
			{
                if (this.tChartAverage.Series != null && this.tChartAverage.Series.Count >= 1)
                {
                    // KuMain·2·CableLen·1e9/c converts the cable length into cursor time. CableLen
                    // 1000 and KuMain 2 give about 13342.6.
                    double num2 = (double)(this.Sample.KuMain * 2f * this.Sample.CableLen * 1E+09f / 299792458f);
                    if (this.Cur1Pos < this.Cur2Pos)
                    {
                        num2 += this.Cur1Pos;
                    }
                    else
                    {
                        num2 += this.Cur2Pos;
                    }
                    this.Cur2Pos = num2 + 5.0;
                    aControl[num].Cur2 = this.Cur2Pos;
                    // With Inverse set, Distance is measured from the near end (the gap converted
                    // to metres). Otherwise it is CableLen minus that value.
                    if (aControl[num].Inverse)
                    {
                        aControl[num].Distance = Math.Abs(aControl[num].Cur1 - aControl[num].Cur2) * 299792458.0 / (2f * this.Sample.KuMain * 1E+09f);
                    }
                    else
                    {
                        aControl[num].Distance = this.Sample.CableLen - Math.Abs(aControl[num].Cur1 - aControl[num].Cur2) * 299792458.0 / (2f * this.Sample.KuMain * 1E+09f);
                    }
                    // Out-of-range results are clamped: a negative normal distance becomes
                    // CableLen and an inverse distance beyond the cable becomes 0.
                    if (!aControl[num].Inverse && aControl[num].Distance < 0.0)
                    {
                        aControl[num].Distance = this.Sample.CableLen;
                    }
                    if (aControl[num].Inverse && aControl[num].Distance > this.Sample.CableLen)
                    {
                        aControl[num].Distance = 0.0;
                    }
                    double num3 = this.Sample.CableLen;
                    // num4 is always the non-inverse Distance, clamped the same way; Distance2 is
                    // built from it before the inverse flip.
                    double num4 = this.Sample.CableLen - Math.Abs(aControl[num].Cur1 - aControl[num].Cur2) * 299792458.0 / (2f * this.Sample.KuMain * 1E+09f);
                    if (num4 < 0.0)
                    {
                        num4 = this.Sample.CableLen;
                    }
                    double num5 = Math.Abs(aControl[num].Cur1 - aControl[num].Cur3);
                    // num6 is the metres per cursor unit for a one-way trip doubled, so
                    // num5·num6/2 converts the Cur1–Cur3 gap into metres.
                    double num6 = 299792458f / (this.Sample.KuMain * 1E+09f);
                    // If the Cur3 gap is shorter than the Cur1–Cur2 gap, Distance2 is placed past
                    // num4; otherwise it is measured back from CableLen. For example, CableLen
                    // 1000, KuMain 2 and Cur1–Cur2 gap 100 give num4 992.5 and a threshold of 100.
                    // A Cur3 gap of 40 gives 992.5 + 3.0 = 995.5, and a gap of 150 gives 1000 −
                    // 11.2 = 988.8.
                    if (num5 < (num3 - num4) * 2.0 / num6)
                    {
                        aControl[num].Distance2 = num4 + num5 * num6 / 2.0;
                    }
                    else
                    {
                        aControl[num].Distance2 = num3 - num5 * num6 / 2.0;
                    }
                    if (aControl[num].Inverse)
                    {
                        // Inverse mode mirrors Distance2 to the other end of the cable.
                        aControl[num].Distance2 = num3 - aControl[num].Distance2;
                    }
                    this.showAverageGraphs();
                }
			}
		}

		/// <summary>
		/// Mirrors the handler above but places the second cursor 5 units before its base position;
		/// the distance calculations that follow are the same.
		/// </summary>
		private void button7_Click_1(object sender, EventArgs e)
		{
			if (this.CurrentList != 0)
			{
				return;
			}
			List<AverageControlNew> aControl = this.Sample.AControl;
			int num = this.currentaverage;
			if (this.Sample.AnalyseArray != null)
			{
                if (this.tChartAverage.Series != null && this.tChartAverage.Series.Count >= 1)
                {
                    double num2 = (double)(this.Sample.KuMain * 2f * this.Sample.CableLen * 1E+09f / 299792458f);
                    if (this.Cur1Pos < this.Cur2Pos)
                    {
                        num2 += this.Cur1Pos;
                    }
                    else
                    {
                        num2 += this.Cur2Pos;
                    }
                    // A step of −5 instead of +5 is the only difference from the forward handler.
                    this.Cur2Pos = num2 - 5.0;
                    aControl[num].Cur2 = this.Cur2Pos;
                    if (aControl[num].Inverse)
                    {
                        aControl[num].Distance = Math.Abs(aControl[num].Cur1 - aControl[num].Cur2) * 299792458.0 / (2f * this.Sample.KuMain * 1E+09f);
                    }
                    else
                    {
                        aControl[num].Distance = this.Sample.CableLen - Math.Abs(aControl[num].Cur1 - aControl[num].Cur2) * 299792458.0 / (2f * this.Sample.KuMain * 1E+09f);
                    }
                    if (!aControl[num].Inverse && aControl[num].Distance < 0.0)
                    {
                        aControl[num].Distance = this.Sample.CableLen;
                    }
                    if (aControl[num].Inverse && aControl[num].Distance > this.Sample.CableLen)
                    {
                        aControl[num].Distance = 0.0;
                    }
                    double num3 = this.Sample.CableLen;
                    double num4 = this.Sample.CableLen - Math.Abs(aControl[num].Cur1 - aControl[num].Cur2) * 299792458.0 / (2f * this.Sample.KuMain * 1E+09f);
                    if (num4 < 0.0)
                    {
                        num4 = this.Sample.CableLen;
                    }
                    double num5 = Math.Abs(aControl[num].Cur1 - aControl[num].Cur3);
                    double num6 = 299792458f / (this.Sample.KuMain * 1E+09f);
                    if (num5 < (num3 - num4) * 2.0 / num6)
                    {
                        aControl[num].Distance2 = num4 + num5 * num6 / 2.0;
                    }
                    else
                    {
                        aControl[num].Distance2 = num3 - num5 * num6 / 2.0;
                    }
                    if (aControl[num].Inverse)
                    {
                        aControl[num].Distance2 = num3 - aControl[num].Distance2;
                    }
                    this.showAverageGraphs();
                }
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The designer's components container is disposed only on an explicit Dispose call,
			// not on finalization, and then the base form releases its own resources.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

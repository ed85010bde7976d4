/*
 * Shows and edits groups of averaged partial-discharge pulses kept in two lists on Sample: pending
 * groups (AControl) and accepted groups (AControlAccept), chosen by CurrentList with the indexes
 * currentaverage and currentaverageaccept. showAverageGraphs loads the source file of the selected
 * group's current pulse, plots that pulse, the group's average and the structural segments,
 * converts cursors to distances, writes them back into the group, and fills the parameter list.
 * Accepting a group moves it from the pending list to the accepted list. It also writes the
 * group's cursor, distance and amplitude results into each member pulse's entry in AnalyseArray.
 * Deleting a group, or removing one pulse from it, changes the Error and aFlag flags of the
 * affected pulses. Each of these edits then refreshes counters, the report, graphs and defect
 * tables, and clears Saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using CPDAInterface;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Word = Microsoft.Office.Interop.Word;
using Steema.TeeChart.Tools;

namespace CPDAexplorer
{
	public partial class SampleForm : Form
	{
		/// <summary>
		/// Redraws the averages tab for the selected group. Besides drawing, it has side effects:
		/// it sets the A* marker fields and Cur1Pos..Cur3Pos, and it stores the cursors and both
		/// distances back into the group.
		/// </summary>
		private void showAverageGraphs()
		{
			int fnumber, pnumber;
			PDAnalyse.rInfo par;
			List<AverageControlNew> api;
		    int cav;
       
            // CurrentList 0 picks the pending list and its index. Any other value picks the
            // accepted list.
            if (CurrentList == 0)
            { api = Sample.AControl; cav = currentaverage; }
            else
            { api = Sample.AControlAccept; cav = currentaverageaccept; }

			// Построение графиков усредненных сигналов
			if (Sample != null)
			{
				tChartAverage.Series.Clear();
				listViewParamsOfPD.Items.Clear();
				// The trailing else belongs only to the innermost AnalyseArray check. The labels
				// are blanked only when the group has pulses but AnalyseArray is null. The other
				// failed guards leave just the cleared chart and list.
				if (api != null && cav >= 0)
                    if (api.Count > 0)
				    if (api[cav].Items.Count > 0)
				        if (Sample.AnalyseArray != null)
				            {
								// pnumber is the pulse's index inside its own file. The file is
								// found by comparing file names, and fnumber stays 0 if no name
								// matches.
								pnumber = api[cav].Items[api[cav].currentpulse].index;
								fnumber = 0;
								for (int i = 0; i < Sample.AnalyseArray.Length; i++) // ищем номер образца по имени файла
									if (Sample.AnalyseArray[i].FileName == api[cav].Items[api[cav].currentpulse].Filename)
									{
										fnumber = i;
										break;
									}
								// The file must be loaded before DataPD is read. DataPD stores
								// pulses back to back, RefLen samples each, so pulse p spans
								// p*RefLen to p*RefLen+RefLen-1, e.g. RefLen 1000 and pnumber 3
								// give 3000..3999.
								Load_cFile(fnumber);
								ShowSinGraph2();
                        
								double pd, cpd;
								int[] TempPDVector = new int[Sample.RefLen];
								int[] TempPDVector2 = new int[Sample.RefLen];

								for (int i = 0; i < Sample.RefLen; i++)
									TempPDVector[i] = cpdaControls.DataPD[i + pnumber * Sample.RefLen];
							
								// An fIndex of -1 skips the band filter. After filtering, the last
								// sample is copied back from the raw buffer so it keeps its
								// unfiltered value.
								if (api[cav].fIndex != -1)
								{
									TempPDVector = Filter.BandFilter(TempPDVector, api[cav].fIndex);
									TempPDVector[Sample.RefLen-1] = cpdaControls.DataPD[Sample.RefLen-1+pnumber*Sample.RefLen];
								}

								// The averaged data is scaled by 1000 and rounded to ints for
								// ASignal, e.g. 0.1234 becomes 123. The loop stops at RefLen-1, so
								// the last element stays 0.
								for (int i = 0; i < Sample.RefLen - 1; i++)
									TempPDVector2[i] = (int)Math.Round(api[cav].data[i] * 1000);
								int[] TempPDVector3 = new int[Sample.RefLen];
								int[] TempPDVector4 = null;
								int[] TempPDVector5 = new int[Sample.RefLen];
								// This first analysis runs on the average with the group's stored
								// cursors. Its TempPDVector3 and TempPDVector5 outputs feed the
								// structural segments drawn below.
								par = PDAnalyse.ASignal(TempPDVector2, Sample.RefLen, Sample.parameterPDexist, false, SHeader, api[cav].Cur1, api[cav].Cur2, api[cav].Cur3, 
									    ref TempPDVector3, ref TempPDVector4, ref TempPDVector5);

								// With source view off, the marker fields come from the average.
								// AMax1 is the average's value at the maximum index for pol1 0, or
								// at the minimum index otherwise. With source view on, the second
								// analysis further down sets these fields instead.
								if (!checkBoxViewSource.Checked)
								{
									ALeft1 = par.Left1;
									ALeft2 = par.Left2;
									ALeft3 = par.Left3;
									ARight1 = par.Right1;
									ARight2 = par.Right2;
									ARight3 = par.Right3;
									ALeft1S = par.Left1S;
									ARight1S = par.Right1S;
									ALeft3S = par.Left3S;
									ARight3S = par.Right3S;

									if (par.pol1 == 0)
										AMax1 = api[cav].data[par.maxI1];
									else
										AMax1 = api[cav].data[par.minI1];
									AGMax1 = 1;
									if (par.pol1 == 0)
										AMaxLeft = par.maxI1;
									else
										AMaxLeft = par.minI1;
								}
								// The error flag is copied only while all three cursors are zero.
								// Once the cursors below are stored in the group, later redraws no
								// longer overwrite it.
								if (api[cav].Cur1 == 0 && api[cav].Cur2 == 0 && api[cav].Cur3 == 0)
								api[cav].Error = par.error;

								// Time axis in ns, computed as index*1e9/RegPDFreq; at 1e8 Hz each
								// sample is 10 ns. Only the first RefLen-1 source samples are
								// plotted.
								double[] x = new double[Sample.RefLen - 1];
								double[] y = new double[Sample.RefLen - 1];
					
								for (int i = 0; i < Sample.RefLen - 1; i++)
								{
									x[i] = i * 1e9 / SHeader.RegPDFreq; // ns
									y[i] = TempPDVector[i];
								}
								// нормировка ФРЧИ
								double min = m.GetMinimum(y, 0, y.Length);
								// y is divided by whichever of the two returned extremes has the
								// larger magnitude. For example, with 500 and -800 every value is
								// divided by 800, so the curve's largest swing reaches 1 or -1.
								double max = m.GetMaximum(y, 0, y.Length);
					
								if (Math.Abs(max) >= Math.Abs(min))
								{
									for (int i = 0; i < y.Length; i++)
									{
										y[i] = y[i] / Math.Abs(max);
									}
								}
								else
								{
									for (int i = 0; i < y.Length; i++)
									{
										y[i] = y[i] / Math.Abs(min);
									}
								}

								// The blue source curve is added only in source view. The green
								// average and the segments are drawn in both modes.
								if (checkBoxViewSource.Checked)
								{
									Line series2 = new Line(); // для усредненного сигнала
									series2.Color = Color.Blue;
									series2.LinePen.Width = 1;
									tChartAverage.Series.Add(series2);
									tChartAverage.Series[tChartAverage.Series.Count - 1].Add(x, y); 
								}

								// The title shows 1-based positions, e.g. "[2 / 5] [File 3 / 10]
								// [PD 7 / 40]". These are the pulse within the group, the file
								// within the sample, and the pulse within that file.
								tChartAverage.Text = "[" + (api[cav].currentpulse + 1).ToString() + " / " +
													  api[cav].Items.Count.ToString() + "] [" +
													  Properties.Resources.strFile + " " + (fnumber + 1).ToString() + " / " +
													  Sample.AnalyseArray.Length.ToString() + "] [" +
													  Properties.Resources.strPD_ + " " + (pnumber + 1).ToString() + " / " +
													  Sample.AnalyseArray[fnumber].PDcount.ToString() + "]";

								toolStripStatusLabelParamPerCent.Visible = true;
								// The overlap percentage compares the group's average and its Max
								// array with the stored entries sMas and sMasMax for this file and
								// pulse, using zones of 50 samples.
								toolStripStatusLabelParamPerCent.Text = Properties.Resources.strОverlap + ": " +
									CorrelationPCent(api[cav].data, sMas[fnumber][pnumber], api[cav].Max, sMasMax[fnumber][pnumber], 50).ToString("0.0") + "%";

								Line series1 = new Line();
								series1.Color = Color.Green;
								series1.LinePen.Width = 2;

								if (api[cav].Items.Count > 0)
								{
									tChartAverage.Series.Add(series1);
									// The green average uses the same x array built above for the
									// source.
									tChartAverage.Series[tChartAverage.Series.Count - 1].Add(x, api[cav].data); 
						
									// разметка структурного анализа
									x = new double[ARight1S - ALeft1S + 1];
									// Segment 1 spans ALeft1S..ARight1S inclusive, taken from
									// TempPDVector3 and divided by 1000 to return to the average's
									// scale. Segment 2 below uses ALeft3S..ARight3S of
									// TempPDVector5 in the same way.
									y = new double[ARight1S - ALeft1S + 1];
						
									for (int i = ALeft1S; i <= ARight1S; i++)
									{
										x[i - ALeft1S] = i * 1e9 / SHeader.RegPDFreq; // ns
										y[i - ALeft1S] = TempPDVector3[i] / 1000.0;
									}

									Line series3 = new Line();
									series3.Color = Color.Red;
									series3.LinePen.Width = 1;
									tChartAverage.Series.Add(series3);
									tChartAverage.Series[tChartAverage.Series.Count - 1].Add(x, y); 
						
									x = new double[ARight3S - ALeft3S + 1];
									y = new double[ARight3S - ALeft3S + 1];

									for (int i = ALeft3S; i <= ARight3S; i++)
									{
										x[i - ALeft3S] = i * 1e9f / SHeader.RegPDFreq; // ns
										y[i - ALeft3S] = TempPDVector5[i] / (float)1000.0;
									}

									Line series4 = new Line();
									series4.Color = Color.Green;
									series4.LinePen.Width = 1;
									tChartAverage.Series.Add(series4);
									tChartAverage.Series[tChartAverage.Series.Count - 1].Add(x, y); 
								}
								// разметка курсоров
								Cur1Pos = par.Left1 * 1e9f / SHeader.RegPDFreq; //ns
								// Cursor sample indices are converted to ns, e.g. Left2 250 at 1e8
								// Hz gives 2500 ns. Storing them in the group makes the next
								// analysis of this group start from these positions.
								Cur2Pos = par.Left2 * 1e9f / SHeader.RegPDFreq; //ns
								Cur3Pos = par.Left3 * 1e9f / SHeader.RegPDFreq; //ns

                                // Перенесение координаты курсоров в базу данных, для их сохранения
                                api[cav].Cur1 = Cur1Pos;
                                api[cav].Cur2 = Cur2Pos;
                                api[cav].Cur3 = Cur3Pos;
                                
								// пересчет расстояний
								cpd = Sample.CableLen - Math.Abs(api[cav].Cur1 - api[cav].Cur2) * 2.99792458e8 / (2 * Sample.KuMain * 1e9f);
								// An inverse group measures from the start, using the converted
								// delay directly; otherwise the distance is the cable length minus
								// it. The results are clamped: a negative normal distance becomes
								// CableLen, and an inverse distance beyond CableLen becomes 0.
								if (api[cav].Inverse)
									api[cav].Distance = Math.Abs(api[cav].Cur1 - api[cav].Cur2) * 2.99792458e8 / (2 * Sample.KuMain * 1e9f);
								else
									api[cav].Distance = cpd;
								if (!api[cav].Inverse && api[cav].Distance < 0)
									api[cav].Distance = Sample.CableLen;
		
								if (api[cav].Inverse && api[cav].Distance > Sample.CableLen)
									api[cav].Distance = 0;
                    
								// Расчет координат внутренних и внешних ИД
								if (cpd < 0) // мает место внешний дефект, высвесить координату равной длине кабеля, а второй курсор - начало
								{
									cpd = Sample.CableLen;
									// pd is the amplitude factor applied below, halved to 0.5 when
									// the delay exceeds the cable. In that case cpd is also
									// replaced by CableLen, so the correction uses the full
									// length.
									pd = 0.5;
								}
								else
									pd = 1f;

								// по сигналу с 1-м курсором на конце а 2-м на начале
								double Distance1 = Sample.CableLen;
								// Distance2 locates the third cursor, using a 1–3 delay in ns and
								// Vcable in metres per ns. A delay shorter than the round trip
								// between Distance0 and the far end is counted forward from
								// Distance0; otherwise it is counted back from the end.
								double Distance0 = Sample.CableLen - Math.Abs(api[cav].Cur1 - api[cav].Cur2) * 2.99792458e8 / 
												(2 * Sample.KuMain * 1e9f);
								if (Distance0 < 0) Distance0 = Sample.CableLen;
								double NDistance12 = Math.Abs(api[cav].Cur1 - api[cav].Cur3);
								double Vcable = 2.99792458e8 / (Sample.KuMain * 1e9f);

								// Worked case: CableLen 500, Distance0 416.7 and Vcable about
								// 0.1666 give a round trip of about 1000 ns. A 300 ns gap then
								// yields 416.7+300*0.1666/2, about 441.7 m; an inverse group
								// stores 500 minus that.
								if (NDistance12 < (Distance1 - Distance0) * 2.0 / Vcable)
									api[cav].Distance2 = Distance0 + NDistance12 * Vcable / 2;
								else 
									api[cav].Distance2 = Distance1 - NDistance12 * Vcable / 2;
								if (api[cav].Inverse) api[cav].Distance2 = Distance1 - api[cav].Distance2;
								// конец расчета координат внутренних и внешних ИД

								// Заполнение отчета
								if (Sample.AnalyseArray[fnumber].Phase == 0)
									toolStripStatusLabelPhase.Text = Properties.Resources.strPhase + "A";
								// Phases 0, 1 and 2 show as A, B and C. Any other value leaves the
								// previous label text.
								if (Sample.AnalyseArray[fnumber].Phase == 1)
									toolStripStatusLabelPhase.Text = Properties.Resources.strPhase + "B";
								if (Sample.AnalyseArray[fnumber].Phase == 2)
									toolStripStatusLabelPhase.Text = Properties.Resources.strPhase + "C";

								if (checkBoxViewSource.Checked)
								{
									buttonDeclean.Enabled = true;
                                    // Adding from a group is allowed only for the pending list,
                                    // and both buttons work only in source view.
                                    if (CurrentList == 0) buttonAddFromGroup.Enabled = true;
								}
								else
								{
									buttonDeclean.Enabled = false;
                                    buttonAddFromGroup.Enabled = false;
								}
								textBoxPathOfSource.Text = Sample.AnalyseArray[fnumber].FileName;

								textBoxV2.Text = Sample.AnalyseArray[fnumber].HVol + " V";
					
								// выисление параметров ФРЧИ	
								par = PDAnalyse.ASignal(TempPDVector, Sample.RefLen, 0.5, false, SHeader, api[cav].Cur1, api[cav].Cur2, api[cav].Cur3, ref TempPDVector3, ref TempPDVector4, ref TempPDVector5);

								// разметка структурного анализа
								if (checkBoxViewSource.Checked)
								{
									ALeft1 = par.Left1;
									ALeft2 = par.Left2;
									ALeft3 = par.Left3;
									ARight1 = par.Right1;
									ARight2 = par.Right2;
									ARight3 = par.Right3;
									ALeft1S = par.Left1S;
									ARight1S = par.Right1S;
									ALeft3S = par.Left3S;
									ARight3S = par.Right3S;

									// Source view takes the amplitude and SVmax straight from the
									// analysis, unlike the average case, which reads them from the
									// average's data.
									AMax1 = par.AbsVAmpl1;
									AGMax1 = par.SVmax;
									if (par.pol1 == 0)
										AMaxLeft = par.maxI1;
									else
										AMaxLeft = par.minI1;
								}

								ListViewItem aitem2 = null;
								listViewParamsOfPD.Items.Clear();

								// напряжение 2-й точки испытательного напряжения
								aitem2 = new ListViewItem(Properties.Resources.strVoltage + ", " + Properties.Resources.Ed_izm_V, 0);
								// The voltage row shows the header's HVol, while textBoxV2 above
								// shows the file's own HVol.
								var subItems = new ListViewItem.ListViewSubItem[listViewParamsOfPD.Columns.Count - 1];
								subItems[0] = new ListViewItem.ListViewSubItem(aitem2, SHeader.Dparams.HVol.ToString());
								aitem2.SubItems.AddRange(subItems);
								listViewParamsOfPD.Items.Add(aitem2);

								double am;
								// амплитуда
								if (SHeader.version == 4) // OpenAnalyse5
								{
									// Version 4 uses the area Area1 and version 5 uses AbsVAmpl1;
									// both are multiplied by pd and by exp(-cpd/k) when correction
									// is on and |k| exceeds 0.01. For example, pd 1, 0.2, cpd
									// 416.7 and k 1000 give about 0.132. Other versions use
									// AbsVAmpl1 without correction.
									float k = Sample.AnalyseArray[fnumber].KofA;
									if (Sample.UseCorrection && Math.Abs(k) > 0.01 )
										am = pd * par.Area1 * Math.Pow(Math.E, -(cpd / k));
									else am = pd * par.Area1;
								}
								else if (SHeader.version == 5) // CPDAexplorer
								{
									
									float k = Sample.AnalyseArray[fnumber].KofA;
									if (Sample.UseCorrection && Math.Abs(k) > 0.01)
										am = pd * par.AbsVAmpl1 * Math.Pow(Math.E, -(cpd / k)); 
									else am = pd * par.AbsVAmpl1; 
								}
								else am = pd * par.AbsVAmpl1;
								
								// вывод амплитуд
								if (SHeader.version == 4)
								{
									// Version 4 rows are labelled as area and the others as
									// amplitude. The value is the same am computed above.
									addStrInList2(listViewParamsOfPD, Properties.Resources.strArea + ", " + Properties.Resources.Ed_izm_Vus,
										am.ToString("0.0000"), true);
									addStrInList2(listViewParamsOfPD, Properties.Resources.strArea + ", " + Properties.Resources.Ed_izm_pCl,
										((am * 1000) * Sample.AnalyseArray[fnumber].Sens).ToString("0"), false);
								}
								else
								{
									addStrInList2(listViewParamsOfPD, Properties.Resources.strAmplitude + ", " + Properties.Resources.Ed_izm_V,
										am.ToString("0.00"), true);
									// The charge row is am*1000*Sens rounded to whole numbers,
									// e.g. 0.132 with Sens 2 gives 264. Polarity follows as
									// positive for pol1 0, and the phase angle follows as ph*7.5,
									// e.g. ph 4 gives 30.
									addStrInList2(listViewParamsOfPD, Properties.Resources.strAmplitude + ", " + Properties.Resources.Ed_izm_pCl,
										((am * 1000) * Sample.AnalyseArray[fnumber].Sens).ToString("0"), false);
								}

								// полярность ИР
								if (par.pol1 == 0)
									addStrInList2(listViewParamsOfPD, Properties.Resources.strPolarity, Properties.Resources.strPositive, false);
								else
									addStrInList2(listViewParamsOfPD, Properties.Resources.strPolarity, Properties.Resources.strNegative, false);

								// фаза ИР
								addStrInList2(listViewParamsOfPD, Properties.Resources.strPhaseAngle + ", " + Properties.Resources.Ed_izm_Grad,
									(par.ph * 7.5).ToString(), false);

								// включение автоматкиаскалирования ширины колонок
								listViewParamsOfPD.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
							}
							else
							{
								// Reached only when the group has pulses but AnalyseArray is null.
								// It clears the labels that a drawn group would otherwise have
								// filled.
								toolStripStatusLabelParamPerCent.Visible = false;
								toolStripStatusLabelCurT1.Text = "";
								toolStripStatusLabelCurT2.Text = "";
								textBoxPathOfSource.Text = "";

								toolStripStatusLabelDistance.Text = "";
								toolStripStatusLabelPhase.Text = "";

								tChartAverage.Text = "";
								textBoxV2.Text = "";
							}
			}
		}

		//сортировка импульсов по фазе, а также по объему выборки от большего к меньшему
		private int SortAControl(List<AverageControlNew> AControl)
		{
			// This is a bubble sort: phase ascending, then item count descending within a phase.
			// k_max follows the element that started last, stepping left each time it is swapped
			// from position k_max. This holds when the rest of the list was already in order, so
			// the caller gets the new position of a just-appended group. For example, [0, 1(3), 2]
			// plus 1(5) sorts to [0, 1(5), 1(3), 2] and returns 1. An empty list returns -1.
			int k_max = AControl.Count - 1;
			if (AControl.Count > 1)
			{
				for (int i = 0; i < AControl.Count - 1; i++)
				{
					for (int j = 0; j < AControl.Count - 1 - i; j++)
					{
						if (AControl[j].phase > AControl[j + 1].phase ||
						   (AControl[j].phase == AControl[j + 1].phase && AControl[j].Items.Count < AControl[j + 1].Items.Count))
						{
							if (j + 1 == k_max)
								k_max--;
							var tempS = AControl[j + 1];
							AControl[j + 1] = AControl[j];
							AControl[j] = tempS;
						}
					}
				}
			}
			return k_max;
		}

		/// <summary>
		/// Accepts the selected pending group. It moves the group to the accepted list and commits
		/// its cursors, distances and amplitudes to every member pulse.
		/// </summary>
		private void button1_Click_2(object sender, EventArgs e)
		{
			PDAnalyse.rInfo par;
            par = new PDAnalyse.rInfo();;

			// Acts only while the pending list is shown. A negative index or an empty group gets a
			// warning instead.
			if (Sample.AControl != null
				&& CurrentList == 0)
			{
				if (currentaverage < 0 || Sample.AControl[currentaverage].Items.Count == 0)
					MessageBox.Show(Properties.Resources.strNoDataToSave, Properties.Resources.strWarning,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				else
				{
					// The group is appended, sorted into place, and the rebuilt accepted table
					// selects it at the index returned by the sort.
					Sample.AControlAccept.Add(Sample.AControl[currentaverage]);
                    currentaverageaccept = SortAControl(Sample.AControlAccept);
                    CreateAverageTableAccept(false);
                    listViewAverageAccept.Items[currentaverageaccept].Selected = true;
					//задание новых параметров анализа и выделения сигналов
					double pd, cpd;
					// Each member pulse is matched to its file by name, and the file is loaded so
					// the raw pulse can be read from DataPD. Pulses whose file name matches
					// nothing are skipped.
					for (int j = 0; j < Sample.AControl[currentaverage].Items.Count; j++)
					{
						for (int i = 0; i < Sample.AnalyseArray.Length; i++)
						{
							if (Sample.AControl[currentaverage].Items[j].Filename == Sample.AnalyseArray[i].FileName)
							{
								Load_cFile(i);
								int[] TempPDVector = new int[Sample.RefLen];
								for (int k = 0; k < Sample.RefLen; k++)
									TempPDVector[k] = cpdaControls.DataPD[k + Sample.AControl[currentaverage].Items[j].index * Sample.RefLen];

								int[] TempPDVector3;
								int[] TempPDVector4;
								int[] TempPDVector5;
								TempPDVector3 = null;
								TempPDVector4 = null;
								TempPDVector5 = null;
								// The raw pulse is analysed unfiltered with the group's cursors.
								// Only the phase zone, polarity and amplitudes are taken from the
								// result; the cursors and distances come from the group itself.
								par = PDAnalyse.ASignal(TempPDVector, Sample.RefLen, Sample.parameterPDexist, false, SHeader, 
                                    Sample.AControl[currentaverage].Cur1, Sample.AControl[currentaverage].Cur2,
                                    Sample.AControl[currentaverage].Cur3, ref TempPDVector3, ref TempPDVector4, ref TempPDVector5);

								// Marking the pulse as error-free with aFlag set is what the
								// counters, report and defect tables below read.
								Sample.AnalyseArray[i].Error[Sample.AControl[currentaverage].Items[j].index] = false;
								Sample.AnalyseArray[i].aFlag[Sample.AControl[currentaverage].Items[j].index] = true;

								Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].CusorTime[0] = (float)Sample.AControl[currentaverage].Cur1;
								Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].CusorTime[1] = (float)Sample.AControl[currentaverage].Cur2;
								Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].CusorTime3 = (float)Sample.AControl[currentaverage].Cur3;
								Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].Distance =
									(float)Sample.AControl[currentaverage].Distance;
								Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].Distance2 =
									(float)Sample.AControl[currentaverage].Distance2;
								Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].PhaseZone = par.ph;
								Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].Polarity = par.pol1;

								// This uses the same cpd and pd rule as the display: a delay
								// beyond the cable gives cpd CableLen and halves the stored
								// amplitude.
								cpd = Sample.CableLen - Math.Abs(Sample.AControl[currentaverage].Cur1 - Sample.AControl[currentaverage].Cur2)
									* 2.99792458e8 / (2 * Sample.KuMain * 1e9f);
								if (cpd < 0) // мает место внешний дефект, высвесить координату равной длине кабеля, а второй курсор - начало
								{
									cpd = Sample.CableLen;
									pd = 0.5;
								}
								else
									pd = 1;

								if (SHeader.version == 4)
								{
									float k = Sample.AnalyseArray[i].KofA;
									if (Sample.UseCorrection && Math.Abs(k) > 0.01 )
										Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].AbsVAmpl = pd *
											par.Area1 * Math.Pow(Math.E, -(cpd / k));
									else Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].AbsVAmpl = pd * par.Area1;
									// AbsVAmpl holds the corrected value and RealAbsVAmpl the raw
									// analysis value, with the same version split as the display.
									Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].RealAbsVAmpl = par.Area1;
								}
								else if (SHeader.version == 5)
								{	
									float k = Sample.AnalyseArray[i].KofA;
									if (Sample.UseCorrection && Math.Abs(k) > 0.01)
										Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].AbsVAmpl = pd *
											par.AbsVAmpl1 * Math.Pow(Math.E, -(cpd / k));
									else Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].AbsVAmpl = pd * par.AbsVAmpl1;
									Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].RealAbsVAmpl =
										par.AbsVAmpl1;
								}
								else 
								{
									Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].AbsVAmpl = pd * par.AbsVAmpl1;
									Sample.AnalyseArray[i].Info[Sample.AControl[currentaverage].Items[j].index].RealAbsVAmpl = par.AbsVAmpl1;
								}

								break;
							}
						}
					}
                    
					// Everything derived from the flags is recomputed once, after all pulses are
					// updated, rather than once per pulse.
					Sample.RefreshCounters();
					ShowCounters();
					Sample.Report.calcMainData(Sample);
					ShowMainData();
					RecalcAndDrawPDGraphs(true);

				    RefreshDefectTables();

                    // The removed group is the one selected in the pending list view. Afterwards
                    // the index is clamped to the new last item and reselected; when the list
                    // becomes empty, the index is set to -1 and the cleared view is redrawn.
                    currentaverage = listViewAverage.SelectedIndices[0];
                    Sample.AControl.RemoveRange(currentaverage, 1);
                    listViewAverage.Items[currentaverage].Remove();
                    if (currentaverage > Sample.AControl.Count - 1) currentaverage = Sample.AControl.Count - 1;
                    listViewAverage.Focus();
                    if (Sample.AControl.Count > 0) listViewAverage.Items[currentaverage].Selected = true;
                    else
                    {
                        currentaverage = -1; showAverageGraphs(); EnableDisableButtons1();
                    }

					Saved = false;
				}
			}
		}

		/// <summary>
		/// Rejects the selected group in whichever list is shown. Every member pulse is marked as
		/// an error with aFlag cleared, and then the group is removed from its list.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
            if (CurrentList == 0)
            {
                if (listViewAverage.SelectedIndices.Count > 0)
                {
				    if (listViewAverage.SelectedIndices[0] < Sample.AControl.Count)
				    {
					    // Member pulses are matched to AnalyseArray entries by file name, and the
					    // first match wins.
					    for (int j = 0; j < Sample.AControl[currentaverage].Items.Count; j++)
					    {
						    for (int i = 0; i < Sample.AnalyseArray.Length; i++)
						    {
							    if (Sample.AControl[currentaverage].Items[j].Filename == Sample.AnalyseArray[i].FileName)
							    {
								    Sample.AnalyseArray[i].Error[Sample.AControl[currentaverage].Items[j].index] = true;
								    Sample.AnalyseArray[i].aFlag[Sample.AControl[currentaverage].Items[j].index] = false;
								    break;
							    }
						    }
					    }
					    Sample.RefreshCounters();
					    ShowCounters();
					    Sample.Report.calcMainData(Sample);
					    ShowMainData();
					    RecalcAndDrawPDGraphs(true);

					    RefreshDefectTables();

                        // Selection handling matches the accept path: remove the group at the
                        // selected index, clamp the index, and reselect it or reset it to -1.
                        currentaverage = listViewAverage.SelectedIndices[0];
                        Sample.AControl.RemoveRange(currentaverage, 1);
                        listViewAverage.Items[currentaverage].Remove();                        
                        if (currentaverage > Sample.AControl.Count - 1) currentaverage = Sample.AControl.Count - 1;
                        listViewAverage.Focus();
                        if (Sample.AControl.Count > 0) listViewAverage.Items[currentaverage].Selected = true;
                        else
                        {
                            currentaverage = -1;
                            showAverageGraphs();
                            EnableDisableButtons1();
                        }
                    }
                    // Saved is cleared whenever a row is selected, even if its index was outside
                    // the list.
                    Saved = false;
                }
            }

            else
            {
                // The accepted-list branch follows the same steps using AControlAccept and
                // currentaverageaccept.
                if (listViewAverageAccept.SelectedIndices.Count > 0)
                {
                    if (listViewAverageAccept.SelectedIndices[0] < Sample.AControlAccept.Count)
                    {
                        for (int j = 0; j < Sample.AControlAccept[currentaverageaccept].Items.Count; j++)
                        {
                            for (int i = 0; i < Sample.AnalyseArray.Length; i++)
                            {
                                if (Sample.AControlAccept[currentaverageaccept].Items[j].Filename == Sample.AnalyseArray[i].FileName)
                                {
                                    Sample.AnalyseArray[i].Error[Sample.AControlAccept[currentaverageaccept].Items[j].index] = true;
                                    Sample.AnalyseArray[i].aFlag[Sample.AControlAccept[currentaverageaccept].Items[j].index] = false;
                                    break;
                                }
                            }
                        }
                        Sample.RefreshCounters();
                        ShowCounters();
                        Sample.Report.calcMainData(Sample);
                        ShowMainData();
                        RecalcAndDrawPDGraphs(true);

                        RefreshDefectTables();

                        currentaverageaccept = listViewAverageAccept.SelectedIndices[0];
                        Sample.AControlAccept.RemoveRange(currentaverageaccept, 1);
                        listViewAverageAccept.Items[currentaverageaccept].Remove();
                        if (currentaverageaccept > Sample.AControlAccept.Count - 1) currentaverageaccept = Sample.AControlAccept.Count - 1;
                        listViewAverageAccept.Focus();
                        if (Sample.AControlAccept.Count > 0) listViewAverageAccept.Items[currentaverageaccept].Selected = true;
                        else
                        {
                            currentaverageaccept = -1;
                            showAverageGraphs();
                            EnableDisableButtons1();
                        }
                    }
                    Saved = false;
                }
            }
		}

		/// <summary>
		/// Removes only the current pulse from the selected group and recalculates the group's
		/// average.
		/// </summary>
		private void buttonDeclean_Click(object sender, EventArgs e)
		{
            if (CurrentList == 0)
            {
                // After removal the current pulse index is clamped, e.g. removing pulse 4 of 5
                // leaves 4 items and moves the index to 3.
                Sample.AControl[currentaverage].Items.RemoveRange(Sample.AControl[currentaverage].currentpulse, 1);
                if (Sample.AControl[currentaverage].currentpulse == Sample.AControl[currentaverage].Items.Count)
                    Sample.AControl[currentaverage].currentpulse--;
                listViewAverage.Items[currentaverage].SubItems[1].Text = Sample.AControl[currentaverage].Items.Count.ToString();

                Sample.AControl[currentaverage].recalcData(Sample, PS);
                // A group left empty is deleted through the delete handler. Its loop finds no
                // members, so only the group removal happens.
                if (Sample.AControl[currentaverage].Items.Count == 0) buttonDelete_Click(null, null);
                showAverageGraphs();
                EnableDisableButtons1();
                Saved = false;
            }
            else
            {
                // For an accepted group, the pulse's Error and aFlag are both cleared in its file,
                // so it counts as neither accepted nor rejected. This happens before the pulse
                // leaves the group.
                for (int i = 0; i < Sample.AnalyseArray.Length; i++)
                {
                    if (Sample.AControlAccept[currentaverageaccept].Items[Sample.AControlAccept[currentaverageaccept].currentpulse].Filename == Sample.AnalyseArray[i].FileName)
                    {
                        Sample.AnalyseArray[i].Error[Sample.AControlAccept[currentaverageaccept].Items[Sample.AControlAccept[currentaverageaccept].currentpulse].index] = false;
                        Sample.AnalyseArray[i].aFlag[Sample.AControlAccept[currentaverageaccept].Items[Sample.AControlAccept[currentaverageaccept].currentpulse].index] = false;
                        break;
                    }
                }
                Sample.RefreshCounters();
                ShowCounters();
                Sample.Report.calcMainData(Sample);
                ShowMainData();
                RecalcAndDrawPDGraphs(true);

                RefreshDefectTables();

                // The pulse is removed only after the refresh above, because the flag lookup reads
                // it through currentpulse.
                Sample.AControlAccept[currentaverageaccept].Items.RemoveRange(Sample.AControlAccept[currentaverageaccept].currentpulse, 1);
                if (Sample.AControlAccept[currentaverageaccept].currentpulse == Sample.AControlAccept[currentaverageaccept].Items.Count)
                    Sample.AControlAccept[currentaverageaccept].currentpulse--;
                listViewAverageAccept.Items[currentaverageaccept].SubItems[1].Text = Sample.AControlAccept[currentaverageaccept].Items.Count.ToString();

                Sample.AControlAccept[currentaverageaccept].recalcData(Sample, PS);
                if (Sample.AControlAccept[currentaverageaccept].Items.Count == 0) buttonDelete_Click(null, null);
                showAverageGraphs();
                EnableDisableButtons1();
                Saved = false;
            }
		}

		/// <summary>
		/// These four navigation handlers pass true or false to the move helpers and redraw only
		/// when the helper returns true.
		/// </summary>
		private void buttonPrevFile1_Click(object sender, System.EventArgs e)
		{
			if (GetPrevPDAverage(false))
				showAverageGraphs();
		}

		private void buttonPrevPulse1_Click(object sender, System.EventArgs e)
		{
			if (GetPrevPDAverage(true))
				showAverageGraphs();
		}

		private void buttonNextPulse1_Click(object sender, System.EventArgs e)
		{
			if (GetNextPDAverage(true))
				showAverageGraphs();
		}

		private void buttonNextFile1_Click(object sender, System.EventArgs e)
		{
			if (GetNextPDAverage(false))
				showAverageGraphs();
		}

		/// <summary>
		/// Toggling source view changes which analysis fills the marker fields and whether the blue
		/// source curve is drawn.
		/// </summary>
		private void checkBoxViewSource_CheckedChanged(object sender, System.EventArgs e)
		{
			showAverageGraphs();
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selindex = 0;
			// Tabs 1 and 2 set needautoscale and then draw, but only once AnalyseArray exists. Tab
			// 3 always shows the pulse info.
			selindex = tabControl1.SelectedIndex;
			if (selindex == 1)
				if (Sample.AnalyseArray != null)
				{
					needautoscale = true;
					showAverageGraphs();
				}
			if (selindex == 2)
			{
				if (Sample.AnalyseArray != null)
				{
					needautoscale = true;
					ShowAPD();
				}
			}
			if (selindex == 3)
				showPDinfo();
		}

		// корреляция двух сигналов в процентах для массива усредненных сигналов
		private double CorrelationPCent(double[] etalon, double[] buf, double[] maxetalon, double[] maxbuf, int lenzone)
		{
			// Sample i falls in zone i/lenzone, e.g. sample 120 with zone length 50 is in zone 2.
			// The larger of the two zone maxima picks one of five bands, and samples whose maximum
			// is at or below 0.025 are ignored.
			int[] cnt = new int[5] {0, 0, 0, 0, 0};
			int[] cntr = new int[5] {0, 0, 0, 0, 0};
		    int i1;
		    double pcent, d, cntr2, corr;
			for (int i = 0; i < etalon.Length; i++)
			{
				i1 = i / lenzone;
				d = Math.Max(maxbuf[i1], maxetalon[i1]);
				if (d > 0.025)
				{
					if (d > 0.5)
					{
						// Within each band, cntr counts the samples and cnt counts mismatches. The
						// mismatch tolerance tightens from 0.1 in the two highest bands to 0.0625,
						// 0.05 and 0.03 in the lower ones.
						if (Math.Abs(etalon[i] - buf[i]) > 0.1) cnt[0]++;
						cntr[0]++;
					}
					else if (d > 0.25) {
						if (Math.Abs(etalon[i] - buf[i]) > 0.1) cnt[1]++;
						cntr[1]++;
					}
					else if (d > 0.1) {
						if (Math.Abs(etalon[i] - buf[i]) > 0.0625) cnt[2]++;
						cntr[2]++;
					}
					else if (d > 0.05) {
						if (Math.Abs(etalon[i] - buf[i]) > 0.05) cnt[3]++;
						cntr[3]++;
					}
					else if (d > 0.025) {
						if (Math.Abs(etalon[i] - buf[i]) > 0.03) cnt[4]++;
						cntr[4]++;
					}
				}
			}
			corr = 0;
			cntr2 = 0;
			// Each band's match percentage is weighted by its sample count divided by the smallest
			// non-empty count. The divisor cancels, so the result is the count-weighted mean. For
			// example, 100 samples with 10 mismatches (90%) and 50 samples with 25 (50%) give
			// 230/3, about 76.7%. If no sample passes the 0.025 floor, both sums stay 0 and the
			// result is NaN.
			int mincntr = etalon.Length;
			for (int i = 0; i < 5; i++)
			{
				if (cntr[i] > 0 && cntr[i] < mincntr) mincntr = cntr[i];
			}
			for (int i = 0; i < 5; i++)
				if (cntr[i] > 0) {
				pcent =  100 * (1.0 - cnt[i] / (double) cntr[i]);
				corr += pcent * (cntr[i] / (double) mincntr);
				cntr2 += cntr[i] / (double) mincntr;
			}
			return corr / cntr2;
		}

		/// <summary>
		/// Stores the press position for later chart handling. A left press sets GMouseDownLeft; a
		/// right press sets GMouseDownRight2 while Space is held and GMouseDownRight otherwise.
		/// </summary>
		private void tChart2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{   
				GCursorX = e.X;
				GCursorY = e.Y;
				GMouseDownLeft = true;   
			}
			if (e.Button == MouseButtons.Right)
			{   
				GCursorX = e.X;
				GCursorY = e.Y;
				if (IsKeyDown(Keys.Space))   	   
					GMouseDownRight2 = true;   	   
				else   	   
					GMouseDownRight = true;   
			}
		}
	}
}

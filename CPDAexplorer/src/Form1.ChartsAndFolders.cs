/*
 * Draws measurement overlays on a TeeChart and handles the form's chart and folder-tree commands.
 * After each paint of tChart3, the after-draw handler colours three index ranges of the first
 * series (Left1–Right1, Left2–Right2 and Left2S–Right2S). It labels each range with its X span in
 * ns, prints the ratio of the third span to the second, and draws vertical markers at cT1 and cT2.
 * A mouse press and release together form a click test that moves those markers, calls OutDistance
 * and CalcParam, and refreshes the chart. The range indices and marker values are form fields
 * shared by these handlers; other handlers copy charts to the clipboard, open a folder in Explorer
 * and create A, B and C subfolders.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using System.IO;
using Steema.TeeChart.Tools;

namespace CPDAexplorer
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs after every paint of the chart, and converts each point to pixels with
		/// CalcXPos/CalcYPos, so the overlay always matches the current axis scaling. Only
		/// Series[0] is used.
		/// </summary>
		void tChart3_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
		{
			// Without this guard the Series[0] lookups below would fail on a chart with no series.
			if (((Steema.TeeChart.TChart)sender).Series.Count > 0)
			{
                // отрисовка линии
				//Origin
				Pen pOrigin = new Pen(Color.Black,1);
                // Baseline at data value Y=0, spanning the bottom axis from its current minimum to
                // its maximum.
                Point pOrigin1 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(((Steema.TeeChart.TChart)sender).Axes.Bottom.Minimum),((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(0));
                Point pOrigin2 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(((Steema.TeeChart.TChart)sender).Axes.Bottom.Maximum),((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(0));
                g.DrawLine(pOrigin,pOrigin1,pOrigin2);

				//Distance
				double minx, minymax;
				// Despite the names, minx and maxy track the smallest screen X and Y, and minymax
				// and maxymax track the largest. Seeding them with the first point keeps the box
				// valid even when the loop does not run.
				minymax=minx=((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(Left1);
				double maxymax, maxy;
				maxymax=maxy= ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(Left1);
				
				// Segment i joins point i to point i+1, so points Left1 through Right1 inclusive
				// are covered. If Left1 >= Right1, nothing is drawn and the box stays the single
				// point Left1.
				for (int i=Left1; i<Right1;i++)
				{
					Pen p = new Pen(Color.Red,2);
                    Point p1 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i));
                    Point p2 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i+1), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i+1));
					g.DrawLine(p,p1,p2);
					double tmpx = ((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i);
					double tmpy = ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i);
					// Both ends of each segment update the screen bounding box. Screen Y grows
					// downward, so maxy ends up as the topmost pixel.
					if (tmpx<=minx) minx=tmpx;
					if (tmpx>=minymax) minymax = tmpx;
					if (tmpy<=maxy) maxy = tmpy;
					if (tmpy>=maxymax) maxymax = tmpy;
					tmpx = ((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i+1);
					tmpy = ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i+1);
					if (tmpx<=minx) minx=tmpx;
					if (tmpx>=minymax) minymax = tmpx;
					if (tmpy<=maxy) maxy = tmpy;
					if (tmpy>=maxymax) maxymax = tmpy;
				}
				// The label is the X-value span in data units, not pixels. Example: X[Left1]=12.0
				// and X[Right1]=4.5 give 7.5, shown as "7.5ns".
				double distance = Math.Abs(((Steema.TeeChart.TChart)sender).Series[0].XValues[Left1]-((Steema.TeeChart.TChart)sender).Series[0].XValues[Right1]);
				// Text goes at the right edge of the drawn range, at top + height/1.3. Example: a
				// box from y=100 to y=230 places it at y=200.
				g.TextOut(((int) Math.Round(minymax)), (int)Math.Round(maxy + (maxymax - maxy) / 1.3), distance.ToString("0.0") + "ns");

				//PD
				minymax=minx=((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(Left2);
				// The second range is handled the same way, in green, with its label halfway down
				// its box. distance is overwritten here, so the ratio below uses this span rather
				// than the first.
				maxymax=maxy= ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(Left2);
				for (int i=Left2; i<Right2;i++)
				{
					Pen p = new Pen(Color.Green,2);
                    Point p1 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i));
                    Point p2 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i + 1), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i + 1));
					g.DrawLine(p,p1,p2);
					double tmpx = ((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i);
					double tmpy = ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i);
					if (tmpx<=minx) minx=tmpx;
					if (tmpx>=minymax) minymax = tmpx;
					if (tmpy<=maxy) maxy = tmpy;
					if (tmpy>=maxymax) maxymax = tmpy;
					tmpx = ((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i+1);
					tmpy = ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i+1);
					if (tmpx<=minx) minx=tmpx;
					if (tmpx>=minymax) minymax = tmpx;
					if (tmpy<=maxy) maxy = tmpy;
					if (tmpy>=maxymax) maxymax = tmpy;
				}
				distance = Math.Abs(((Steema.TeeChart.TChart)sender).Series[0].XValues[Left2]-((Steema.TeeChart.TChart)sender).Series[0].XValues[Right2]);
				g.TextOut(((int) Math.Round(minymax)), (int)Math.Round(maxy + (maxymax - maxy) / 2), distance.ToString("0.0") + "ns");
				
				//SIGMA
				minymax=minx=((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(Left2S);
				maxymax=maxy= ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(Left2S);
				// Third range, in black; s holds its span and is labelled the same way.
				for (int i=Left2S; i<Right2S;i++)
				{
					Pen p = new Pen(Color.Black,2);
                    Point p1 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i));
                    Point p2 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i + 1), ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i + 1));
					g.DrawLine(p,p1,p2);
					double tmpx = ((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i);
					double tmpy = ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i);
					if (tmpx<=minx) minx=tmpx;
					if (tmpx>=minymax) minymax = tmpx;
					if (tmpy<=maxy) maxy = tmpy;
					if (tmpy>=maxymax) maxymax = tmpy;
					tmpx = ((Steema.TeeChart.TChart)sender).Series[0].CalcXPos(i+1);
					tmpy = ((Steema.TeeChart.TChart)sender).Series[0].CalcYPos(i+1);
					if (tmpx<=minx) minx=tmpx;
					if (tmpx>=minymax) minymax = tmpx;
					if (tmpy<=maxy) maxy = tmpy;
					if (tmpy>=maxymax) maxymax = tmpy;
				}
				double s = Math.Abs(((Steema.TeeChart.TChart)sender).Series[0].XValues[Left2S]-((Steema.TeeChart.TChart)sender).Series[0].XValues[Right2S]);
				g.TextOut(((int) Math.Round(minymax)), (int)Math.Round(maxy + (maxymax - maxy) / 2), s.ToString("0.0") + "ns");
				
				//multiplication
				g.Font.Bold=true;
				// These font settings stay in effect for the text drawn after them in this
				// handler.
				g.Font.Size=10;
				
				// The ratio is red above 1 and green at or below 1. Example: s=3.0 and
				// distance=2.0 give 1.50 in red. With distance 0, the double division gives
				// Infinity, shown in red; if s is also 0 it gives NaN, which fails the test and
				// shows green.
				if (s/distance > 1)
					g.Font.Color=Color.Red;
				else
					g.Font.Color=Color.Green;
				// Drawn under the third range's label at the same X, one text height plus 2 pixels
				// lower.
				g.TextOut(((int) Math.Round(minymax)), (int)Math.Round(maxy + (maxymax - maxy) / 2) + 2 + (int) g.TextHeight("1"), (s/distance).ToString("0.00"));
				
				// T1 T2
				if (cT1>((Steema.TeeChart.TChart)sender).Axes.Bottom.Minimum && cT1<((Steema.TeeChart.TChart)sender).Axes.Bottom.Maximum)
				{
					// The cT1 marker is drawn only when cT1 lies strictly inside the bottom axis's
					// visible range, and it spans the left axis from minimum to maximum.
					Pen pT11 = new Pen(Color.Red,2);
					Point pT11t1 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(cT1),((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Minimum));
					Point pT11t2 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(cT1),((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Maximum));
					g.DrawLine(pT11,pT11t1,pT11t2);
				}
				
				// Same rule for cT2, drawn in green.
				if (cT2>((Steema.TeeChart.TChart)sender).Axes.Bottom.Minimum && cT2<((Steema.TeeChart.TChart)sender).Axes.Bottom.Maximum)
				{
					Pen pT21 = new Pen(Color.Green,2);
					Point pT21t1 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(cT2),((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Minimum));
					Point pT21t2 = new Point(((Steema.TeeChart.TChart)sender).Series[0].CalcXPosValue(cT2),((Steema.TeeChart.TChart)sender).Series[0].CalcYPosValue(((Steema.TeeChart.TChart)sender).Axes.Left.Maximum));
					g.DrawLine(pT21,pT21t1,pT21t2);
				}
			}
		}

		/// <summary>
		/// Records where a press started and with which button, for tChart3_MouseUp to compare
		/// against.
		/// </summary>
		void tChart3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button==MouseButtons.Left)
			{
				GCursorX=e.X;
				GCursorY=e.Y;
				GMouseDownLeft=true;
			}
			if (e.Button==MouseButtons.Right)
			{
				GCursorX=e.X;
				GCursorY=e.Y;
				GMouseDownRight=true;
			}
		}

		void tChart3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A release counts as a click only if the pointer moved less than 5 pixels on each
			// axis from the press, so drags leave the markers alone.
			if ((GMouseDownLeft || GMouseDownRight) && (Math.Abs(e.X-GCursorX)<5) && (Math.Abs(e.Y-GCursorY)<5))
			{
				// A left click moves cT1 and a right click moves cT2, each only if it stays on its
				// own side of the other marker, which keeps cT1 < cT2. Example: with cT1=10 and
				// cT2=50, a left click at value 60 is ignored and one at 30 sets cT1=30.
				if (GMouseDownLeft && tChart3.Series[0].XScreenToValue(e.X)<cT2) cT1=(float)tChart3.Series[0].XScreenToValue(e.X);
				if (GMouseDownRight && tChart3.Series[0].XScreenToValue(e.X)>cT1) cT2=(float)tChart3.Series[0].XScreenToValue(e.X);
				OutDistance();
				CalcParam();
				// Refresh comes after the marker update so the repaint draws the new cT1 and cT2.
				tChart3.Refresh();
			}
			// Both flags are cleared on every release, whether or not it counted as a click.
			GMouseDownLeft=false;
			GMouseDownRight=false;
		}

		private void menuStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e){
			
		}
		

		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
		}

		private void открытьПапкуВПроводникеToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only nodes carrying the "folder" image key are opened; the path is PS.BasePath
			// joined with the node's tree path.
			if (treeView1.SelectedNode.ImageKey == "folder")
			{
				System.Diagnostics.Process.Start("explorer",PS.BasePath+"\\"+treeView1.SelectedNode.FullPath);
			}
		}

		/// <summary>
		/// Creates subfolders A, B and C under the selected node's folder and adds a tree node for
		/// each folder it creates. Folders that already exist are skipped and get no new node.
		/// </summary>
		private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
		{
			System.Windows.Forms.TreeNode activeNode;
			System.Windows.Forms.TreeNode newNode;
			string newName;
			String subString="";
			activeNode=treeView1.SelectedNode;
			for (int i=0; i<3; i++)
			{
				if (i==0) subString = "A";
				if (i==1) subString = "B";
				if (i==2) subString = "C";
				newName=PS.BasePath+"\\"+activeNode.FullPath+"\\"+subString;
				DirectoryInfo dir = new DirectoryInfo(newName);
				if (!dir.Exists)
				{
					dir.Create();
					newNode=new System.Windows.Forms.TreeNode(dir.Name,0,0);
					// The node keeps its DirectoryInfo in Tag and the "folder" key, so the
					// Explorer command above accepts it.
					newNode.Tag=dir;
					newNode.ImageKey="folder";
					treeView1.SelectedNode.Nodes.Add(newNode);
				}
			}
			treeView1.Sort();
			// Re-selects the node that was active before the sort.
			treeView1.SelectedNode=activeNode;
		}

		private void toolStripStatusLabel1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Puts a bitmap copy of chart t on the clipboard; the three buttons below call this for
		/// tChart4, tChart3 and tChartInOne.
		/// </summary>
		void ChartToClipBoard(Steema.TeeChart.TChart t)
		{
			Graph cGraph = new Graph();
			System.Drawing.Bitmap objImage = cGraph.CopyChart(t,System.Drawing.Imaging.ImageFormat.Bmp);
			System.Windows.Forms.Clipboard.SetImage(objImage);
		}

		private void button3_Click_2(object sender, EventArgs e)
		{
			ChartToClipBoard(tChart4);
		}

		private void button4_Click(object sender, EventArgs e)
		{
			ChartToClipBoard(tChart3);
		}

		private void button5_Click(object sender, EventArgs e)
		{
			ChartToClipBoard(tChartInOne);
		}

		private void tChartOnePD_DoubleClick(object sender, EventArgs e)
		{
			ChartToExcel(sender);
		}

		private void tChart3_DoubleClick(object sender, EventArgs e)
		{
			ChartToExcel(sender);
		}

		private void ChartToExcel(object sender)
		{
            
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose call, not from the
			// finalizer; base disposal runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}

/*
 * Holds display settings for one map together with a 48 by 64 grid of counts, and draws that grid
 * onto a TeeChart. A caller fills PhaseMap and then calls showPhaseMap. That method builds a fresh
 * Points series styled by initPoints, sizes its rectangles from the chart's pixel size through
 * SetDotSize, sets the axes from the dimension code and adds one colored point per nonzero cell.
 * GetColorFunc turns a cell's count into a band color.
 */
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System.Drawing;
using System.Windows;

namespace CPDAexplorer
{
    public class PDmap
    {
        public int x;           // Позиция по экрану
        public int y;           // Позиция по экрану
        public int dy;          // Смещение по вертикали в поле y для наложения
        public int len;         // Длина импульса
        public double Ku;       // Коэффициент усиления - для фаз
        public int freq;        // Частота
        public byte code;       // Код импульса - для фаз
        public bool intense;    // Делаем интенсивную карту?
        public byte scale;      // Масштаба
        public double[] QsMas;  // Масссив дискрет - для фаз
        public int nMap;        // Номер карты
        /// <summary>
        /// Dot width and height in pixels, written by showPhaseMap; a chart 1000 wide and 660 high
        /// gives (1000-40)/96 = 10 and (660-20)/64 = 10.
        /// </summary>
        public int tw;
        public int th;
        private MyMath m = new MyMath();
        public double[] intenseMas = new double[3000];  // Массив напряжений для интенесивной карты
        public Points points = new Points();
        /// <summary>
        /// Counts indexed by column 0 to 47, drawn at X = column * 7, and by row 0 to 63, drawn on
        /// the vertical axis; only cells above zero are plotted.
        /// </summary>
        public int[,] PhaseMap= new int[48,64]; // Карта для фаз

        /// <summary>
        /// Leaves PhaseMap all zeros, so showPhaseMap plots nothing until the grid is filled.
        /// </summary>
        public PDmap()
        {
            
        }

        /// <summary>
        /// Styles the given series as red, slightly transparent 54 by 54 rectangles with no legend
        /// entry; showPhaseMap overrides the size afterwards through SetDotSize, so this call must
        /// come first.
        /// </summary>
        public void initPoints(Points points)
        {
            points.Marks.Gradient.Visible = true;
            points.Marks.Callout.ArrowHead = ArrowHeadStyles.None;
            points.Marks.Callout.ArrowHeadSize = 8;
            points.Marks.Callout.Brush.Color = Color.Black;
            points.Marks.Callout.Distance = 0;
            points.Marks.Callout.Draw3D = false;
            points.Marks.Callout.Length = 0;
            points.Marks.Callout.Style = PointerStyles.Rectangle;
            points.Marks.Font.Shadow.Visible = false;
            points.Marks.Font.Unit = GraphicsUnit.World;
            points.Pointer.Brush.Color = Color.FromArgb(229, 255, 0, 0);
            points.Pointer.Brush.ForegroundColor = Color.Empty;
            points.Pointer.Brush.Gradient.Transparency = 10;
            points.Pointer.Draw3D = false;
            points.Pointer.HorizSize = 54;
            points.Pointer.InflateMargins = false;
            points.Pointer.Pen.Color = Color.FromArgb(153, 0, 0);
            points.Pointer.Style = PointerStyles.Rectangle;
            points.Pointer.VertSize = 54;
            points.Pointer.Visible = true;
            points.ShowInLegend = false;
            points.Title = "point1";
            points.XValues.DataMember = "X";
            points.XValues.Order = ValueListOrder.Ascending;
            points.YValues.DataMember = "Y";
        }

        public void SetDotSize(Points points, int w, int h)
        {
            points.Pointer.HorizSize = w;
            points.Pointer.VertSize = h;
        }

        /// <summary>
        /// Copies the settings only; QsMas stays null and PhaseMap stays all zeros, as with the
        /// empty constructor.
        /// </summary>
        public PDmap(int _x, int _y, int _dy, int _len, double _ku, int _freq, byte _code, bool _intense, byte _scale)
        {
            x = _x;
            y = _y;
            dy = _dy;
            len = _len;
            Ku = _ku;
            freq = _freq;
            code = _code;
            intense = _intense;
            scale = _scale;
        }

        // Функция подбора цвета для амплитудных карт
        private Color GetColorFunc(int num, int maximum)
        {
            // A count of zero or below matches no band and falls through to white; with a maximum
            // under 10 the first cut (int)(maximum * 0.1) is 0, so black is never returned.
            Color q = Color.White;

            // Bands use (int) truncation. With maximum 10: count 1 is black, 2 blue, 3 cyan, 4
            // green, 5 to 6 yellow, 7 to 8 orange, and above 8 red.
            if ((num > 0) && (num <= (int)(maximum * 0.1))) return Color.Black;
                else if ((num > (int)(maximum * 0.1)) && (num <= (int)(maximum * 0.2))) return Color.FromArgb(98, 98, 255);
                    else if ((num > (int)(maximum * 0.2)) && (num <= (int)(maximum * 0.3))) return Color.FromArgb(115, 214, 238);
                        else if ((num > (int)(maximum * 0.3)) && (num <= (int)(maximum * 0.4))) return Color.FromArgb(111, 251, 129);
                            else if ((num > (int)(maximum * 0.4)) && (num <= (int)(maximum * 0.6))) return Color.FromArgb(252, 248, 92);
                                else if ((num > (int)(maximum * 0.6)) && (num <= (int)(maximum * 0.8))) return Color.FromArgb(241, 136, 31);
                                    else if (num > (int)(maximum * 0.8)) return Color.Red;
            return q;
        }

        /// <summary>
        /// Rebuilds the chart from PhaseMap. A dimCode other than ZONE or DB leaves the left axis
        /// range and title unchanged and puts every point at y = 0.
        /// </summary>
        public void showPhaseMap(cpdaControl Device, TChart PhChart, string dimCode)
        {            
            int i, j;
            double[] arr_x = new double[48];
            double[] arr_y = new double[48];
            double[] phaseCoeff=new double[361];
            double[] phaseCoeffRes=new double[361];
            double y = 0;

            // Columns step 7 degrees, from 0 for column 0 up to 329 for column 47, inside the 0 to
            // 360 bottom axis.
            for (i=0; i<48; i++)
            {
                arr_x[i]=0+(double)i*7;
                arr_y[i]=0;
            }

            Points newPoints = new Points();
            initPoints(newPoints);
                        
            // Dot size follows the chart size less margins of 40 and 20 pixels; integer division
            // rounds down.
            tw = (PhChart.Width-40) / 96;
            th = (PhChart.Height-20) / 64;
            SetDotSize(newPoints, tw, th);

            PhChart.Chart.Series[0].Clear();
            PhChart.Chart.Series[0].ColorEach = true;
            PhChart.Axes.Left.Automatic = false;
            PhChart.Axes.Bottom.Automatic = false;
            PhChart.Axes.Bottom.Minimum = 0;
            PhChart.Axes.Bottom.Maximum = 360;
            PhChart.Series.Clear();
            // After Series.Clear this new series becomes Series[0], the one the loop below adds
            // to, so these lines must stay in this order.
            PhChart.Series.Add(newPoints);
            newPoints.ColorEach = true;

            switch (dimCode)
            {
                case "ZONE":
                    {
                        PhChart.Axes.Left.Minimum = 32;
                        PhChart.Axes.Left.Maximum = -32;
                        PhChart.Axes.Left.Title.Text = "ЗОНЫ";
                        break;
                    };
                case "DB":
                    {
                        PhChart.Axes.Left.Maximum = 70.4;
                        PhChart.Axes.Left.Minimum = -70.4;
                        PhChart.Axes.Left.Title.Text = "дБ";
                        break;
                    }
            }

            for (i=0; i<48; i++)
            {                
                for (j=0; j<64; j++)
                {
                    switch (dimCode)
                    {
                        case "ZONE":
                            {
                                // Rows 0 to 63 map to zones -31 to 32.
                                y = (double)(-31+j);
                                break;
                            };
                        case "DB":
                        {
                            // Rows step 2.2 dB: row 0 gives -70.2, and row 63 gives -70.2 + 138.6
                            // = 68.4.
                            y=(double)(-70.2+2.2*(double)j);
                            break;
                        }
                    }                    
                    // Colors use maximum 10, so a cell with count 9 is red and one with count 1 is
                    // black.
                    if (PhaseMap[i,j]>0) PhChart.Chart.Series[0].Add(arr_x[i],
                                       y, GetColorFunc(PhaseMap[i,j], 10));                    
                }                
            }            
        }
    }
}

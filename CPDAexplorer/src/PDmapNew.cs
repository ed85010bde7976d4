/*
 * Builds and draws maps of pulses taken from PDS.AnalyseArray, where each pulse is addressed by a
 * (record index, pulse index) pair. RecalcMap must run first. It fills the distance-by-amplitude
 * grids PDIndexA/B/C with the pulses that pass its filters. Those grids have wP columns along the
 * cable and 32 amplitude rows. RecalcMap then feeds the same pulses into the 48-by-64
 * phase-by-amplitude grids AFIndexA/B/C. DrawMapAL, DrawMapAF and DrawGisPD only read these grids
 * and fill TeeChart series, colouring counts through GetColorFunc against TopCount.
 * CalcDefectItems turns per-column pulse totals into one DefectItem array per phase.
 */
using System;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using System.Drawing;

namespace CPDAexplorer
{
    /// <summary>
    /// Instances are stateful: every RecalcMap call replaces the grids in place, so later draw
    /// calls always see the latest filter result rather than a copy.
    /// </summary>
    public class PDmapNew
    {
        /// <summary>
        /// _PDS supplies everything the maps are built from: AnalyseArray pulses, the nxMap column
        /// count, CableLen, Sens and the segment lengths used by CalcDefectItems. It must be
        /// non-null before the constructor reaches PDmapInit, which reads nxMap.
        /// </summary>
        private PDprogramm _PDS;
        /// <summary>
        /// PS is read here only by the constructor, to choose the thread culture.
        /// </summary>
        public ProgrammSettings PS;
        /// <summary>
        /// DefectsA/B/C stay null until CalcDefectItems runs. Afterwards each has _nDef slots, and
        /// any slot may still be null.
        /// </summary>
        public DefectItem[] DefectsA = null;
        public DefectItem[] DefectsB = null;
        public DefectItem[] DefectsC = null;

        /// <summary>
        /// _nDef is how many defect candidates CalcDefectItems asks for per phase, and it sizes the
        /// Defects arrays.
        /// </summary>
        private int _nDef;
        /// <summary>
        /// PDIV is the smallest HVol among mapped pulses of the phases chosen in RecalcMap. It
        /// stays 1000000 when no pulse is mapped.
        /// </summary>
        public int PDIV;
        /// <summary>
        /// Used for getZone in the coordinate methods and for indexesMax in CalcDefectItems. The
        /// draw methods create their own local MyMath instead.
        /// </summary>
        private MyMath m = new MyMath();
        /// <summary>
        /// One grid per phase, sized [wP, hP] by PDmapInit, whose cells collect the (record, pulse)
        /// pairs falling into them. Every cell is non-null after PDmapInit, so readers read Count
        /// without null checks.
        /// </summary>
        public PDindexes[,] PDIndexA;
        public PDindexes[,] PDIndexB;
        public PDindexes[,] PDIndexC;
        
        /// <summary>
        /// Phase grids with 48 columns of 7.5 degrees each and 64 rows centred on row 31. Polarity
        /// 0 rows go up from it and polarity 1 rows go down. Cells stay null until PDmapAFinit
        /// runs.
        /// </summary>
        private PDindexes[,] AFIndexA = new PDindexes[48, 64];
        private PDindexes[,] AFIndexB = new PDindexes[48, 64];
        private PDindexes[,] AFIndexC = new PDindexes[48, 64];

        /// <summary>
        /// Series reused across DrawMapAL calls: each call clears them, refills them and adds them
        /// to the chart again.
        /// </summary>
        public Points pointsA = new Points();
        public Points pointsB = new Points();
        public Points pointsC = new Points();
        /// <summary>
        /// Series for DrawMapAF, handled the same way as the distance series.
        /// </summary>
        public Points ApointsAF = new Points();
        public Points BpointsAF = new Points();
        public Points CpointsAF = new Points();

        /// <summary>
        /// One plotted cell: chart coordinates plus the pulse count that decides its colour and its
        /// place in the drawing order.
        /// </summary>
        private struct po
        {
            public double x;
            public double y;
            public int c; //кол-во ЧР
            public po(double newx, double newy, int newc)
            {
                x = newx;
                y = newy;
                c = newc;
            }
        }

        private int _hPoints;
        private int _wPoints;
        /// <summary>
        /// TopCount is the reference maximum given to GetColorFunc, so colour bands are fixed
        /// fractions of it and not of the largest count actually found.
        /// </summary>
        private int TopCount;

        /// <summary>
        /// PDmapInit runs before PS is assigned, so it can rely only on _PDS. The language setting
        /// switches the current thread's culture and UI culture. That choice affects which
        /// Properties.Resources strings the draw methods show and how numbers such as the dB labels
        /// are formatted. Any other value leaves the culture as it was.
        /// </summary>
        public PDmapNew(PDprogramm iPDprogramm, int _TopCount, int nDefects, ProgrammSettings _PS)
        {
            _PDS = iPDprogramm;
            TopCount = _TopCount;
            _nDef = nDefects;
            PDmapInit();
            PS = _PS;
            if (PS.Language == "en") { System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB"); System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB"); }
            if (PS.Language == "ru") { System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU"); System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU"); }
            if (PS.Language == "es") { System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES"); System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES"); }
            if (PS.Language == "zh") { System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh"); System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh"); }
        }

        /// <summary>
        /// Rebuilds the three distance grids from scratch: hP is fixed at 32 amplitude rows and wP
        /// follows _PDS.nxMap at the moment of the call. The fresh PDindexes objects discard every
        /// earlier index, which is why RecalcMap calls this first.
        /// </summary>
        public void PDmapInit()
        {
            hP = 32;
            wP = _PDS.nxMap;
            PDIndexA = new PDindexes[wP, hP];
            PDIndexB = new PDindexes[wP, hP];
            PDIndexC = new PDindexes[wP, hP];
            for (int i = 0; i < wP; i++) for (int j = 0; j < hP; j++) { PDIndexA[i, j] = new PDindexes(); PDIndexB[i, j] = new PDindexes(); PDIndexC[i, j] = new PDindexes(); }
        }

        /// <summary>
        /// Replaces all 48 x 64 cells of each phase grid with new PDindexes objects. This must run
        /// before AddPulseToMapAF or DrawMapAF touches a cell.
        /// </summary>
        public void PDmapAFinit()
        {
            for (int i = 0; i < 48; i++) for (int j = 0; j < 64; j++) { AFIndexA[i, j] = new PDindexes(); AFIndexB[i, j] = new PDindexes(); AFIndexC[i, j] = new PDindexes(); }
        }

        //---------------------------------------------------------------------------
        public int nDefects { get { return _nDef; } set { _nDef = value; } }
        public int hP { get { return _hPoints; } set { _hPoints = value; } }
        public int wP { get { return _wPoints; } set { _wPoints = value; } }
        public PDprogramm PDS { get { return _PDS; } set { _PDS = value; } }

        /// <summary>
        /// Records one pulse in the distance grid of its phase: 0 goes to A, 1 to B, 2 to C, and
        /// any other phase value is ignored.
        /// </summary>
        public void AddPulseToMapAL(MapCoordinats m, byte phase, PDcoordinats CoordinatsPD)
        {
            // Only upper bounds are tested, so a zone row at or beyond hP (32) is dropped without
            // any error.
            if (m.X < wP && m.Y < hP)
                switch (phase)
                {
                    case 0: PDIndexA[m.X, m.Y].AddIndex(CoordinatsPD); break;
                    case 1: PDIndexB[m.X, m.Y].AddIndex(CoordinatsPD); break;
                    case 2: PDIndexC[m.X, m.Y].AddIndex(CoordinatsPD); break;
                }
        }

        public void AddPulseToMapAF(MapCoordinats m, byte phase, PDcoordinats CoordinatsPD)
        {
            // Row 0 is rejected along with anything outside 48 x 64. GetPDcoordAF yields row 0 for
            // a polarity other than 0 or 1, and for polarity 1 with zone 31, so such pulses never
            // reach the phase grid.
            if (m.X < 48 && m.X >= 0 && m.Y < 64 && m.Y > 0)
            {
                switch (phase)
                {
                    case 0: AFIndexA[m.X, m.Y].AddIndex(CoordinatsPD); break;
                    case 1: AFIndexB[m.X, m.Y].AddIndex(CoordinatsPD); break;
                    case 2: AFIndexC[m.X, m.Y].AddIndex(CoordinatsPD); break;
                }
            }
        }

        /// <summary>
        /// Nulls every distance-grid cell without reallocating the arrays. The draw methods and
        /// CalcDefectItems would then meet null cells until PDmapInit runs again, which RecalcMap
        /// does.
        /// </summary>
        public void Clear()
        {
            for (int x = 0; x < wP; x++)
                for (int y = 0; y < hP; y++)
                {
                    if (PDIndexA != null) PDIndexA[x, y] = null;
                    if (PDIndexB != null) PDIndexB[x, y] = null;
                    if (PDIndexC != null) PDIndexC[x, y] = null;
                }
        }

        /// <summary>
        /// Column is the truncated value of nxMap * Distance / CableLen. For example, nxMap 100,
        /// CableLen 500 and Distance 123 give 24.6, so column 24. The row is the zone returned by
        /// m.getZone for the absolute amplitude.
        /// </summary>
        public MapCoordinats GetPDcoordAL(PDinfo info)
        {
            MapCoordinats m1 = new MapCoordinats(0, 0);
            m1.X = (int)(_PDS.nxMap * info.Distance / _PDS.CableLen);
            // A distance at or past the cable length would land one column too far; Distance 500
            // gives 100, so it is clamped to the last column, 99.
            if (m1.X >= _PDS.nxMap) m1.X = _PDS.nxMap - 1;
            m1.Y = m.getZone(info.AbsVAmpl);
            return m1;
        }

        /// <summary>
        /// The column is the pulse's PhaseZone unchanged. Rows are centred on 31: with zone 5,
        /// polarity 0 gives row 36 and polarity 1 gives row 26. Any other polarity leaves row 0.
        /// </summary>
        public MapCoordinats GetPDcoordAF(PDinfo info)
        {
            MapCoordinats m1 = new MapCoordinats(0, 0);
            m1.X = info.PhaseZone;
            if (info.Polarity == 0) m1.Y = 31 + m.getZone(info.AbsVAmpl);
            if (info.Polarity == 1) m1.Y = 31 - m.getZone(info.AbsVAmpl);
            return m1;
        }


        /// <summary>
        /// Moves every active pulse of a type-0 record whose distance lies in [dist_min, dist_max]
        /// onto their mean distance, overwriting Distance inside AnalyseArray itself. For example,
        /// distances 100, 102 and 104 all become 102. The sum is kept in a float.
        /// </summary>
        public void Average(double dist_min, double dist_max)   //усреднение значения пути между (а)дефектами
        {
            int i, j;
            int c = 0;
            float s = 0;
            if (PDS.AnalyseArray != null)
            {
                for (i = 0; i < PDS.AnalyseArray.Length; i++)
                    if (PDS.AnalyseArray[i].Type == 0)
                        for (j = 0; j < PDS.AnalyseArray[i].PDcount; j++)
                            if (PDS.AnalyseArray[i].aFlag[j])
                                if (PDS.AnalyseArray[i].Info[j].Distance >= dist_min && PDS.AnalyseArray[i].Info[j].Distance <= dist_max)
                                {
                                    s += PDS.AnalyseArray[i].Info[j].Distance;
                                    c++;
                                }
                // With no pulse in range, c is 0 and s becomes NaN. The second pass then matches
                // nothing, so no distance changes.
                s /= c;
                // The second pass repeats the same filter, and each pulse is tested before its own
                // distance is touched, so exactly the summed pulses receive the mean.
                for (i = 0; i < PDS.AnalyseArray.Length; i++)
                    if (PDS.AnalyseArray[i].Type == 0)
                        for (j = 0; j < PDS.AnalyseArray[i].PDcount; j++)
                            if (PDS.AnalyseArray[i].aFlag[j])
                                if (PDS.AnalyseArray[i].Info[j].Distance >= dist_min && PDS.AnalyseArray[i].Info[j].Distance <= dist_max)
                                    PDS.AnalyseArray[i].Info[j].Distance = s;
            }
        }
        /// <summary>
        /// Rebuilds both grid sets from AnalyseArray in three stages. First it selects pulses into
        /// the distance grid, then it optionally clears sparse columns, then it projects the
        /// surviving pulses into the phase grid. Phase here is 0 for all phases or 1 to 3 for A to
        /// C, while a record's own Phase runs from 0 to 2.
        /// </summary>
        public void RecalcMap(int Phase, double dist_min,double dist_max, bool PDCountFilter, int count, bool PDAmplFilter, double Ampl)
        {
            PDmapInit();
            PDmapAFinit();
            if (PDS.AnalyseArray != null)
            {
                int i = 0, j, x, c;
                for (i = 0; i < PDS.AnalyseArray.Length; i++)
                    if (PDS.AnalyseArray[i].Type == 0) 
                        for (j = 0; j < PDS.AnalyseArray[i].PDcount; j++)
                        {
                        // A pulse is used only when its aFlag is set. Equal dist_min and dist_max
                        // turn the distance window off entirely.
                        if (PDS.AnalyseArray[i].aFlag[j])
                            if (dist_min == dist_max || (PDS.AnalyseArray[i].Info[j].Distance >= dist_min && PDS.AnalyseArray[i].Info[j].Distance <= dist_max))
                                {
                                    // The amplitude test compares AbsVAmpl * Sens * 1000 with Ampl
                                    // strictly, so a pulse exactly at Ampl is dropped; the filter
                                    // in DrawMapAL uses >= instead.
                                    if (!PDAmplFilter || ((PDAmplFilter) && ((PDS.AnalyseArray[i].Info[j].AbsVAmpl * PDS.AnalyseArray[i].Sens * 1000) > Ampl)))
                                    {
                                        MapCoordinats m = GetPDcoordAL(PDS.AnalyseArray[i].Info[j]);
                                        AddPulseToMapAL(m, PDS.AnalyseArray[i].Phase, new PDcoordinats(i,j));
                                    }
                                }
                        }
                // Each column's total over the chosen phases is summed across all rows, and a
                // column whose total is at most count has those phases cleared. Example with count
                // 5 and a column holding 3 A and 4 B pulses: Phase 0 totals 7 and keeps both,
                // while Phase 1 totals 3 and clears A only.
                if (PDCountFilter)
                    for (i = 0; i < wP; i++)
                    {
                        x = 0;
                        for (j = 0; j < hP; j++)
                        {
                            if (Phase == 0) x += PDIndexA[i, j].Count + PDIndexB[i, j].Count + PDIndexC[i, j].Count;
                            if (Phase == 1) x += PDIndexA[i, j].Count;
                            if (Phase == 2) x += PDIndexB[i, j].Count;
                            if (Phase == 3) x += PDIndexC[i, j].Count;
                        }
                        if (x <= count) for (j = 0; j < hP;j++)
                            {
                                if (Phase == 0) { PDIndexA[i, j].Clear(); PDIndexB[i, j].Clear(); PDIndexC[i, j].Clear(); }
                                if (Phase == 1) PDIndexA[i, j].Clear() ;
                                if (Phase == 2) PDIndexB[i, j].Clear() ;
                                if (Phase == 3) PDIndexC[i, j].Clear() ;
                            }
                    }

                // PDIV starts high so the first HVol seen replaces it. Every pulse left in the
                // distance grid is then re-mapped through GetPDcoordAF into the phase grid, so the
                // phase map holds only pulses that passed the filters above. PDIV looks only at
                // the phases chosen by Phase.
                PDIV = 1000000;
                for (i = 0; i < wP; i++)
                {
                    x = 0;
                    for (j = 0; j < hP; j++)
                    {
                        c = 0;
                        while (c < PDIndexA[i, j].Count)
                        {
                            // Indexes[c] carries the record position (cFile) and pulse position
                            // (cPD), which are used to fetch the PDinfo again.
                            MapCoordinats m = GetPDcoordAF(PDS.AnalyseArray[PDIndexA[i, j].Indexes[c].cFile].Info[PDIndexA[i, j].Indexes[c].cPD]);
                            // The phase grid is chosen from the record's own Phase, the same value
                            // AddPulseToMapAL used, so a pulse keeps its phase across both maps.
                            AddPulseToMapAF(m, PDS.AnalyseArray[PDIndexA[i, j].Indexes[c].cFile].Phase, new PDcoordinats(PDIndexA[i, j].Indexes[c].cFile, PDIndexA[i, j].Indexes[c].cPD));
                            if (Phase == 0 || Phase == 1) if (PDS.AnalyseArray[PDIndexA[i, j].Indexes[c].cFile].HVol < PDIV) PDIV = PDS.AnalyseArray[PDIndexA[i, j].Indexes[c].cFile].HVol;
                            c++;
                        }
                        c = 0;
                        while (c < PDIndexB[i, j].Count)
                        {
                            MapCoordinats m = GetPDcoordAF(PDS.AnalyseArray[PDIndexB[i, j].Indexes[c].cFile].Info[PDIndexB[i, j].Indexes[c].cPD]);
                            AddPulseToMapAF(m, PDS.AnalyseArray[PDIndexB[i, j].Indexes[c].cFile].Phase, new PDcoordinats(PDIndexB[i, j].Indexes[c].cFile, PDIndexB[i, j].Indexes[c].cPD));
                            if (Phase == 0 || Phase == 2) if (PDS.AnalyseArray[PDIndexB[i, j].Indexes[c].cFile].HVol < PDIV) PDIV = PDS.AnalyseArray[PDIndexB[i, j].Indexes[c].cFile].HVol;
                            c++;
                        }
                        c = 0;
                        while (c < PDIndexC[i, j].Count)
                        {
                            MapCoordinats m = GetPDcoordAF(PDS.AnalyseArray[PDIndexC[i, j].Indexes[c].cFile].Info[PDIndexC[i, j].Indexes[c].cPD]);
                            AddPulseToMapAF(m, PDS.AnalyseArray[PDIndexC[i, j].Indexes[c].cFile].Phase, new PDcoordinats(PDIndexC[i, j].Indexes[c].cFile, PDIndexC[i, j].Indexes[c].cPD));
                            if (Phase == 0 || Phase == 3) if (PDS.AnalyseArray[PDIndexC[i, j].Indexes[c].cFile].HVol < PDIV) PDIV = PDS.AnalyseArray[PDIndexC[i, j].Indexes[c].cFile].HVol;
                            c++;
                        }
                    }
                }    
            }
        }

        /// <summary>
        /// Applies a common look to a TeeChart Points series: no legend entry, zero-length
        /// callouts, a fixed pointer style and size, and X values kept in ascending order. Mind the
        /// argument order: hp sets the vertical size and wp the horizontal one. color is applied as
        /// the series colour only when colorEach is false.
        /// </summary>
        public void PointsFormat(Points points, string title, PointerStyles ps, int hp, int wp, Color color, bool colorEach)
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
            points.Marks.Font.Unit = System.Drawing.GraphicsUnit.World;
            points.Pointer.Brush.Color = Color.FromArgb(229, 255, 0, 0);
            points.Pointer.Brush.ForegroundColor = Color.Empty;
            points.Pointer.Brush.Gradient.Transparency = 10;
            points.Pointer.Draw3D = false;
            points.Pointer.HorizSize = wp;
            points.Pointer.InflateMargins = false;
            points.Pointer.Pen.Color = Color.Black;
            points.Pointer.Style = ps;
            points.Pointer.VertSize = hp;
            points.Pointer.Visible = true;
            points.ShowInLegend = false;
            points.Title = title;
            points.XValues.DataMember = "X";
            points.XValues.Order = ValueListOrder.Ascending;
            points.YValues.DataMember = "Y";
            points.ColorEach = colorEach;
            if (!colorEach)
            {
                points.Color = color;
            }
        }

        /// <summary>
        /// Maps a count to a colour band by its share of maximum, with each band limit truncated to
        /// int. With maximum 50: 1-5 is black, 6-10, 11-15, 16-20, 21-30 and 31-40 get the
        /// intermediate colours, and above 40 is red. A count of 0 or less returns white. With
        /// maximum 0, every positive count is red.
        /// </summary>
        Color GetColorFunc(int num, int maximum)
        {
            Color color = Color.White;
            if ((num > 0) && (num <= (int)(maximum * 0.1)))
                return Color.Black;
            if ((num > (int)(maximum * 0.1)) && (num <= (int)(maximum * 0.2)))
                return Color.FromArgb(98, 98, 255);
            if ((num > (int)(maximum * 0.2)) && (num <= (int)(maximum * 0.3)))
                return Color.FromArgb(115, 214, 238);
            if ((num > (int)(maximum * 0.3)) && (num <= (int)(maximum * 0.4)))
                return Color.FromArgb(111, 251, 129);
            if ((num > (int)(maximum * 0.4)) && (num <= (int)(maximum * 0.6)))
                return Color.FromArgb(252, 248, 92);
            if ((num > (int)(maximum * 0.6)) && (num <= (int)(maximum * 0.8)))
                return Color.FromArgb(241, 136, 31);
            if (num > (int)(maximum * 0.8))
                return Color.Red;

            return color;
        }

        /// <summary>
        /// Draws the distance map. Dim 0 and 1 plot each active pulse as a raw point, using the
        /// stored amplitude or AbsVAmpl * Sens * 1000. Dim 2 plots one point per occupied grid cell
        /// at its dB height, coloured by pulse count. PhaseShow 0 shows all phases, and 1 to 3 show
        /// A, B or C.
        /// </summary>
        public void DrawMapAL(TChart Chart, bool InitChart, int PhaseShow, int Dim, ProgrammSettings PSP, bool AmpFilter, double FilterAmpl)
        {
            int i, j, k;
            MyMath m = new MyMath();
            po[][] p = new po[3][];
            // Each phase buffer holds one entry per map cell; mi counts entries and must stay
            // below that.
            p[0] = new po[wP * hP];
            p[1] = new po[wP * hP];
            p[2] = new po[wP * hP];

            int[] mi = new int[3];
            // nPoints holds each column's pulse total for the shown phases, taken from the grid
            // RecalcMap left behind. wP must still equal nxMap for the indexes to match.
            int[] nPoints = new int[PDS.nxMap];

            for (i = 0; i < wP; i++)
                for (j = 0; j < hP; j++)
                {
                    if ((PDIndexA[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 1)))
                    {
                        nPoints[i] += PDIndexA[i, j].Count;
                    }
                    if ((PDIndexB[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 2)))
                    {
                        nPoints[i] += PDIndexB[i, j].Count;
                    }
                    if ((PDIndexC[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 3)))
                    {
                        nPoints[i] += PDIndexC[i, j].Count;
                    }
                }


            ((Series)pointsA).Clear();
            ((Series)pointsB).Clear();
            ((Series)pointsC).Clear();
            // Removing all chart series first lets the three series be added again below without
            // duplicates.
            Chart.Series.Clear();
            if ((PDS.AnalyseArray != null) && (PDS.AnalyseArray.Length != 0))
            {
                if ((Dim == 0) || (Dim == 1))
                {
                    for (i = 0; i < PDS.AnalyseArray.Length; i++)
                        for (j = 0; j < PDS.AnalyseArray[i].PDcount; j++)
                            if (PDS.AnalyseArray[i].aFlag[j])
                            {
                                // Raw mode reads AnalyseArray directly instead of the grid, so it
                                // re-derives the column from distance with the same clamp to the
                                // last column as GetPDcoordAL.
                                k = (int)(PDS.AnalyseArray[i].Info[j].Distance / ((double)PDS.CableLen / (double)wP));
                                if (k >= wP) k = wP - 1;
                                // A pulse is drawn only if its column still holds pulses of the
                                // shown phases, which carries RecalcMap's count filter over. The
                                // test is per column, not whether this particular pulse was
                                // indexed.
                                if (nPoints[k] > 0)
                                    if (((!AmpFilter) || ((AmpFilter) && ((((PDS.AnalyseArray[i].Info[j].AbsVAmpl * PDS.AnalyseArray[i].Sens) * 1000) >= FilterAmpl)))) || (!AmpFilter))
                                    {
                                        if (Dim == 0)
                                        {
                                            if (PDS.AnalyseArray[i].Phase == 0 && ((PhaseShow == 0) || (PhaseShow == 1))) ((Series)pointsA).Add(PDS.AnalyseArray[i].Info[j].Distance, PDS.AnalyseArray[i].Info[j].AbsVAmpl, System.Drawing.Color.Yellow);
                                            if (PDS.AnalyseArray[i].Phase == 1 && ((PhaseShow == 0) || (PhaseShow == 2))) ((Series)pointsB).Add(PDS.AnalyseArray[i].Info[j].Distance, PDS.AnalyseArray[i].Info[j].AbsVAmpl, System.Drawing.Color.Green);
                                            if (PDS.AnalyseArray[i].Phase == 2 && ((PhaseShow == 0) || (PhaseShow == 3))) ((Series)pointsC).Add(PDS.AnalyseArray[i].Info[j].Distance, PDS.AnalyseArray[i].Info[j].AbsVAmpl, System.Drawing.Color.Red);
                                        }
                                        else
                                        {
                                            if (PDS.AnalyseArray[i].Phase == 0 && ((PhaseShow == 0) || (PhaseShow == 1))) ((Series)pointsA).Add(PDS.AnalyseArray[i].Info[j].Distance, (PDS.AnalyseArray[i].Info[j].AbsVAmpl * PDS.AnalyseArray[i].Sens) * 1000, Color.Yellow);
                                            if (PDS.AnalyseArray[i].Phase == 1 && ((PhaseShow == 0) || (PhaseShow == 2))) ((Series)pointsB).Add(PDS.AnalyseArray[i].Info[j].Distance, (PDS.AnalyseArray[i].Info[j].AbsVAmpl * PDS.AnalyseArray[i].Sens) * 1000, Color.Green);
                                            if (PDS.AnalyseArray[i].Phase == 2 && ((PhaseShow == 0) || (PhaseShow == 3))) ((Series)pointsC).Add(PDS.AnalyseArray[i].Info[j].Distance, (PDS.AnalyseArray[i].Info[j].AbsVAmpl * PDS.AnalyseArray[i].Sens) * 1000, Color.Red);
                                        }
                                    }
                            }
                }
                if (Dim == 2)
                {
                    double pdx, pdy;

                    for (i = 0; i < wP; i++)
                        for (j = 0; j < hP; j++)
                        {
                            // x is the right edge of column i. With CableLen 1000 and wP 100,
                            // column 0 sits at 10 m and column 99 at 1000 m.
                            pdx = ((double)(i + 1)) * (((double)PDS.CableLen / (double)wP));
                            pdy = 0;
                            switch (Dim)
                            {
                                case 0: pdy = m.ArrZoneDownmV[j]/1000;
                                    break;
                                case 1: pdy = (m.ArrZoneDownmV[j] *  PDS.Sens);
                                    break;
                                case 2:
                                    // Inside this block Dim is 2, so the row's height comes from
                                    // m.GetDB(j).
                                    pdy = m.GetDB(j);
                                    break;
                            }
                            if ((PDIndexA[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 1)))
                            {
                                p[0][mi[0]] = new po(pdx, pdy, PDIndexA[i, j].Count);
                                mi[0]++;
                            }
                        if ((PDIndexB[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 2)))
                        {
                            p[1][mi[1]] = new po(pdx, pdy, PDIndexB[i, j].Count);
                                mi[1]++;
                            }
                            if ((PDIndexC[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 3)))
                            {
                                p[2][mi[2]] = new po(pdx, pdy, PDIndexC[i, j].Count);
                                mi[2]++;
                            }
                        }

                    // Bubble sort of each phase buffer by count, ascending, stopping early once a
                    // pass makes no swap. Cells with more pulses are therefore added last; for
                    // example, counts 5, 2, 9 become 2, 5, 9.
                    for (i = 0; i < 3; i++)
                    {
                        j = mi[i] - 1;
                        while (j > 0)
                        {
                            bool s = false;
                            for (k = 0; k < j; k++)
                            {
                                if (p[i][k].c > p[i][k + 1].c)
                                {
                                    po tmp = new po(p[i][k].x, p[i][k].y, p[i][k].c);
                                    p[i][k] = p[i][k + 1];
                                    p[i][k + 1] = tmp;
                                    s = true;
                                }
                            }
                            if (!s) break;
                            j--;
                        }
                    }

                    // Colours are taken from GetColorFunc against TopCount, not against the
                    // largest count found here.
                    for (j = 0; j < mi[0]; j++) ((Series)pointsA).Add(p[0][j].x, p[0][j].y, GetColorFunc(p[0][j].c, TopCount));
                    for (j = 0; j < mi[1]; j++) ((Series)pointsB).Add(p[1][j].x, p[1][j].y, GetColorFunc(p[1][j].c, TopCount));
                    for (j = 0; j < mi[2]; j++) ((Series)pointsC).Add(p[2][j].x, p[2][j].y, GetColorFunc(p[2][j].c, TopCount));
                }
                ((Series)pointsA).ColorEach = true;
                ((Series)pointsB).ColorEach = true;
                ((Series)pointsC).ColorEach = true;
                Chart.Series.Add(pointsA);
                Chart.Series.Add(pointsB);
                Chart.Series.Add(pointsC);
                Chart.Axes.Left.Title.Angle = 90;
                switch (Dim)
                {
                    case 0: Chart.Axes.Left.Title.Text = CPDAexplorer.Properties.Resources.Ed_izm_V; break;
                    case 1: Chart.Axes.Left.Title.Text = CPDAexplorer.Properties.Resources.Ed_izm_pCl; break;
                    case 2: Chart.Axes.Left.Title.Text = CPDAexplorer.Properties.Resources.Ed_izm_dB; break;
                }

                // The left axis is set by hand. Raw modes span 0 to 110% of the highest value in
                // the three series, and dB mode spans m.GetDB(31) to m.GetDB(0), the values for
                // the last and first rows.
                Chart.Axes.Left.Automatic = false;
                switch (Dim)
                {
                    case 0:
                        Chart.Axes.Left.Minimum = 0;
                        Chart.Axes.Left.Maximum = Math.Max(((Series)pointsA).MaxYValue(), Math.Max(((Series)pointsB).MaxYValue(), ((Series)pointsC).MaxYValue())) * 1.1;
                        break;
                    case 1:
                        Chart.Axes.Left.Minimum = 0;
                        Chart.Axes.Left.Maximum = Math.Max(((Series)pointsA).MaxYValue(), Math.Max(((Series)pointsB).MaxYValue(), ((Series)pointsC).MaxYValue())) * 1.1;
                        break;
                    case 2:
                        Chart.Axes.Left.Minimum = m.GetDB(31);
                        Chart.Axes.Left.Maximum = m.GetDB(0);
                        break;
                }

                // The bottom axis range and titles are set only when InitChart is true; otherwise
                // the bottom axis keeps whatever range it already has.
                if (InitChart)
                {
                    Chart.Aspect.View3D = false;
                    Chart.Axes.Bottom.Title.Text = CPDAexplorer.Properties.Resources.Ed_izm_m;
                    Chart.Text = CPDAexplorer.Properties.Resources.strPDDistrOnLen;
                    Chart.Axes.Bottom.Automatic = false;
                    Chart.Axes.Bottom.Minimum = 0;
                    Chart.Axes.Bottom.Maximum = PDS.CableLen;
                }

                // Point size is half a column's width in pixels: plot width divided by the axis
                // span, times metres per column. For example, 800 px over 0-1000 m with CableLen
                // 1000 and nxMap 100 gives 0.8 * 10 / 2 = 4 px. ChartRect can be empty before the
                // chart is laid out, and then the control width is used.
                Rectangle rectXY = Chart.Chart.ChartRect;
                double XrectWidth = rectXY.Right - rectXY.Left;
                if (XrectWidth == 0) XrectWidth = Chart.Width;
                int zoneW = (int)(Math.Round((XrectWidth / (Chart.Axes.Bottom.Maximum - Chart.Axes.Bottom.Minimum)) * ((double)PDS.CableLen / (double)PDS.nxMap) / 2));
                int zoneH = zoneW;
                Size PointSize = new Size(zoneW,zoneH);
                // Sizes below 3 px are raised to 3 so points stay visible, and the square shape is
                // then restored.
                if (PointSize.Width < 3) PointSize.Width = 3;
                if (PointSize.Height < 3) PointSize.Height = 3;
                PointSize.Height = PointSize.Width;

                PointsFormat(pointsA, "A", PointerStyles.Rectangle, PointSize.Height, PointSize.Width, Color.Yellow, true);
                PointsFormat(pointsB, "B", PointerStyles.Circle, PointSize.Height, PointSize.Width, Color.Green, true);
                PointsFormat(pointsC, "C", PointerStyles.Triangle, PointSize.Height, PointSize.Width, Color.Red, true);
            }
        }

        /// <summary>
        /// Draws the phase-resolved map: one point per occupied phase-grid cell at the centre of
        /// its column, above zero for the upper rows and below zero for the lower ones. It also
        /// adds a sine reference curve scaled to the axis and a zero line. Dim picks volts,
        /// Sens-scaled units or dB for the height.
        /// </summary>
        public void DrawMapAF(TChart Chart, bool InitChart, int PhaseShow, int Dim)
        {
            int i, j, k;
            MyMath m = new MyMath();
            po[][] p= new po[3][];
            // 3072 = 48 * 64, one slot per cell of a phase grid, so mi can never exceed it.
            p[0] = new po[3072];
            p[1] = new po[3072];
            p[2] = new po[3072];

            double XMaxYmax = 0;
            double XMax10 = 0;

            int[] mi = new int[3];

            Chart.Series.Clear();
            ((Series)ApointsAF).Clear();
            ((Series)BpointsAF).Clear();
            ((Series)CpointsAF).Clear();

            for (i = 0; i < 48; i++)
            {
                // Rows 0 to 62 are visited, so row 63 of the grids is never drawn.
                for (j = 0; j < 63; j++)
                {
                    // Column centre in degrees: 360 / 48 = 7.5 per column, so column 0 sits at
                    // 3.75 and column 47 at 356.25.
                    double x = i * 7.5 + 3.75;
                    double y = 0;
                    switch (Dim)
                    {
                        // Row 31 and above map to zone j - 31 as a positive value, and lower rows
                        // map to zone 31 - j as a negative one. For example, row 36 gives plus
                        // zone 5 and row 26 gives minus zone 5, matching the polarity split in
                        // GetPDcoordAF.
                        case 0: y = j;
                            if (y >= 31)
                            {
                                y = m.ArrZoneDownmV[Math.Abs((int)(y - 31))] / 1000;
                            }
                            else
                            {
                                y = -1 * m.ArrZoneDownmV[Math.Abs((int)(31 - y))] / 1000;
                            }
                            
                            break;
                        case 1: y = j;
                            if (y >= 31)
                            {
                                y = m.ArrZoneDownmV[Math.Abs((int)(y - 31))] * PDS.Sens;
                            }
                            else
                            {
                                y = -1 * m.ArrZoneDownmV[Math.Abs((int)(31 - y))] * PDS.Sens;
                            }
                            break;
                        // In dB the scale is mirrored: rows from 31 upward use zone 62 - j with a
                        // negative sign, and lower rows use zone j.
                        case 2: y = j; if (y >= 31) y = -1f * m.GetDB(Math.Abs(62 - j)); else y = m.GetDB(Math.Abs(j));
                            break;
                    }
                    if ((AFIndexA[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 1)))
                    {
                        p[0][mi[0]] = new po(x, y, AFIndexA[i, j].Count);
                        mi[0]++;
                        // XMaxYmax tracks the largest absolute height actually plotted, which
                        // later sets the symmetric axis.
                        if (Math.Abs(y) > XMaxYmax) XMaxYmax = Math.Abs(y);
                    }
                    if ((AFIndexB[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 2)))
                    {
                        p[1][mi[1]] = new po(x, y, AFIndexB[i, j].Count);
                        mi[1]++;
                        if (Math.Abs(y) > XMaxYmax) XMaxYmax = Math.Abs(y);
                    }
                    if ((AFIndexC[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 3)))
                    {
                        p[2][mi[2]] = new po(x, y, AFIndexC[i, j].Count);
                        mi[2]++;
                        if (Math.Abs(y) > XMaxYmax) XMaxYmax = Math.Abs(y);
                    }
                }
            }

            // Same ascending sort by count as in DrawMapAL, so denser cells are added after
            // sparser ones.
            for (i = 0; i < 3; i++)
            {
                j = mi[i] - 1;
                while (j > 0)
                {
                    bool s = false;
                    for (k = 0; k < j; k++)
                    {
                        if (p[i][k].c > p[i][k + 1].c)
                        {
                            po tmp = new po(p[i][k].x, p[i][k].y, p[i][k].c);
                            p[i][k] = p[i][k + 1];
                            p[i][k + 1] = tmp;
                            s = true;
                        }
                    }
                    if (!s) break;
                    j--;
                }
            }

            for (j = 0; j < mi[0]; j++) ((Series)ApointsAF).Add(p[0][j].x, p[0][j].y, GetColorFunc(p[0][j].c, TopCount));
            for (j = 0; j < mi[1]; j++) ((Series)BpointsAF).Add(p[1][j].x, p[1][j].y, GetColorFunc(p[1][j].c, TopCount));
            for (j = 0; j < mi[2]; j++) ((Series)CpointsAF).Add(p[2][j].x, p[2][j].y, GetColorFunc(p[2][j].c, TopCount));

            // XMax10 is the zone-0 value in the chosen unit, the negated GetDB(31) in dB mode. One
            // thirty-second of it is treated as a row height.
            switch (Dim)
            {
                case 0: XMax10 = m.ArrZoneDownmV[0] / 1000;
                    Chart.Axes.Left.Title.Text = CPDAexplorer.Properties.Resources.Ed_izm_V;
                    break;
                case 1: XMax10 = m.ArrZoneDownmV[0] * PDS.Sens;
                    Chart.Axes.Left.Title.Text = CPDAexplorer.Properties.Resources.Ed_izm_pCl;
                    break;
                case 2: XMax10 = -1f * m.GetDB(31);
                    Chart.Axes.Left.Title.Text = CPDAexplorer.Properties.Resources.Ed_izm_dB;
                    break;
            }
            // With nothing plotted, the range falls back to one row height so the axis range is
            // not zero.
            if (XMaxYmax == 0) XMaxYmax = XMax10/32;
            Chart.Axes.Left.Automatic = false;
            // The left axis is symmetric at 110% of the largest magnitude, so both polarities stay
            // in view.
            Chart.Axes.Left.Maximum = XMaxYmax * 1.1;
            Chart.Axes.Left.Minimum = -XMaxYmax * 1.1;
            Chart.Text = CPDAexplorer.Properties.Resources.strAFdistrib;
            Chart.Axes.Bottom.Title.Text = CPDAexplorer.Properties.Resources.Ed_izm_Grad;

            // The two helper lines are added before the point series. They are therefore
            // Chart.Series[0] and [1], which the code below fills by index, relying on the Clear
            // at the top of this method.
            Line l1 = new Line();
            l1.Color = System.Drawing.Color.Red;
            l1.LinePen.Width = 2;
            Chart.Series.Add(l1);

            Line l2 = new Line();
            l2.Color = System.Drawing.Color.Black;
            l2.LinePen.Width = 1;
            Chart.Series.Add(l2);

            double[] xs = new double[361];
            double[] ys = new double[361];
            for (j = 0; j < 361; j++)
            {
                xs[j] = j;
                // 361 samples of a sine over 0-360 degrees in 1-degree steps, scaled to the axis
                // maximum so the curve spans the full height.
                ys[j] = Chart.Axes.Left.Maximum * Math.Sin(((double)j) * Math.PI / 180);
            }
            for (int p2 = 0; p2 < 361; p2++) Chart.Series[0].Add(xs[p2], ys[p2]);
            Chart.Series[1].Add(0, 0);
            Chart.Series[1].Add(360, 0);

            if (InitChart)
            {
                Chart.Axes.Bottom.Automatic = false;
                Chart.Axes.Bottom.Minimum = 0;
                Chart.Axes.Bottom.Maximum = 360;
            }

            // Points are sized to half of one 7.5-degree column across, and to half of one
            // XMax10/32 row high, given that the plot height covers 2 * XMaxYmax. No lower limit
            // is applied here.
            if (PDS.AnalyseArray != null)
            {
                Rectangle rectXY = Chart.Chart.ChartRect;
                double XrectWidth = rectXY.Right - rectXY.Left;
                if (XrectWidth == 0) XrectWidth = Chart.Width;
                double YrectHeight = rectXY.Bottom - rectXY.Top;
                if (YrectHeight == 0) YrectHeight = Chart.Height;
                int zoneW = (int)(Math.Round((XrectWidth / (Chart.Axes.Bottom.Maximum - Chart.Axes.Bottom.Minimum)) * 360 / 48 / 2));
                int zoneH = (int)(Math.Round((YrectHeight / 2 / XMaxYmax) * (XMax10 / 32) / 2));
                Size PointSize = new Size(zoneW, zoneH);
                PointsFormat(ApointsAF, "A", PointerStyles.Rectangle, PointSize.Height, PointSize.Width, Color.Yellow, true);
                PointsFormat(BpointsAF, "B", PointerStyles.Circle, PointSize.Height, PointSize.Width, Color.Green, true);
                PointsFormat(CpointsAF, "C", PointerStyles.Triangle, PointSize.Height, PointSize.Width, Color.Red, true);
            }
            ((Series)ApointsAF).ColorEach = true;
            ((Series)BpointsAF).ColorEach = true;
            ((Series)CpointsAF).ColorEach = true;

            Chart.Series.Add(ApointsAF);
            Chart.Series.Add(BpointsAF);
            Chart.Series.Add(CpointsAF);
            // In dB mode the left axis shows text labels taken from a helper series. For i = 0, 4,
            // ..., 28 it adds points at plus and minus GetDB(31 - i), labelled with GetDB(i), 16
            // labels in all, formatted by the current culture. Other modes switch back to numeric
            // labels.
            if (Dim == 2)
            {
                Points p1 = new Points();
                p1.Color = System.Drawing.Color.White;
                p1.ColorEach = false;
                Chart.Axes.Left.Labels.Style = AxisLabelStyle.Text;
                for (i = 0; i < 32; i += 4)
                {
                    p1.Add(0, -1f * m.GetDB(31 - i), m.GetDB(i).ToString("0.0"), Chart.Panel.Color);
                    p1.Add(0, m.GetDB(31 - i), m.GetDB(i).ToString("0.0"), Chart.Panel.Color);
                }
                // A zero pointer size keeps these points invisible, so only their labels show.
                p1.Pointer.VertSize = 0;
                p1.Pointer.HorizSize = 0;
                Chart.Series.Add(p1);
            }
            else Chart.Axes.Left.Labels.Style = AxisLabelStyle.Value;
        }


        /// <summary>
        /// Histogram of pulses per distance column for the shown phases, drawn into the chart's
        /// first series, which must already exist. Each bar sits at the column centre; with
        /// CableLen 1000 and wP 100, column 3 lands at 35 m. Bars are coloured by GetColorFunc
        /// against TopCount.
        /// </summary>
        public void DrawGisPD(TChart Chart, bool InitChart, int PhaseShow)
        {
            Chart.Series[0].Clear();
            int i, j;
            int[] nPoints = new int[PDS.nxMap];
            Chart.Text = CPDAexplorer.Properties.Resources.strHistogram;
            for (i = 0; i < wP; i++)
                for (j = 0; j < hP; j++)
                {
                    if ((PDIndexA[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 1)))
                    {
                        nPoints[i] += PDIndexA[i, j].Count;
                    }
                    if ((PDIndexB[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 2)))
                    {
                        nPoints[i] += PDIndexB[i, j].Count;
                    }
                    if ((PDIndexC[i, j].Count > 0) && ((PhaseShow == 0) || (PhaseShow == 3)))
                    {
                        nPoints[i] += PDIndexC[i, j].Count;
                    }
                }
            for (i = 0; i < nPoints.Length; i++)
            {
                double px = ((double)i) * (PDS.CableLen / (double)wP) + (PDS.CableLen / (double)wP / 2);
                Chart.Series[0].Add(px, nPoints[i], GetColorFunc(nPoints[i], TopCount));
            }
            // The left axis runs from 0 to the tallest bar.
            Chart.Axes.Left.Automatic = false;
            Chart.Axes.Left.Minimum = 0;
            Chart.Axes.Left.Maximum = Chart.Series[0].MaxYValue();
            if (InitChart)
            {
                Chart.Axes.Bottom.Automatic = false;
                Chart.Axes.Bottom.Minimum = 0;
                Chart.Axes.Bottom.Maximum = PDS.CableLen;
                Chart.Axes.Bottom.Title.Text = CPDAexplorer.Properties.Resources.Ed_izm_m;
                Chart.Axes.Left.Title.Angle = 90;
                Chart.Axes.Left.Title.Text = CPDAexplorer.Properties.Resources.strNumOfPD;
            }
        }

        /// <summary>
        /// Picks up to _nDef defect candidates per phase from the distance grid. Column totals over
        /// all rows are passed to m.indexesMax, and each returned column becomes a DefectItem with
        /// its position, its percentage of cable length, a matching segment length and its pulse
        /// count. Unlike the draw methods, it ignores PhaseShow and keeps A, B and C apart. Each
        /// run replaces DefectsA, DefectsB and DefectsC.
        /// </summary>
        public void CalcDefectItems()
        {
            int i, j;
            double s;
            int proc;

            int id = -1;
            if (PDS.nxMap > 0)
            {

                double sectlen;
                int[] coutMap = new int[PDS.nxMap];
                int[] coutMapB = new int[PDS.nxMap];
                int[] coutMapC = new int[PDS.nxMap];
                int[] metki = new int[_nDef];
                DefectsA = new DefectItem[_nDef];
                DefectsB = new DefectItem[_nDef];
                DefectsC = new DefectItem[_nDef];
                for (i = 0; i < wP; i++)
                    for (j = 0; j < hP; j++)
                    {
                        if (PDIndexA[i, j].Count > 0)
                        {
                            coutMap[i] += PDIndexA[i, j].Count;
                        }
                        if (PDIndexB[i, j].Count > 0)
                        {
                            coutMapB[i] += PDIndexB[i, j].Count;
                        }
                        if (PDIndexC[i, j].Count > 0)
                        {
                            coutMapC[i] += PDIndexC[i, j].Count;
                        }
                    }
                metki = m.indexesMax(coutMap, coutMap.Length, _nDef);
                for (i = 0; i < _nDef; i++)
                {
                    // Negative entries from indexesMax are skipped, so that slot stays null.
                    if ((metki[i] >= 0))
                    {
                        // Position is the column's start in metres, rounded. Column 24 with
                        // CableLen 500 and nxMap 100 gives 120 m, and proc = 100 * 120 / 500 = 24
                        // percent, truncated.
                        s = Math.Round(((double)metki[i]) * ((double)PDS.CableLen / PDS.nxMap));
                        proc = (int)(100 * s / PDS.CableLen);
                        // id becomes the first segment length within 5 m of the position, stored
                        // as the length itself and not its index j, or -1 if none matches. With a
                        // position of 120, lengths 118 or 125 match but 126 does not. When nSeg is
                        // 0 the loop does not run, and id keeps its last value, which starts at -1
                        // and carries across defects and phases.
                        for (j = 0; j < PDS.nSeg; j++)
                        {
                            sectlen = PDS.SLen[j];
                            if (Math.Abs(sectlen - s) <= 5) { id = PDS.SLen[j]; break;}
                            else { id = -1; }
                        }
                        
                        // Columns with 10 pulses or fewer produce no defect and leave the slot
                        // null, so readers of DefectsA/B/C must allow null entries.
                        if (coutMap[metki[i]] > 10) DefectsA[i] = new DefectItem(s, proc, id, coutMap[metki[i]]);
                    }
                }
                // The same steps for phase B, using coutMapB.
                metki = m.indexesMax(coutMapB, coutMapB.Length, _nDef);
                for (i = 0; i < _nDef; i++)
                {

                    if ((metki[i] >= 0))
                    {
                        s = Math.Round(((double)metki[i]) * ((double)PDS.CableLen / PDS.nxMap));
                        proc = (int)(100 * s / PDS.CableLen);
                        for (j = 0; j < PDS.nSeg; j++)
                        {
                            sectlen = PDS.SLen[j];
                            if (Math.Abs(sectlen - s) <= 5) { id = PDS.SLen[j]; break;}
                            else { id = -1; }
                        }
                        if (coutMapB[metki[i]] > 10) DefectsB[i] = new DefectItem(s, proc, id, coutMapB[metki[i]]);
                    }
                }
                // The same steps for phase C, using coutMapC.
                metki = m.indexesMax(coutMapC, coutMapC.Length, _nDef);
                for (i = 0; i < _nDef; i++)
                {

                    if ((metki[i] >= 0))
                    {
                        s = Math.Round(((double)metki[i]) * ((double)PDS.CableLen / PDS.nxMap));
                        proc = (int)(100 * s / PDS.CableLen);
                        for (j = 0; j < PDS.nSeg; j++)
                        {
                            sectlen = PDS.SLen[j];
                            if (Math.Abs(sectlen - s) <= 5) { id = PDS.SLen[j]; break;}
                            else { id = -1; }
                        }
                        if (coutMapC[metki[i]] > 10) DefectsC[i] = new DefectItem(s, proc, id, coutMapC[metki[i]]);
                    }
                }
            }
        }

    }
}

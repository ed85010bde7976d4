/*
 * Measures pulses in one sampled record and loads the files those records come from. ASignal (int
 * samples, cursor times in nanoseconds) and ASignalNew (short samples, cursors as sample indices)
 * each find a first pulse and then search a window after it for a matching second pulse, zeroing
 * rejected candidates and retrying. They return borders, amplitudes, a proportion and an error
 * code in an rInfo; ASignal also measures a third pulse, smoothed strip borders, areas, a zone and
 * a phase. FindLeft, FindRight and nSToStep serve both methods. MeasFromFile fills the static
 * arrays on cpdaControls, and outside calibration ASignal reads DataLF from them through
 * DeltaDefine.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CPDAexplorer
{
    /// <summary>
    /// Holds the result struct and the static analysis routines. The four counter fields are the
    /// only instance state, and within this class only Clear writes them.
    /// </summary>
    [Serializable()]
    public class PDAnalyse
    {
        // Catch the results of the analyse
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct rInfo
        {
            /// <summary>
            /// ASignal can set every field of this struct except sv and noiseS. ASignalNew sets
            /// only the first- and second-pulse values, SrS, SVmax, the AbsVAmpl pair and Prop, and
            /// leaves the rest at zero.
            /// </summary>
            public double sv;              // amplitude of the synchro signal
            public double max1;            // max channel 1 (mV)
            public double min1;            // min channel 1 (mV)
            public double max2;            // max channel 2 (mV)
            /// <summary>
            /// Minimum of the second-pulse region, in the same units as max2. For a positive second
            /// pulse it is the lowest sample from Right2 up to the search limit, so it describes
            /// the lobe that follows the pulse.
            /// </summary>
            public double min2;
            public double max3;            // (mV)
            public double min3;
            /// <summary>
            /// The index fields count samples from the start of the buffer passed to ASignal or
            /// ASignalNew, not nanoseconds.
            /// </summary>
            public int maxI1;              // number of sample in Buf1 (max)
            public int minI1;              // number of sample in Buf1 (min)
            public int maxI2;              // number of sample in Buf2 (max)
            public int minI2;              // number of sample in Buf2 (min)
            public int maxI3;              // number of sample in Buf3 (max)
            public int minI3;              // number of sample in Buf3 (min)
            public double noiseS;          // noise standart deviation (mV)
            /// <summary>
            /// A later check overwrites an earlier code, so when several checks fail the last one
            /// set is kept. The order is 1, 2, then 3 to 6 inside the second-pulse search, then 7
            /// and 8 (only while no code is set yet), then 9, and finally 10.
            /// </summary>
            public byte error;             // code of error: 0 - PD accepted
                                           //                1 - Error on threshold of the synchropulse
                                           //                2 - Error on threshold of the PD
                                           //                3 - No signal at the second cursor
                                           //                4 - There is no second impulse
                                           //                5 - right<left
                                           //                6 - left2<left1
                                           //                7 - The first impulse is too wide
                                           //                8 - The second impulse is too large
                                           //                9 - The first impulse is too narrow
                                           //               10 - Prop too large
            public byte ampl;              // amplitude zone
            /// <summary>
            /// Phase bin within one LF period, taken as a time value modulo 48; only ASignal sets
            /// it.
            /// </summary>
            public byte ph;                // fase
            public byte pol1;              // polarization of the first impulse
            public byte pol2;              // polarization of the second impulse
            public byte pol3;              // polarization of the third impulse
            /// <summary>
            /// Stays in raw ADC units as returned by math.GetSrS; it is converted with
            /// cpdaControls.tv only when Prop is computed.
            /// </summary>
            public double SrS;             // amplitude of the synchro packet
            public double AbsVAmpl1;       // Absolute value of the first PD amplitude (max or min)
            public double AbsVAmpl2;       // Absolute value of the second PD amplitude (max or min)
            /// <summary>
            /// Pulse borders as sample indices. When a cursor is given, the left border is the
            /// cursor itself rather than a FindLeft estimate.
            /// </summary>
            public int Left1;              // left part of the 1st impulse
            public int Left2;              // left part of the 2nd impulse
            public int Left3;              // left part of the 3rd impulse
            public int Right1;             // right part of the 1st impulse
            public int Right2;             // right part of the 2nd impulse
            public int Right3;             // right part of the 3rd impulse
            /// <summary>
            /// Strip borders. The left one is set to the pulse's right border. The right one is the
            /// end of the following opposite-polarity lobe, found on the smoothed copy, or the last
            /// sample when that lobe never closes.
            /// </summary>
            public int Left1S;             // left part of the 1 strip
            public int Right1S;            // right part of the 1 strip
            public int Left2S;             // left part of the 2 strip
            public int Right2S;            // right part of the 2 strip
            public int Left3S;             // left part of the 3 strip
            public int Right3S;            // right part of the 3 strip
            /// <summary>
            /// Sum of each converted sample's magnitude divided by RegPDFreq over the inclusive
            /// border range, scaled by 1e6.
            /// </summary>
            public float Area1;            // area of the 1 pulse
            public float Area2;            // area of the 2 pulse
            /// <summary>
            /// Capped at 1.
            /// </summary>
            public float Prop;             // AbsA1/Max synhro
            /// <summary>
            /// Largest absolute sample in the record, converted with cpdaControls.tv.
            /// </summary>
            public double SVmax;
        }

        // counters
        public int nPA = 0;          // Current number of PD in the measurement
        /// <summary>
        /// Reset together with nPA by Clear.
        /// </summary>
        public int nPDall = 0;

        /// <summary>
        /// Clear does not touch nPositive or nNegative.
        /// </summary>
        public int nPositive = 0;    // Positive PD
        public int nNegative = 0;    // Negative

        public PDAnalyse()
        { }

        /// <summary>
        /// Resets only nPA and nPDall; the polarity counters keep their values.
        /// </summary>
        public void Clear()
        {
            nPA = 0;
            nPDall = 0;
        }

        /// <summary>
        /// Estimates where a pulse starts. It walks left from the peak at begin to the first sample
        /// at or below 75% of the peak, then further left to the first sample at or below 50%, and
        /// extends the line through those two points down to zero. "MAX" treats the peak as
        /// positive; any other string mirrors the comparisons for a negative peak. The result is at
        /// least 0, and it falls back to begin when either point is not found.
        /// </summary>
        public static int FindLeft(int[] buf, int begin, string MaxMin)
        {
            int i = begin;
            double max = buf[begin];
            double XmaxH = 0;
            double YmaxH = 0;
            double XmaxL = 0;
            double YmaxL = 0;
            while (true)
            {
                // The index is stepped before it is tested, so the peak sample itself is never
                // compared. Index 0 is never tested either: once i is 0 the loop stops with the
                // point left unrecorded.
                if (i > 0) i--;
                else break;

                // For a negative peak, max is negative, so buf[i] >= max * 0.75 means the
                // magnitude has dropped to 75% or less.
                if (MaxMin == "MAX")
                {
                    if (buf[i] <= max * 0.75)
                    {
                        XmaxL = i;
                        YmaxL = buf[i];
                        break;
                    }
                }
                else
                {
                    if (buf[i] >= max * 0.75)
                    {
                        XmaxL = i;
                        YmaxL = buf[i];
                        break;
                    }
                }
            }
            // Continues from the 75% point, so the 50% point always lies strictly to its left.
            while (true)
            {
                if (i > 0) i--;
                else break;

                if (MaxMin == "MAX")
                {
                    if (buf[i] <= max * 0.5)
                    {
                        XmaxH = i;
                        YmaxH = buf[i];
                        break;
                    }
                }
                else
                {
                    if (buf[i] >= max * 0.5)
                    {
                        XmaxH = i;
                        YmaxH = buf[i];
                        break;
                    }
                }
            }
            // A point left at (0, 0) counts as not found, and begin is returned instead of an
            // extrapolated edge.
            if ((XmaxH == 0 && YmaxH == 0))
                return begin;
            if ((XmaxL == 0 && YmaxL == 0))
                return begin;
            // Solves the line through the 50% point (XmaxH, YmaxH) and the 75% point (XmaxL,
            // YmaxL) for y = 0. Example: a peak of 100 at index 20, a value of 70 at index 17 and
            // a value of 40 at index 14 give k = 30 / 3 = 10 and b = 40 - 140 = -100, so the edge
            // is round(100 / 10) = 10.
            double k = (YmaxL - YmaxH) / (XmaxL - XmaxH);
            double b = YmaxH - k * XmaxH;
            i = (int)Math.Round(-1 * (b / k));
            // An extrapolated edge before the buffer start is clamped to the first sample.
            if (i < 0) i = 0;
            return i;
        }

        /// <summary>
        /// Same edge search as the int[] overload, for 16-bit samples; ASignalNew uses it on its
        /// short copy.
        /// </summary>
        public static int FindLeft(short[] buf, int begin, string MaxMin)
        {
            int i = begin;
            double max = buf[begin];
            double XmaxH = 0;
            double YmaxH = 0;
            double XmaxL = 0;
            double YmaxL = 0;
            while (true)
            {
                if (i > 0) i--;
                else break;

                if (MaxMin == "MAX")
                {
                    if (buf[i] <= max * 0.75)
                    {
                        XmaxL = i;
                        YmaxL = buf[i];
                        break;
                    }
                }
                else
                {
                    if (buf[i] >= max * 0.75)
                    {
                        XmaxL = i;
                        YmaxL = buf[i];
                        break;
                    }
                }
            }
            while (true)
            {
                if (i > 0) i--;
                else break;

                if (MaxMin == "MAX")
                {
                    if (buf[i] <= max * 0.5)
                    {
                        XmaxH = i;
                        YmaxH = buf[i];
                        break;
                    }
                }
                else
                {
                    if (buf[i] >= max * 0.5)
                    {
                        XmaxH = i;
                        YmaxH = buf[i];
                        break;
                    }
                }
            }
            if ((XmaxH == 0 && YmaxH == 0))
                return begin;
            if ((XmaxL == 0 && YmaxL == 0))
                return begin;
            double k = (YmaxL - YmaxH) / (XmaxL - XmaxH);
            double b = YmaxH - k * XmaxH;
            i = (int)Math.Round(-1 * (b / k));
            if (i < 0) i = 0;
            return i;
        }

        //---------------------------------------------------------
        public static int FindRight(int[] buf, int begin, string MaxMin)
        {
            int I = 1;
            int i;
            while (true)
            {
                i = begin;
                int j = begin;
                double max = buf[i];
                if (MaxMin == "MAX")
                {
                    // With a peak of zero, or of the sign opposite to the mode, this condition
                    // fails at once and begin is returned.
                    while (buf[i] > max * 0.05 * I)
                    {
                        // Only the first drop below 30% is kept; j equal to begin doubles as "not
                        // yet set".
                        if ((buf[i] < max * 0.3) && (j == begin)) j = i;
                        // At the last index the walk stops without another comparison, so the
                        // result never exceeds buf.Length - 1.
                        if (i < buf.Length - 1) i++;
                        else
                        {
                            // Здесь i = buf.Length - 1, то есть обрезаем импульс концом массива 
                            break;
                        }
                        // A zero or opposite-sign sample ends the pulse. If that sample lies
                        // farther from zero than the previous one, the previous index is returned
                        // instead, so the result is whichever of the two is nearer the axis.
                        if (buf[i] <= 0)
                        {
                            if (Math.Abs(buf[i]) > Math.Abs(buf[i - 1])) i--;
                            break;
                        }
                    }
                }
                else
                {
                    while (buf[i] < max * 0.05 * I)
                    {
                        if ((buf[i] > max * 0.3) && (j == begin)) j = i;
                        if (i < buf.Length - 1) i++;
                        else
                        {
                            // Здесь i = buf.Length - 1, то есть обрезаем импульс концом массива 
                            break;
                        }
                        if (buf[i] >= 0)
                        {
                            if (Math.Abs(buf[i]) > Math.Abs(buf[i - 1])) i--;
                            break;
                        }
                    }
                }
                // Each retry raises the threshold by another 5% of the peak and repeats the walk
                // from begin with j reset.
                if ((j != begin) && (Math.Abs(i - j) > Math.Abs(begin - j)))
                {
                    // Получилась форма с провалом -> будем усиливать исходный буфер
                    I++;
                }
                else break;
            }
            return i;
        }

        /// <summary>
        /// Same end search as the int[] overload, for 16-bit samples.
        /// </summary>
        public static int FindRight(short[] buf, int begin, string MaxMin)
        {
            int I = 1;
            int i;
            while (true)
            {
                i = begin;
                int j = begin;
                double max = buf[i];
                if (MaxMin == "MAX")
                {
                    while (buf[i] > max * 0.05 * I)
                    {
                        if ((buf[i] < max * 0.3) && (j == begin)) j = i;
                        if (i < buf.Length - 1) i++;
                        else
                        {
                            // Здесь i = buf.Length - 1, то есть обрезаем импульс концом массива 
                            break;
                        }
                        if (buf[i] <= 0)
                        {
                            if (Math.Abs(buf[i]) > Math.Abs(buf[i - 1])) i--;
                            break;
                        }
                    }
                }
                else
                {
                    while (buf[i] < max * 0.05 * I)
                    {
                        if ((buf[i] > max * 0.3) && (j == begin)) j = i;
                        if (i < buf.Length - 1) i++;
                        else
                        {
                            // Здесь i = buf.Length - 1, то есть обрезаем импульс концом массива 
                            break;
                        }
                        if (buf[i] >= 0)
                        {
                            if (Math.Abs(buf[i]) > Math.Abs(buf[i - 1])) i--;
                            break;
                        }
                    }
                }
                if ((j != begin) && (Math.Abs(i - j) > Math.Abs(begin - j)))
                {
                    // Получилась форма с провалом -> будем усиливать исходный буфер
                    I++;
                }
                else break;
            }
            return i;
        }

        //----------------------------Измерения-------------------------------
        public static int nSToStep(uint nS, uint freq)
        {
            // Converts a duration in nanoseconds to a whole number of samples at freq samples per
            // second. The product is formed in double, so a large nS times freq does not overflow
            // uint. Example: 50 ns at 100 MHz gives round(50 × 1e8 / 1e9) = 5 samples.
            return (int)Math.Round((double)nS * freq / 1e9);
        }
        /// <summary>
        /// Five-point moving average done in place through a copy, so every average is taken from
        /// unsmoothed input. For each i from 5 on, samples i-5..i-1 are averaged and stored at
        /// their centre, i-3. The first two and last three samples keep their values, and arrays of
        /// five or fewer samples come back unchanged.
        /// </summary>
        public static void Filter(ref double[] bufr)
        {
            int gsize = 5;   // must be odd
            int vs = gsize / 2 + 1;

            double[] bufs = new double[bufr.Length];
            for (int i = 0; i < bufr.Length; i++)
                bufs[i] = bufr[i];

            // Example: i = 7 averages samples 2..6 and stores the result at index 4.
            for (int i = gsize; i < bufr.Length; i++)
            {
                double sum = 0;
                for (int j = 0; j < gsize; j++)
                {
                    sum += bufr[i - gsize + j];
                }

                bufs[i - vs] = sum / gsize;
            }
            for (int i = 0; i < bufr.Length; i++)
                bufr[i] = bufs[i];
            return;
        }

        /// <summary>
        /// Measures up to three pulses in bufr and returns them in an rInfo. len counts the samples
        /// plus one trailing element that is read only for the phase. curs1 to curs3 are cursor
        /// times in nanoseconds, and zero means search automatically. The first pulse gives
        /// polarity, peak and borders. The second is searched in a window after it whose size
        /// follows from FHeader.CInfo and RegPDFreq; rejected candidates are zeroed in bufr1 and
        /// the search repeats. The third is measured from curs3. bufout1 to bufout3, when not null,
        /// receive the raw samples.
        /// </summary>
        public static rInfo ASignal(int[] bufr, int len, double prop,
            bool calib, CPDAInterface.cpdaControls.FileHeader FHeader,
            double curs1, double curs2, double curs3, ref int[] bufout1, ref int[] bufout2, ref int[] bufout3)
        {// Обработка данных буфера (Измерения)+Фильтрация в один цикл
            int i, Is, Ns, Iss;
            int posit, negat;
            int Nm, Nl;
            int width1;
            double nsP;
            int d;
            double d0;
            double d1;
            rInfo res = new rInfo();
            MyMath math = new MyMath();
            double T_AKSI;
            bool mark = false;
            bool mark1; bool mark2; bool mark3;
            bool mark4;
            bool mark5;
            double tp;
            double tp1;
            int nCurs1;
            int nCurs2;
            int nCurs3;
            int fixPRight = 0;

            // The final element of bufr (index len after this decrement) is left out of every scan
            // and read back for the phase. The working arrays are len long, so any bufout buffer
            // needs at least len elements.
            len--;
            int p1;
            int p2;
            int p4;
            int p5;
            // bufr1 is the copy whose rejected second-pulse candidates get zeroed. buf2/buf5,
            // buf4/buf7 and buf3/buf6 hold the two smoothing passes after pulses 1, 2 and 3. All
            // of them start as copies of bufr, so their unsmoothed parts stay valid.
            int[] bufr1 = new int[len];
            int[] buf2 = new int[len];
            int[] buf3 = new int[len];
            int[] buf4 = new int[len];
            int[] buf5 = new int[len];
            int[] buf6 = new int[len];
            int[] buf7 = new int[len];

            // current
            nCurs1 = (int)Math.Round(curs1 / (1e9 / FHeader.RegPDFreq));
            nCurs2 = (int)Math.Round(curs2 / (1e9 / FHeader.RegPDFreq));
            nCurs3 = (int)Math.Round(curs3 / (1e9 / FHeader.RegPDFreq));

            // Cursors are divided by the sample period 1e9 / RegPDFreq: 200 ns at 100 MHz is 200 /
            // 10, which is sample 20. A cursor of zero keeps the automatic search, and curs1 and
            // curs2 are pulled into 0..len-1.
            if (nCurs1 < 0) nCurs1 = 0;
            if (nCurs1 >= len - 1) nCurs1 = len - 1;
            if (nCurs2 < 0) nCurs2 = 0;
            // A second cursor at or past len - 1 is remembered here. The search then runs from the
            // last sample, and at the end both second-pulse borders are forced to the remembered
            // index.
            if (nCurs2 >= len - 1)
            {
                fixPRight = nCurs2;
                nCurs2 = len - 1;
            }

            // Задержка зума
            if (calib || double.IsNaN(FHeader.Dparams.koefZD) || FHeader.Dparams.koefZD <= 1)
            {
                // Since values of 1 or less become 0, T_AKSI is either 0 or above 1. At 0 the
                // width-growth test and the window extension are off, and i1 spans the whole
                // record.
                T_AKSI = 0;
            }
            else T_AKSI = FHeader.Dparams.koefZD;
            //---------------------- установка критериев разряда ---------------
            for (i = 0; i < len; i++)
            {
                bufr1[i] = bufr[i];
                buf2[i] = bufr[i];		// Для фильтрации 
                buf3[i] = bufr[i];
                buf4[i] = bufr[i];
                buf5[i] = bufr[i];
                buf6[i] = bufr[i];
                buf7[i] = bufr[i];
            }
            res.SVmax = bufr[0];
            for (i = 1; i < len; i++) if (Math.Abs(bufr[i]) > res.SVmax) res.SVmax = Math.Abs(bufr[i]);
            res.SVmax = CPDAInterface.cpdaControls.tv((int)res.SVmax, "FAST_ADC", FHeader);
            // Расчет синхронизатора
            res.SrS = math.GetSrS(bufr, 0, len);
            // Первый импульс

            if (nCurs1 != 0)
            {
                // With a first cursor, the scan from the cursor tracks the running max and min and
                // decides polarity at zero crossings, so the pulse is judged by the lobe that
                // starts at the cursor.
                mark3 = false;
                i = nCurs1;
                posit = bufr[i];
                negat = bufr[i];
                res.maxI1 = i;
                res.minI1 = i;
                int tIs = bufr[i];
                int p = i;
                // tIs becomes the first non-zero sample at or after the cursor, or the last sample
                // if there is none. Its sign tells which side of zero the signal starts on.
                while (tIs == 0)
                {
                    tIs = bufr[p];
                    if (p >= len - 1) break;
                    p++;
                }
                // The scan stops at len - 2 because each step also reads bufr[i + 1]. If no rule
                // fires before then, pol1 keeps its default of 0.
                for (i = nCurs1; i < len - 1; i++)
                {
                    if (bufr[i] > posit)
                    {
                        posit = bufr[i];
                        res.maxI1 = i;
                    }
                    if (bufr[i] < negat)
                    {
                        negat = bufr[i];
                        res.minI1 = i;
                    }
                    if (tIs < 0)
                    {
                        // Starting below zero: at the first upward crossing the pulse is negative
                        // (pol1 = 1) if the minimum went below the start value. Otherwise mark3
                        // records a first lobe that never deepened.
                        if ((bufr[i] <= 0) && (bufr[i + 1] > 0)) // Определяем приблизительно полюс
                        {
                            if (negat < tIs)
                            {
                                res.pol1 = 1;
                                break;
                            }
                            else mark3 = true;
                        }
                        // After such a lobe, a downward crossing more than 50 ns past the cursor
                        // makes the pulse positive.
                        if ((i > nCurs1 + nSToStep(50, FHeader.RegPDFreq)) && (mark3) &&
                            (bufr[i] >= 0) && (bufr[i + 1] < 0))
                        {
                            res.pol1 = 0;
                            break;
                        }
                    }
                    if (tIs >= 0)
                    {
                        if ((bufr[i] >= 0) && (bufr[i + 1] < 0)) // Определяем приблизительно полюс
                        {
                            if (posit > tIs)
                            {
                                res.pol1 = 0;
                                break;
                            }
                            else mark3 = true;
                        }
                        if ((i > nCurs1 + nSToStep(50, FHeader.RegPDFreq)) && (mark3) &&
                            (bufr[i] <= 0) && (bufr[i + 1] > 0))
                        {
                            res.pol1 = 1;
                            break;
                        }
                    }
                }
            }
            
            else
            {
                // Without a cursor, the largest positive and largest negative samples in the first
                // half of the record decide polarity; equal magnitudes count as positive (pol1 =
                // 0).
                posit = bufr[0];
                negat = bufr[0];
                res.maxI1 = 0;
                res.minI1 = 0;
                for (i = 0; i < len / 2; i++)
                {
                    if (bufr[i] > posit)
                    {
                        posit = bufr[i];
                        res.maxI1 = i;
                    }
                    if (bufr[i] < negat)
                    {
                        negat = bufr[i];
                        res.minI1 = i;
                    }
                }
                if (Math.Abs(negat) > Math.Abs(posit)) res.pol1 = 1; else res.pol1 = 0;
            }
            res.error = 0;
            res.max1 = CPDAInterface.cpdaControls.tv(posit, "FAST_ADC", FHeader);
            res.min1 = CPDAInterface.cpdaControls.tv(negat, "FAST_ADC", FHeader);
            // Nm starts at the first pulse's peak; the automatic second-pulse search walks on from
            // there.
            if (res.pol1 == 0) Nm = res.maxI1;
            else Nm = res.minI1;
            if (res.pol1 == 0)
            {
                // A cursor fixes Left1 to itself; otherwise FindLeft extrapolates from the peak.
                if (nCurs1 != 0) res.Left1 = nCurs1;
                else res.Left1 = FindLeft(bufr, res.maxI1, "MAX");
                res.Right1 = FindRight(bufr, res.maxI1, "MAX");
            }
            else
            {
                if (nCurs1 != 0) res.Left1 = nCurs1;
                else res.Left1 = FindLeft(bufr, res.minI1, "MIN");
                res.Right1 = FindRight(bufr, res.minI1, "MIN");
            }
            // A Left1 of 0 sets error 1, but measuring continues.
            if (res.Right1 >= len - 1) res.Right1 = len - 1;
            if (res.Left1 == 0) res.error = 1;

            //-------------------------------- Усреднение
            int I3 = (int)Math.Round(((res.Right1 - res.Left1) / 3.0d) * 2);
            // I3 is two thirds of the first pulse width, halved with rounding up, so it is about a
            // third of the width. Width 30 gives 20 and then 10; width 10 gives round(6.67) = 7
            // and then 4.
            if (I3 % 2 > 0) I3 = (I3 + 1) / 2; else I3 /= 2;
            // Centred moving average over i - I3..i + I3 from Right1 on. Near Right1 the window
            // shrinks so that it stays symmetric and starts at Right1. Near the end it is capped
            // at len - 2 and mirrored. Example: I3 10 and i = Right1 + 3 average seven samples,
            // Right1..Right1 + 6. Samples before Right1 stay raw.
            for (i = res.Right1; i < len - 1; i++)
            {
                p1 = i - I3; if (p1 < res.Right1) { p1 = res.Right1; p2 = i + (i - p1); } else p2 = i + I3;
                if (p2 > len - 2) { p2 = len - 2; p1 = i - (p2 - i); }
                p5 = 0;
                for (p4 = p1; p4 <= p2; p4++)
                {
                    p5 += bufr[p4];
                }
                buf2[i] = (int)Math.Round(p5 / (double)(p2 - p1 + 1));
            }
            // Smooths the first pass again into buf5, giving a double moving average for the strip
            // search.
            for (i = res.Right1; i < len - 1; i++)
            {
                p1 = i - I3; if (p1 < res.Right1) { p1 = res.Right1; p2 = i + (i - p1); } else p2 = i + I3;
                if (p2 > len - 2) { p2 = len - 2; p1 = i - (p2 - i); }
                p5 = 0;
                for (p4 = p1; p4 <= p2; p4++)
                {
                    p5 += buf2[p4];
                }
                buf5[i] = (int)Math.Round(p5 / (double)(p2 - p1 + 1));
            }

            // When bufout1 is given, it receives the raw samples and buf5 is reset to them, so the
            // strip search below then works on unsmoothed data.
            if (bufout1!=null)
                for (i = 0; i < len; i++)
                {
                    bufout1[i] = bufr[i];
                    buf5[i] = bufr[i];
                }


            // Установка левой и правой границ строба разряда
            res.Right1S = res.Right1;
            // The strip borders start collapsed onto Right1; Right1S is replaced below once the
            // following lobe is measured.
            res.Left1S = res.Right1;
            Ns = res.Left1S;
            Is = res.Left1S;
            Iss = res.Left1S;
            // Iss is the first smoothed sample after the pulse that lies on the opposite side of
            // zero; if there is none it stays at Right1.
            for (i = res.Right1; i < len - 1; i++)
            {
                if ((res.pol1 == 0) && (buf5[i] < 0))
                {
                    Iss = i;
                    break;
                }
                if ((res.pol1 == 1) && (buf5[i] > 0))
                {
                    Iss = i;
                    break;
                }
            }
            posit = negat = buf5[Iss];
            res.Right1S = len - 1;
            // Follows the opposite lobe and remembers its extreme (Is for a negative lobe, Ns for
            // a positive one). When the signal returns across zero, FindRight run from that
            // extreme gives the strip end. Right1S stays at len - 1 if the lobe never closes.
            for (i = Iss; i < len - 1; i++)
            {
                if (res.pol1 == 0)
                {
                    if (negat > buf5[i])
                    {
                        negat = buf5[i];
                        Is = i;
                    }
                    if (buf5[i] > 0)
                    {
                        res.Right1S = FindRight(buf5, Is, "MIN");
                        break;
                    }
                }
                else
                {
                    if (posit < buf5[i])
                    {
                        posit = buf5[i];
                        Ns = i;
                    }
                    if (buf5[i] < 0)
                    {
                        res.Right1S = FindRight(buf5, Ns, "MAX");
                        break;
                    }
                }
            }
            //---------------------------- второй импульс ---------------------
            width1 = res.Right1 - res.Left1;
            // i1 is the expected gap in samples: 2 × CLen × KuMain × RegPDFreq / 2.99792458e8,
            // truncated. Example: CLen 1000, KuMain 0.5 and 100 MHz give 1000 × 0.3336, which
            // truncates to 333.
            int i1 = (int)(2 * FHeader.CInfo.CLen * FHeader.CInfo.KuMain * (FHeader.RegPDFreq / 2.99792458e8));
            // In calibration, or with T_AKSI at 0, the window reaches the end of the record.
            if ((calib) || T_AKSI < 1) i1 = len;

            // Nl, the last index searched for the second pulse, is Left1 + i1 plus 1.5 × width1 ×
            // T_AKSI, capped at len - 1. Example: Left1 100, i1 333, width1 20 and T_AKSI 2 give
            // 100 + 333 + 60 = 493.
            Nl = res.Left1 + i1;
            Nl += (int)Math.Round(width1 * T_AKSI * 1.5);
            if (Nl > len - 1) Nl = len - 1;

            // A second cursor becomes the scan start. Otherwise Nm walks on from the first peak
            // until the signal leaves that peak's side of zero or Nm reaches Nl.
            if (nCurs2 != 0)
            {
                Nm = nCurs2;
            }
            else
            {
                if (res.pol1 == 0)
                {
                    while (bufr1[Nm] > 0) if (Nm < Nl) Nm++; else break;
                }
                else
                {
                    while (bufr1[Nm] < 0) if (Nm < Nl) Nm++; else break;
                }
            }
            // Reaching Nl means the first pulse never ended inside the window. Error 2 is set, but
            // the search loop still runs.
            if (Nm == Nl) res.error = 2;
            // Each pass measures one candidate. An accepted candidate, a pass in cursor mode, or
            // any of errors 3 to 6 ends the loop. Otherwise the candidate's range is zeroed in
            // bufr1, and the next pass finds the next extreme.
            while (true)
            {
                if (nCurs2 != 0)
                {
                    // Cursor mode repeats the first-pulse polarity rules on bufr1, starting at
                    // nCurs2.
                    posit = bufr1[nCurs2];
                    negat = bufr1[nCurs2];
                    res.maxI2 = nCurs2;
                    res.minI2 = nCurs2;
                    int tIs = bufr1[nCurs2];
                    int p = nCurs1;
                    mark4 = false;
                    while (tIs == 0)
                    {
                        tIs = bufr1[p];
                        p++;
                        if (p > Nl) break;
                    }
                    // The scan stops at Nl - 1 so that bufr1[i + 1] stays inside the window.
                    for (i = nCurs2; i < Nl; i++)
                    {
                        if (bufr1[i] > posit) { posit = bufr1[i]; res.maxI2 = i; }
                        if (bufr1[i] < negat) { negat = bufr1[i]; res.minI2 = i; }
                        if (tIs < 0)
                        {
                            if ((bufr1[i] <= 0) && (bufr1[i + 1] > 0)) // Определяем приблизительно полюс
                            {
                                if (negat < tIs)
                                {
                                    res.pol2 = 1;
                                    break;
                                }
                                else mark4 = true;
                            }
                            if ((i > nCurs2 + nSToStep(50, FHeader.RegPDFreq)) && (mark4) && (bufr1[i] >= 0) && (bufr1[i + 1] < 0))
                            {
                                res.pol2 = 0;
                                break;
                            }
                        }
                        if (tIs >= 0)
                        {
                            if ((bufr1[i] >= 0) && (bufr1[i + 1] < 0)) // Определяем приблизительно полюс
                            {
                                if (posit > tIs)
                                {
                                    res.pol2 = 0;
                                    break;
                                }
                                else mark4 = true;
                            }
                            if ((i > nCurs2 + nSToStep(50, FHeader.RegPDFreq)) && (mark4) && (bufr1[i] <= 0) && (bufr1[i + 1] > 0))
                            {
                                res.pol2 = 1;
                                break;
                            }
                        }
                    }
                    // If the scan saw only one sign, that sign sets pol2. If every scanned sample
                    // was zero, error 3 is set and both borders are placed at the cursor.
                    if ((posit == 0) && (negat < 0)) { res.pol2 = 1; }
                    if ((posit > 0) && (negat == 0)) { res.pol2 = 0; }
                    if ((posit == 0) && (negat == 0))
                    {
                        res.error = 3;
                        res.pol2 = res.pol1; res.Left2 = nCurs2; res.Right2 = nCurs2;
                        break;
                    }
                }
                else
                {
                    // Automatic mode takes the extremes between Nm and Nl inclusive; the >= and <=
                    // comparisons make ties pick the latest index.
                    posit = bufr1[Nm];
                    negat = bufr1[Nm];
                    res.maxI2 = Nm;
                    res.minI2 = Nm;
                    for (i = Nm; i <= Nl; i++)
                    {
                        if (bufr1[i] >= posit) { posit = bufr1[i]; res.maxI2 = i; }
                        if (bufr1[i] <= negat) { negat = bufr1[i]; res.minI2 = i; }
                    }
                }

                // Automatic candidates take the first pulse's polarity. If the two extremes share
                // one index or either of them is zero, error 4 ends the search.
                if (nCurs2 == 0)
                {
                    res.pol2 = res.pol1;
                    // Определим ситуации в которых второй импульс значительно больше
                    if ((res.minI2 != res.maxI2) && (posit != 0) && (negat != 0))
                    { }
                    else { res.error = 4; break; }
                }

                // Borders come from the peak of the chosen polarity. The opposite extreme is then
                // searched again only from Right2 to Nl, so min2 (or max2) describes the lobe
                // after the pulse.
                if (res.pol2 == 0)
                {
                    if (nCurs2 != 0) res.Left2 = nCurs2;
                    else res.Left2 = FindLeft(bufr1, res.maxI2, "MAX");

                    res.Right2 = FindRight(bufr1, res.maxI2, "MAX");
                    res.minI2 = res.Right2;
                    negat = bufr1[res.Right2];
                    for (i = res.Right2; i <= Nl; i++)
                    {
                        if (bufr1[i] <= negat) { negat = bufr1[i]; res.minI2 = i; }
                    }
                }
                else
                {
                    if (nCurs2 != 0) res.Left2 = nCurs2;
                    else res.Left2 = FindLeft(bufr1, res.minI2, "MIN");

                    res.Right2 = FindRight(bufr1, res.minI2, "MIN");
                    res.maxI2 = res.Right2;
                    posit = bufr1[res.Right2];
                    for (i = res.Right2; i <= Nl; i++)
                    {
                        if (bufr1[i] >= posit) { posit = bufr1[i]; res.maxI2 = i; }
                    }
                }
                // Converted with the extremes left by that second search.
                res.max2 = CPDAInterface.cpdaControls.tv(posit, "FAST_ADC", FHeader);
                res.min2 = CPDAInterface.cpdaControls.tv(negat, "FAST_ADC", FHeader);

                //-------------------------------- Усреднение
                I3 = (int)Math.Round(((res.Right2 - res.Left2) / 3.0d) * 2);
                // Same double smoothing as for the first pulse, from Right2 on, read from the raw
                // bufr so that zeroed candidates do not affect it; it is redone on every pass.
                if (I3 % 2 > 0) I3 = (I3 + 1) / 2; else I3 /= 2;
                for (i = res.Right2; i < len - 1; i++)
                {
                    p1 = i - I3; if (p1 < res.Right2) { p1 = res.Right2; p2 = i + (i - p1); } else p2 = i + I3;
                    if (p2 > len - 2) { p2 = len - 2; p1 = i - (p2 - i); }
                    p5 = 0;
                    for (p4 = p1; p4 <= p2; p4++)
                    {
                        p5 += bufr[p4];
                    }
                    buf4[i] = (int)Math.Round(p5 / (double)(p2 - p1 + 1));
                }
                for (i = res.Right2; i < len - 1; i++)
                {
                    p1 = i - I3; if (p1 < res.Right2) { p1 = res.Right2; p2 = i + (i - p1); } else p2 = i + I3;
                    if (p2 > len - 2) { p2 = len - 2; p1 = i - (p2 - i); }
                    p5 = 0;
                    for (p4 = p1; p4 <= p2; p4++)
                    {
                        p5 += buf4[p4];
                    }
                    buf7[i] = (int)Math.Round(p5 / (double)(p2 - p1 + 1));
                }
                // As for the first pulse, a supplied bufout2 receives the raw samples and buf7 is
                // reset to them.
                if (bufout2 != null)
                    for (i = 0; i < len; i++)
                    {
                        bufout2[i] = bufr[i];
                        buf7[i] = bufr[i];
                    }

                if (res.Right2 >= len - 1) res.Right2 = len - 1;
                res.Right2S = res.Right2;
                res.Left2S = res.Right2;
                Ns = res.Left2S;
                Is = res.Left2S;
                Iss = res.Left2S;
                // The second pulse's strip borders are found on buf7 in the same way as the first
                // pulse's.
                for (i = res.Right2; i < len - 1; i++)
                {
                    if ((res.pol2 == 0) && (buf7[i] < 0))
                    {
                        Iss = i;
                        break;
                    }
                    if ((res.pol2 == 1) && (buf7[i] > 0))
                    {
                        Iss = i;
                        break;
                    }
                }
                posit = negat = buf7[Iss];
                res.Right2S = len - 1;
                for (i = Iss; i < len - 1; i++)
                {
                    if (res.pol2 == 0)
                    {
                        if (negat > buf7[i])
                        {
                            negat = buf7[i];
                            Is = i;
                        }
                        if (buf7[i] > 0)
                        {
                            res.Right2S = FindRight(buf7, Is, "MIN");
                            break;
                        }
                    }
                    else
                    {
                        if (posit < buf7[i])
                        {
                            posit = buf7[i];
                            Ns = i;
                        }
                        if (buf7[i] < 0)
                        {
                            res.Right2S = FindRight(buf7, Ns, "MAX");
                            break;
                        }
                    }
                }

                // A candidate with no width is rejected with error 5, and Left2 is set equal to
                // Right2.
                if (res.Left2 >= res.Right2)
                {
                    res.Left2 = res.Right2;
                    res.error = 5; break;
                };
                // A left border before Left1 gives error 6, and Left2 is moved to Right1.
                if (res.Left2 < res.Left1)
                {
                    res.Left2 = res.Right1;
                    res.error = 6; break;
                };
                //---------------Только из-за нарезки можно брать ситуацию,----------------
                //---------------когда правый край второго импульса уехал-----------------
                //---------------далеко вправо------------------------------------
                d = res.Right2 - res.Left2;
                if (res.Right2 == res.Left2)
                {
                    bufr1[res.Left2] = 0;
                }
                else
                {
                    // mark1 is the width test. With T_AKSI above 1, the expected width grows as
                    // width1 × e^(d0 / tp), with tp chosen so that at d0 = i1 the expected width
                    // is width1 × T_AKSI. The candidate's width d must lie within 0.3 to 1.5 times
                    // that value.
                    mark1 = true;
                    //--------Проверка на слишком широкий или узкий второй импульс-----------
                    //          РЕГУЛИРОВКА ПРОПОРЦИИ
                    if (T_AKSI > 1.0d)
                    {
                        // Example: width1 20, T_AKSI 2, i1 300 and d0 300 give tp = 300 / ln 2 ≈
                        // 433 and tp1 = 20 × 2 = 40, so d must be from 12 to 60 samples.
                        tp = i1 / Math.Log(T_AKSI, Math.E);
                        d0 = res.Left2 - res.Left1;
                        tp1 = width1 * Math.Pow(Math.E, d0 / tp);
                        if (d > tp1 * 1.5) mark1 = false;
                        if (d < tp1 * 0.3) mark1 = false;
                    }
                    // Calibration replaces the width test with d > width1. Otherwise the candidate
                    // must also be wider than width1 minus 40 ns worth of samples.
                    if (calib) mark1 = d > width1;
                    else mark1 &= d > width1 - nSToStep(40, FHeader.RegPDFreq);
                    //-------------------------------------------------------------------
                    mark5 = true;
                    //-----запрашивается калибровка--------
                    if (calib == false)
                        if (Math.Abs(FHeader.Dparams.KofA) > 0.01)
                        {
                            //-----------------Проверка по амплитуде от зума---------------
                            if (res.Left2 - res.Left1 < (i1 * 0.9))
                            {
                                // mark5 is the amplitude test; it is skipped in calibration and
                                // when |KofA| is 0.01 or less. The expected peak is |amp1| × e^(d0
                                // / KofA), where d0 is the peak-to-peak time × 2.99792458e8 /
                                // KuMain. A candidate closer than 0.9 × i1 must lie within 0.5 to
                                // 1.55 times that value.
                                if (res.pol1 == 0)
                                {
                                    d0 = (res.maxI2 - res.maxI1) * (1d / FHeader.RegPDFreq) * 2.99792458e8 / FHeader.CInfo.KuMain;
                                    // Example: d0 200, KofA -400 and |max1| 100 give d1 = 100 ×
                                    // e^-0.5 ≈ 60.7, so peaks of about 30 to 94 are accepted.
                                    d1 = Math.Abs((float)res.max1) * Math.Pow(Math.E, d0 / FHeader.Dparams.KofA);
                                    if ((Math.Abs((float)res.max2) < d1 * 0.5) || (Math.Abs((float)res.max2) > d1 * 1.55)) mark5 = false;
                                }
                                else
                                {
                                    d0 = (res.minI2 - res.minI1) * (1d / FHeader.RegPDFreq) * 2.99792458e8 / FHeader.CInfo.KuMain;
                                    d1 = Math.Abs((float)res.min1) * Math.Pow(Math.E, d0 / FHeader.Dparams.KofA);
                                    if ((Math.Abs((float)res.min2) < d1 * 0.5) || (Math.Abs((float)res.min2) > d1 * 1.55)) mark5 = false;
                                }
                            }
                            // Beyond 0.9 × i1 the band widens to 0.2 to 2.5 times the expected
                            // value. At exactly 0.9 × i1 neither band applies.
                            if (res.Left2 - res.Left1 > (i1 * 0.9))
                            {
                                if (res.pol1 == 0)
                                {
                                    d0 = (res.maxI2 - res.maxI1) * (1d / FHeader.RegPDFreq) * 2.99792458e8 / FHeader.CInfo.KuMain;
                                    d1 = Math.Abs((float)res.max1) * Math.Pow(Math.E, d0 / FHeader.Dparams.KofA);
                                    if ((Math.Abs((float)res.max2) < d1 * 0.2) || (Math.Abs((float)res.max2) > d1 * 2.50)) mark5 = false;
                                }
                                else
                                {
                                    d0 = (res.minI2 - res.minI1) * (1d / FHeader.RegPDFreq) * 2.99792458e8 / FHeader.CInfo.KuMain;
                                    d1 = Math.Abs((float)res.min1) * Math.Pow(Math.E, d0 / FHeader.Dparams.KofA);
                                    if ((Math.Abs((float)res.min2) < d1 * 0.2) || (Math.Abs((float)res.min2) > d1 * 2.50)) mark5 = false;
                                }
                            }
                            // A left border within 110 ns of Left1 + i1 passes the amplitude test
                            // whatever its size.
                            if (Math.Abs(res.Left1 + i1 - res.Left2) <= nSToStep(110, FHeader.RegPDFreq))
                            { mark5 = true; }
                        }
                    //-----------------------------
                    if (mark1 && mark5 && res.pol1 == res.pol2) { break; }
                    // Acceptance needs the width test, the amplitude test and matching polarity. A
                    // rejected candidate is zeroed from Left2 to Right2 in bufr1, so the next pass
                    // looks past it.
                    for (i = res.Left2; i <= res.Right2; i++)
                        bufr1[i] = 0;
                    // With a cursor there is no retry, and the rejected candidate's measurements
                    // are kept in res.
                    if (nCurs2 != 0) 
                    {
                        break;
                    }
                }
            }
            // Третий импульс
            if (nCurs3 != 0)
                if (nCurs3 < nCurs1) nCurs3 = nCurs1;
            // A third cursor is kept at or after the first cursor and within the record.
            if (nCurs3 >= len - 1) nCurs3 = len - 1;

            // The third pulse uses the same polarity rules, starting at nCurs3 on the raw bufr.
            // Without a third cursor, maxI3, minI3 and pol3 stay 0, so the borders below are
            // measured from sample 0.
            if (nCurs3 != 0)
            {
                posit = bufr[nCurs3];
                negat = bufr[nCurs3];
                res.maxI3 = nCurs3;
                res.minI3 = nCurs3;
                int tIs = bufr[nCurs3];
                int p = nCurs3;
                mark2 = false;
                while (tIs == 0)
                {
                    tIs = bufr[p];
                    if (p >= len - 1) break;
                    p++;
                }
                for (i = nCurs3; i < len - 1; i++)
                {
                    if (bufr[i] > posit)
                    {
                        posit = bufr[i];
                        res.maxI3 = i;
                    }
                    if (bufr[i] < negat)
                    {
                        negat = bufr[i];
                        res.minI3 = i;
                    }
                    
                    if (tIs < 0)
                    {
                        if ((bufr[i] <= 0) && (bufr[i + 1] > 0)) // Определяем приблизительно полюс
                        {
                            if (negat < tIs)
                            {
                                res.pol3 = 1;
                                break;
                            }
                            else mark2 = true;
                        }
                        if ((i > nCurs1 + nSToStep(50, FHeader.RegPDFreq)) && (mark2) &&
                            (bufr[i] >= 0) && (bufr[i + 1] < 0))
                        {
                            res.pol3 = 0;
                            break;
                        }
                    }
                    if (tIs >= 0)
                    {
                        if ((bufr[i] >= 0) && (bufr[i + 1] < 0)) // Определяем приблизительно полюс
                        {
                            if (posit > tIs)
                            {
                                res.pol3 = 0;
                                break;
                            }
                            else mark2 = true;
                        }
                        if ((i > nCurs1 + nSToStep(50, FHeader.RegPDFreq)) && (mark2) &&
                            (bufr[i] <= 0) && (bufr[i + 1] > 0))
                        {
                            res.pol3 = 1;
                            break;
                        }
                    }
                }
            }
            
            // posit and negat come from the third-pulse scan only when a third cursor was given;
            // otherwise they still hold the values left by the second pulse's strip search.
            res.max3 = CPDAInterface.cpdaControls.tv(posit, "FAST_ADC", FHeader);
            res.min3 = CPDAInterface.cpdaControls.tv(negat, "FAST_ADC", FHeader);
            
            // Third-pulse borders come from the cursor or FindLeft, then FindRight, as for the
            // first pulse.
            if (res.pol3 == 0)
            {
                if (nCurs3 != 0) res.Left3 = nCurs3;
                else res.Left3 = FindLeft(bufr, res.maxI3, "MAX");
                res.Right3 = FindRight(bufr, res.maxI3, "MAX");
            }
            else
            {
                if (nCurs3 != 0) res.Left3 = nCurs3;
                else res.Left3 = FindLeft(bufr, res.minI3, "MIN");
                res.Right3 = FindRight(bufr, res.minI3, "MIN");
            }

            I3 = (int)Math.Round(((res.Right3 - res.Left3) / 3.0d) * 2);
            // Smoothing, bufout3 and the strip search for the third pulse follow the first pulse's
            // pattern, using buf3 and buf6.
            if (I3 % 2 > 0) I3 = (I3 + 1) / 2; else I3 /= 2;
            for (i = res.Right3; i < len - 1; i++)
            {
                p1 = i - I3; if (p1 < res.Right3) { p1 = res.Right3; p2 = i + (i - p1); } else p2 = i + I3;
                if (p2 > len - 2) { p2 = len - 2; p1 = i - (p2 - i); }
                p5 = 0;
                for (p4 = p1; p4 <= p2; p4++)
                {
                    p5 += bufr[p4];
                }
                buf3[i] = (int)Math.Round(p5 / (double)(p2 - p1 + 1));
            }
            for (i = res.Right3; i < len - 1; i++)
            {
                p1 = i - I3; if (p1 < res.Right3) { p1 = res.Right3; p2 = i + (i - p1); } else p2 = i + I3;
                if (p2 > len - 2) { p2 = len - 2; p1 = i - (p2 - i); }
                p5 = 0;
                for (p4 = p1; p4 <= p2; p4++)
                {
                    p5 += buf3[p4];
                }
                buf6[i] = (int)Math.Round(p5 / (double)(p2 - p1 + 1));
            }
            if (bufout3 != null)
                for (i = 0; i < len; i++)
                {
                    bufout3[i] = bufr[i];
                    buf6[i] = bufr[i];
                }

            if (res.Right3 >= len - 1) res.Right3 = len - 1;
            res.Right3S = res.Right3;
            res.Left3S = res.Right3;
            Ns = res.Left3S;
            Is = res.Left3S;
            Iss = res.Left3S;
            for (i = res.Right3; i < len - 1; i++)
            {
                if ((res.pol3 == 0) && (buf6[i] < 0))
                {
                    Iss = i;
                    break;
                }
                if ((res.pol3 == 1) && (buf6[i] > 0))
                {
                    Iss = i;
                    break;
                }
            }
            posit = negat = buf6[Iss];
            res.Right3S = len - 1;
            for (i = Iss; i < len - 1; i++)
            {
                if (res.pol3 == 0)
                {
                    if (negat > buf6[i])
                    {
                        negat = buf6[i];
                        Is = i;
                    }
                    if (buf6[i] > 0)
                    {
                        res.Right3S = FindRight(buf6, Is, "MIN");
                        break;
                    }
                }
                else
                {
                    if (posit < buf6[i])
                    {
                        posit = buf6[i];
                        Ns = i;
                    }
                    if (buf6[i] < 0)
                    {
                        res.Right3S = FindRight(buf6, Ns, "MAX");
                        break;
                    }
                }
            }
            // доп устойчивость
            int L = nSToStep(160, FHeader.RegPDFreq);
            // L is a width limit that rises with FHeader.CInfo.CLen. Each later test overrides the
            // earlier one, so the highest tier exceeded wins. Example: CLen 750 passes the 700
            // tier, so L is 250 ns, or 25 samples at 100 MHz.
            if (FHeader.CInfo.CLen > 100) L = nSToStep(160, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 200) L = nSToStep(170, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 300) L = nSToStep(180, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 400) L = nSToStep(190, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 500) L = nSToStep(190, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 600) L = nSToStep(200, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 700) L = nSToStep(250, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 800) L = nSToStep(300, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 900) L = nSToStep(340, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 1000) L = nSToStep(360, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 1100) L = nSToStep(380, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 1200) L = nSToStep(390, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 1300) L = nSToStep(420, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 1400) L = nSToStep(440, FHeader.RegPDFreq);
            if (FHeader.CInfo.CLen > 1500) L = nSToStep(460, FHeader.RegPDFreq);

            // Applies only to an automatic, non-calibration result with no error so far.
            if ((nCurs2 == 0) && (!calib) && (res.error == 0))
            {
                // A second pulse starting within 110 ns (11 samples at 100 MHz) of the expected
                // Left1 + i1 is snapped to that point or one sample after it.
                if (Math.Abs(res.Left1 + i1 - res.Left2) <= nSToStep(110, FHeader.RegPDFreq))
                {
                    // A first pulse at least L wide puts Left2 one sample past the expected point.
                    // The exception is CLen below 700 with a second pulse larger than half the
                    // first in magnitude; that pulse stays on the expected point.
                    if (res.Right1 - res.Left1 >= L)
                    {
                        res.Left2 = res.Left1 + i1 + 1;
                        if (FHeader.CInfo.CLen < 700)
                            if (res.pol1 == 0)
                            {
                                if (res.max2 > res.max1 / 2) res.Left2 = res.Left1 + i1;
                            }
                            else
                            {
                                if (res.min2 < res.min1 / 2) res.Left2 = res.Left1 + i1;
                            }
                    }
                    else
                    {
                        // A narrower first pulse stays on the expected point. It moves one sample
                        // on only if it is wider than 140 ns, CLen is below 700, and the second
                        // pulse is smaller than half the first in magnitude.
                        res.Left2 = res.Left1 + i1;
                        if (res.Right1 - res.Left1 > nSToStep(140, FHeader.RegPDFreq))
                            if (FHeader.CInfo.CLen < 700)
                                if (res.pol1 == 0)
                                {
                                    if (res.max2 < res.max1 / 2) res.Left2 = res.Left1 + i1 + 1;
                                }
                                else
                                {
                                    if (res.min2 > res.min1 / 2) res.Left2 = res.Left1 + i1 + 1;
                                }
                    }
                    // mark exempts this result from the Prop rejection at the end.
                    mark = true;
                }
                // Error 7 flags a first pulse of at least 1.5 × L, and error 8 a second pulse
                // wider than 5 × L; both are checked only inside this block.
                if (res.Right1 - res.Left1 >= L * 1.5) res.error = 7;
                if ((res.Right2 - res.Left2) > L * 5) res.error = 8;
            }
            // Error 9, a first pulse 110 ns or narrower, is checked for every result, including
            // calibration.
            if (res.Right1 - res.Left1 <= nSToStep(110, FHeader.RegPDFreq)) res.error = 9;
            //------------------Amplitude calculation-----------------------------
            res.Area1 = 0;
            // The area uses the raw bufr over the inclusive borders. Dividing each converted
            // sample by RegPDFreq weights it by the sample period.
            for (int i2 = res.Left1; i2 <= res.Right1; i2++)
                res.Area1 += Math.Abs(
                    (float)CPDAInterface.cpdaControls.tv(bufr[i2], "FAST_ADC", FHeader) /
                    (float)(FHeader.RegPDFreq));
            // Example: ten samples converting to 5 each at 100 MHz give 10 × 5 / 1e8 = 5e-7, which
            // is stored as 0.5.
            res.Area1 = res.Area1 * 1000000;
            res.Area2 = 0;
            // Area2 uses the final, possibly snapped borders; if Left2 ends up past Right2, the
            // sum is 0.
            for (int i2 = res.Left2; i2 <= res.Right2; i2++)
                res.Area2 += Math.Abs(
                    (float)CPDAInterface.cpdaControls.tv(bufr[i2], "FAST_ADC", FHeader) /
                    (float)(FHeader.RegPDFreq));
            res.Area2 = res.Area2 * 1000000;

            // nsP is the LF offset from DeltaDefine, or 0 in calibration. Files of version 3 and
            // later use 0 as the LF zero level, and older files use 32767.
            nsP = 0;
            if (!calib)
            {
                if (FHeader.version >= 3) nsP = DeltaDefine(CPDAInterface.cpdaControls.DataLF, FHeader, 0);
                else nsP = DeltaDefine(CPDAInterface.cpdaControls.DataLF, FHeader, 32767);
            }
            // Nm is reused for the trailing element left out earlier. It is scaled by TimeConst,
            // nsP is added, and the record's own duration, len / RegPDFreq, is subtracted.
            Nm = bufr[len];
            d1 = 0;
            d1 = (double)Nm * FHeader.TimeConst + nsP - ((double)bufr1.Length / FHeader.RegPDFreq);
            // Multiplying the time by 48 × FreqLF counts 48ths of an LF period, and % 48 keeps the
            // bin. Example: 0.0105 s at 50 Hz gives 25.2, stored as 25.
            d1 = d1 * 48.0d * FHeader.FreqLF;
            res.ph = (byte)(d1 % 48);

            // Each AbsVAmpl takes the magnitude of the extreme that matches its pulse's polarity.
            if (res.pol1 == 0) res.AbsVAmpl1 = Math.Abs((float)res.max1);
            else res.AbsVAmpl1 = Math.Abs((float)res.min1);
            if (res.pol2 == 0) res.AbsVAmpl2 = Math.Abs((float)res.max2);
            else res.AbsVAmpl2 = Math.Abs((float)res.min2);
            // Amplitude zone from math.getZone, applied to the first pulse's magnitude.
            res.ampl = (byte)math.getZone(res.AbsVAmpl1);
            // Prop is the converted SrS over the first pulse's magnitude, capped at 1. Unless the
            // second pulse was snapped (mark), a Prop above the prop argument sets error 10, the
            // last code assigned.
            res.Prop = (float)Math.Abs(CPDAInterface.cpdaControls.tv((int)res.SrS, "FAST_ADC", FHeader) / res.AbsVAmpl1);
            if (res.Prop > 1) res.Prop = 1;

            //------------------Rejection----------------------------
            if (mark == false)
                if (res.Prop > prop) res.error = 10;

            // A second cursor that was at or past len - 1, remembered at the start, overrides both
            // second-pulse borders.
            if (fixPRight > 0)
            {// ручное определение границы
                res.Left2 = res.Right2 = fixPRight;
            }
            return res;
        }

        /// <summary>
        /// Short-sample variant that measures only the first and second pulses. CLen, KuMain,
        /// RegPDFreq, koefZD and KofA come as arguments, and cur1 and cur2 are already sample
        /// indices. FHeader is used only for conversion with cpdaControls.tv and for the CLen tiers
        /// of L. No smoothing, strips, third pulse, areas, zone or phase are computed.
        /// </summary>
        public static rInfo ASignalNew(short[] bufr, int len, double prop,
            bool calib, int CLen, float KuMain, uint RegPDFreq, double koefZD, float KofA, int cur1, int cur2, CPDAInterface.cpdaControls.FileHeader FHeader)
        {// Обработка данных буфера (Измерения)
            int i;
            int posit, negat;
            int Nm, Nl;
            int width1;
            int d;
            double d0;
            double d1;
            rInfo res = new rInfo();
            MyMath math = new MyMath();
            bool mark = false;
            bool mark1; bool mark2;
            bool mark5;
            double tp, tp1;
            int nCurs2 = 0;

            // As in ASignal, the last element is left out, and bufr1 is a len-long copy whose
            // rejected candidates get zeroed.
            len--;
            short[] bufr1 = new short[len];

            // cur1 and cur2 are pulled into 0..len-1. A cur2 at or past len - 1 is remembered in
            // nCurs2 and forced onto both second-pulse borders at the end.
            if (cur1 < 0) cur1 = 0;
            if (cur1 >= len - 1) cur1 = len - 1;
            if (cur2 < 0) cur2 = 0;
            if (cur2 >= len - 1)
            {
                nCurs2 = cur2;
                cur2 = len - 1;
            }

            // Задержка зума
            if (calib || double.IsNaN(koefZD) || koefZD <= 1)
            {
                // koefZD of 1 or less, NaN, or any calibration run becomes 0, which switches off
                // the width-growth test and the window extension.
                koefZD = 0;
            }
            for (i = 0; i < len; i++)
            {
                bufr1[i] = bufr[i];		// Для фильтрации 
            }
            // SVmax and SrS are computed as in ASignal, with SrS taken from the short copy.
            res.SVmax = bufr[0];
            for (i = 1; i < len; i++) if (Math.Abs(bufr[i]) > res.SVmax) res.SVmax = Math.Abs(bufr[i]);
            res.SVmax = CPDAInterface.cpdaControls.tv((int)res.SVmax, "FAST_ADC", FHeader);
            // Расчет синхронизатора
            res.SrS = math.GetSrS(bufr1, 0, len);

            // Первый импульс

            if (cur1 != 0)
            {
                // First-pulse polarity and borders follow the same rules as in ASignal, applied to
                // bufr1.
                mark2 = false;
                i = cur1;
                posit = bufr1[i];
                negat = bufr1[i];
                res.maxI1 = i;
                res.minI1 = i;
                int tIs = bufr1[i];
                int p = i;
                while (tIs == 0)
                {
                    tIs = bufr1[p];
                    if (p >= len - 1) break;
                    p++;
                }
                for (i = cur1; i < len - 1; i++)
                {
                    if (bufr1[i] > posit)
                    {
                        posit = bufr1[i];
                        res.maxI1 = i;
                    }
                    if (bufr1[i] < negat)
                    {
                        negat = bufr1[i];
                        res.minI1 = i;
                    }
                    if (tIs < 0)
                    {
                        if ((bufr1[i] <= 0) && (bufr1[i + 1] > 0)) // Определяем приблизительно полюс
                        {
                            if (negat < tIs)
                            {
                                res.pol1 = 1;
                                break;
                            }
                            else mark2 = true;
                        }
                        if ((i > cur1 + nSToStep(50, RegPDFreq)) && (mark2) &&
                            (bufr1[i] >= 0) && (bufr1[i + 1] < 0))
                        {
                            res.pol1 = 0;
                            break;
                        }
                    }
                    if (tIs >= 0)
                    {
                        if ((bufr1[i] >= 0) && (bufr1[i + 1] < 0)) // Определяем приблизительно полюс
                        {
                            if (posit > tIs)
                            {
                                res.pol1 = 0;
                                break;
                            }
                            else mark2 = true;
                        }
                        if ((i > cur1 + nSToStep(50, RegPDFreq)) && (mark2) &&
                            (bufr1[i] <= 0) && (bufr1[i + 1] > 0))
                        {
                            res.pol1 = 1;
                            break;
                        }
                    }
                }
            }
            else
            {
                posit = bufr1[0];
                negat = bufr1[0];
                res.maxI1 = 0;
                res.minI1 = 0;
                for (i = 0; i < len / 2; i++)
                {
                    if (bufr1[i] > posit)
                    {
                        posit = bufr1[i];
                        res.maxI1 = i;
                    }
                    if (bufr1[i] < negat)
                    {
                        negat = bufr1[i];
                        res.minI1 = i;
                    }
                }
                if (Math.Abs(negat) > Math.Abs(posit)) res.pol1 = 1; else res.pol1 = 0;
            }
            res.error = 0;
            res.max1 = CPDAInterface.cpdaControls.tv(posit, "FAST_ADC", FHeader);
            res.min1 = CPDAInterface.cpdaControls.tv(negat, "FAST_ADC", FHeader);
            if (res.pol1 == 0) Nm = res.maxI1;
            else Nm = res.minI1;
            if (res.pol1 == 0)
            {
                if (cur1 != 0) res.Left1 = cur1;
                else res.Left1 = FindLeft(bufr1, res.maxI1, "MAX");
                res.Right1 = FindRight(bufr1, res.maxI1, "MAX");
            }
            else
            {
                if (cur1 != 0) res.Left1 = cur1;
                else res.Left1 = FindLeft(bufr1, res.minI1, "MIN");
                res.Right1 = FindRight(bufr1, res.minI1, "MIN");
            }

            // A Left1 of 0 sets error 1, but measuring continues.
            if (res.Left1 == 0) res.error = 1;
            
            //---------------------------- второй импульс ---------------------
            width1 = res.Right1 - res.Left1;
            // The expected gap i1 and the window end Nl are computed as in ASignal, from the
            // arguments.
            int i1 = (int)(2 * CLen * KuMain * (RegPDFreq / 2.99792458e8));
            if ((calib) || koefZD < 1) i1 = len;

            Nl = res.Left1 + i1;
            Nl += (int)Math.Round(width1 * koefZD * 1.5);
            if (Nl > len - 1) Nl = len - 1;

            if (cur2 != 0)
            {
                Nm = cur2;
            }
            else
            {

                if (res.pol1 == 0)
                {
                    while (bufr1[Nm] > 0) if (Nm < Nl) Nm++; else break;
                }
                else
                {
                    while (bufr1[Nm] < 0) if (Nm < Nl) Nm++; else break;
                }
            }
            // As in ASignal, error 2 means the first pulse did not end before Nl.
            if (Nm == Nl) res.error = 2;
            // Candidate loop matching ASignal's, on bufr1, without the smoothing and strip steps.
            while (true)
            {
                if (cur2 != 0)
                {
                    posit = bufr1[cur2];
                    negat = bufr1[cur2];
                    res.maxI2 = cur2;
                    res.minI2 = cur2;
                    int tIs = bufr1[cur2];
                    int p = cur1;
                    mark2 = false;
                    while (tIs == 0)
                    {
                        tIs = bufr1[p];
                        p++;
                        if (p > Nl) break;
                    }
                    for (i = cur2; i < Nl; i++)
                    {
                        if (bufr1[i] > posit) { posit = bufr1[i]; res.maxI2 = i; }
                        if (bufr1[i] < negat) { negat = bufr1[i]; res.minI2 = i; }
                        if (tIs < 0)
                        {
                            if ((bufr1[i] <= 0) && (bufr1[i + 1] > 0)) // Определяем приблизительно полюс
                            {
                                if (negat < tIs)
                                {
                                    res.pol2 = 1;
                                    break;
                                }
                                else mark2 = true;
                            }
                            if ((i > cur2 + nSToStep(50, RegPDFreq)) && (mark2) && (bufr1[i] >= 0) && (bufr1[i + 1] < 0))
                            {
                                res.pol2 = 0;
                                break;
                            }
                        }
                        if (tIs >= 0)
                        {
                            if ((bufr1[i] >= 0) && (bufr1[i + 1] < 0)) // Определяем приблизительно полюс
                            {
                                if (posit > tIs)
                                {
                                    res.pol2 = 0;
                                    break;
                                }
                                else mark2 = true;
                            }
                            if ((i > cur2 + nSToStep(50, RegPDFreq)) && (mark2) && (bufr1[i] <= 0) && (bufr1[i + 1] > 0))
                            {
                                res.pol2 = 1;
                                break;
                            }
                        }
                    }
                    // Single-sign and all-zero cases are handled as in ASignal; error 3 leaves
                    // max2 and min2 at 0.
                    if ((posit == 0) && (negat < 0)) { res.pol2 = 1; }
                    if ((posit > 0) && (negat == 0)) { res.pol2 = 0; }
                    if ((posit == 0) && (negat == 0))
                    {
                        res.error = 3;
                        res.pol2 = res.pol1; res.Left2 = cur2; res.Right2 = cur2;
                        break;
                    }
                }
                else
                {
                    posit = bufr1[Nm];
                    negat = bufr1[Nm];
                    res.maxI2 = Nm;
                    res.minI2 = Nm;
                    for (i = Nm; i <= Nl; i++)
                    {
                        if (bufr1[i] >= posit) { posit = bufr1[i]; res.maxI2 = i; }
                        if (bufr1[i] <= negat) { negat = bufr1[i]; res.minI2 = i; }
                    }
                }

                // Automatic candidates take the first pulse's polarity; coinciding or zero
                // extremes give error 4.
                if (cur2 == 0)
                {
                    res.pol2 = res.pol1;
                    // Определим ситуации в которых второй импульс значительно больше
                    if ((res.minI2 != res.maxI2) && (posit != 0) && (negat != 0))
                    { }
                    else { res.error = 4; break; }
                }

                // Borders and the opposite-lobe search after Right2 are done as in ASignal.
                if (res.pol2 == 0)
                {
                    if (cur2 != 0) res.Left2 = cur2;
                    else res.Left2 = FindLeft(bufr1, res.maxI2, "MAX");

                    res.Right2 = FindRight(bufr1, res.maxI2, "MAX");
                    res.minI2 = res.Right2;
                    negat = bufr1[res.Right2];
                    for (i = res.Right2; i <= Nl; i++)
                    {
                        if (bufr1[i] <= negat) { negat = bufr1[i]; res.minI2 = i; }
                    }
                }
                else
                {
                    if (cur2 != 0) res.Left2 = cur2;
                    else res.Left2 = FindLeft(bufr1, res.minI2, "MIN");

                    res.Right2 = FindRight(bufr1, res.minI2, "MIN");
                    res.maxI2 = res.Right2;
                    posit = bufr1[res.Right2];
                    for (i = res.Right2; i <= Nl; i++)
                    {
                        if (bufr1[i] >= posit) { posit = bufr1[i]; res.maxI2 = i; }
                    }
                }
                // Errors 5 and 6 are handled as in ASignal; both exit before max2 and min2 are
                // set.
                if (res.Left2 >= res.Right2)
                {
                    res.Left2 = res.Right2;
                    res.error = 5; break;
                };
                if (res.Left2 < res.Left1)
                {
                    res.Left2 = res.Right1;
                    res.error = 6; break;
                };
                //---------------Только из-за нарезки можно брать ситуацию,----------------
                //---------------когда правый край второго импульса уехал-----------------
                //---------------далеко вправо------------------------------------
                d = res.Right2 - res.Left2;
                if (res.Right2 == res.Left2)
                {
                    bufr1[res.Left2] = 0;
                }
                else
                {
                    // Width test as in ASignal, but calib has no branch of its own here. The
                    // width1 minus 40 ns floor always applies, and calib acts only through koefZD,
                    // i1, and the amplitude and snapping steps.
                    mark1 = true;
                    //--------Проверка на слишком широкий или узкий второй импульс-----------
                    //          РЕГУЛИРОВКА ПРОПОРЦИИ
                    if (koefZD > 1.0d)
                    {
                        tp = i1 / Math.Log(koefZD, Math.E);
                        d0 = res.Left2 - res.Left1;
                        tp1 = width1 * Math.Pow(Math.E, d0 / tp);
                        if (d > tp1 * 1.5) mark1 = false;
                        if (d < tp1 * 0.3) mark1 = false;
                    }
                    mark1 &= d > width1 - nSToStep(40, RegPDFreq);
                    //-------------------------------------------------------------------
                    res.max2 = CPDAInterface.cpdaControls.tv(posit, "FAST_ADC", FHeader);
                    // max2 and min2 are converted only on this path, so they stay 0 whenever the
                    // loop ended earlier with errors 3 to 6.
                    res.min2 = CPDAInterface.cpdaControls.tv(negat, "FAST_ADC", FHeader);
                    // The amplitude test works as in ASignal, except that the near band here runs
                    // from 0.5 to 1.5 times the expected amplitude.
                    mark5 = true;
                    //-----запрашивается калибровка--------
                    if (calib == false)
                        if (Math.Abs(KofA) > 0.01)
                        {
                            //-----------------Проверка по амплитуде от зума---------------
                            if (res.Left2 - res.Left1 < (i1 * 0.9))
                            {
                                if (res.pol1 == 0)
                                {
                                    d0 = (res.maxI2 - res.maxI1) * (1d / RegPDFreq) * 2.99792458e8 / KuMain;
                                    d1 = Math.Abs((float)res.max1) * Math.Pow(Math.E, d0 / KofA);
                                    if ((Math.Abs((float)res.max2) < d1 * 0.5) || (Math.Abs((float)res.max2) > d1 * 1.5)) mark5 = false;
                                }
                                else
                                {
                                    d0 = (res.minI2 - res.minI1) * (1d / RegPDFreq) * 2.99792458e8 / KuMain;
                                    d1 = Math.Abs((float)res.min1) * Math.Pow(Math.E, d0 / KofA);
                                    if ((Math.Abs((float)res.min2) < d1 * 0.5) || (Math.Abs((float)res.min2) > d1 * 1.5)) mark5 = false;
                                }
                            }
                            if (res.Left2 - res.Left1 > (i1 * 0.9))
                            {
                                if (res.pol1 == 0)
                                {
                                    d0 = (res.maxI2 - res.maxI1) * (1d / RegPDFreq) * 2.99792458e8 / KuMain;
                                    d1 = Math.Abs((float)res.max1) * Math.Pow(Math.E, d0 / KofA);
                                    if ((Math.Abs((float)res.max2) < d1 * 0.2) || (Math.Abs((float)res.max2) > d1 * 2.50)) mark5 = false;
                                }
                                else
                                {
                                    d0 = (res.minI2 - res.minI1) * (1d / RegPDFreq) * 2.99792458e8 / KuMain;
                                    d1 = Math.Abs((float)res.min1) * Math.Pow(Math.E, d0 / KofA);
                                    if ((Math.Abs((float)res.min2) < d1 * 0.2) || (Math.Abs((float)res.min2) > d1 * 2.50)) mark5 = false;
                                }
                            }
                            if (Math.Abs(res.Left1 + i1 - res.Left2) <= nSToStep(110, RegPDFreq))
                            { mark5 = true; }
                        }
                    //-----------------------------
                    if (mark1 && mark5 && res.pol1 == res.pol2) { break; }
                    // A rejected candidate is zeroed in bufr1; when cur2 is set there is no retry.
                    for (i = res.Left2; i <= res.Right2; i++)
                        bufr1[i] = 0;
                    if (cur2 != 0) { break; }
                }
            }

            // доп устойчивость
            int L = nSToStep(160, RegPDFreq);
            // The L tiers read FHeader.CInfo.CLen, while the snapping below tests the CLen
            // argument.
            if (FHeader.CInfo.CLen > 100) L = nSToStep(160, RegPDFreq);
            if (FHeader.CInfo.CLen > 200) L = nSToStep(170, RegPDFreq);
            if (FHeader.CInfo.CLen > 300) L = nSToStep(180, RegPDFreq);
            if (FHeader.CInfo.CLen > 400) L = nSToStep(190, RegPDFreq);
            if (FHeader.CInfo.CLen > 500) L = nSToStep(190, RegPDFreq);
            if (FHeader.CInfo.CLen > 600) L = nSToStep(200, RegPDFreq);
            if (FHeader.CInfo.CLen > 700) L = nSToStep(250, RegPDFreq);
            if (FHeader.CInfo.CLen > 800) L = nSToStep(300, RegPDFreq);
            if (FHeader.CInfo.CLen > 900) L = nSToStep(340, RegPDFreq);
            if (FHeader.CInfo.CLen > 1000) L = nSToStep(360, RegPDFreq);
            if (FHeader.CInfo.CLen > 1100) L = nSToStep(380, RegPDFreq);
            if (FHeader.CInfo.CLen > 1200) L = nSToStep(390, RegPDFreq);
            if (FHeader.CInfo.CLen > 1300) L = nSToStep(420, RegPDFreq);
            if (FHeader.CInfo.CLen > 1400) L = nSToStep(440, RegPDFreq);
            if (FHeader.CInfo.CLen > 1500) L = nSToStep(460, RegPDFreq);

            // Snapping, errors 7 to 9 and the Prop rejection follow ASignal.
            if ((cur2 == 0) && (!calib) && (res.error == 0))
            {
                if (Math.Abs(res.Left1 + i1 - res.Left2) <= nSToStep(110, RegPDFreq))
                {
                    if (res.Right1 - res.Left1 >= L)
                    {
                        res.Left2 = res.Left1 + i1 + 1;
                        if (CLen < 700)
                            if (res.pol1 == 0)
                            {
                                if (res.max2 > res.max1 / 2) res.Left2 = res.Left1 + i1;
                            }
                            else
                            {
                                if (res.min2 < res.min1 / 2) res.Left2 = res.Left1 + i1;
                            }
                    }
                    else
                    {
                        res.Left2 = res.Left1 + i1;
                        // Here a first pulse of exactly 140 ns already qualifies for the
                        // one-sample shift.
                        if (res.Right1 - res.Left1 >= nSToStep(140, RegPDFreq))
                            if (CLen < 700)
                                if (res.pol1 == 0)
                                {
                                    if (res.max2 < res.max1 / 2) res.Left2 = res.Left1 + i1 + 1;
                                }
                                else
                                {
                                    if (res.min2 > res.min1 / 2) res.Left2 = res.Left1 + i1 + 1;
                                }
                    }
                    mark = true;
                }
                if (res.Right1 - res.Left1 >= L * 1.5) res.error = 7;
                if ((res.Right2 - res.Left2) > L * 5) res.error = 8;
            }
            // Error 9 is checked for every result.
            if (res.Right1 - res.Left1 <= nSToStep(110, RegPDFreq)) res.error = 9;

            if (res.pol1 == 0) res.AbsVAmpl1 = Math.Abs((float)res.max1);
            else res.AbsVAmpl1 = Math.Abs((float)res.min1);
            if (res.pol2 == 0) res.AbsVAmpl2 = Math.Abs((float)res.max2);
            else res.AbsVAmpl2 = Math.Abs((float)res.min2);

            // Prop is capped at 1 and, unless the second pulse was snapped, compared with the prop
            // argument for error 10.
            res.Prop = (float)Math.Abs(CPDAInterface.cpdaControls.tv((int)res.SrS, "FAST_ADC", FHeader) / res.AbsVAmpl1);
            if (res.Prop > 1) res.Prop = 1;

            //------------------Rejection----------------------------
            if (mark == false)
                if (res.Prop > prop) res.error = 10;

            // nCurs2 here holds a cur2 that was at or past len - 1.
            if (nCurs2 > 0)
            {// ручное определение границы
                res.Left2 = res.Right2 = nCurs2;
            }
            return res;
        }

        /// <summary>
        /// Loads a measurement file into FHeader and the static data arrays on cpdaControls. It
        /// reads only when path or ID differs from the last successful load, or when ID is 0. The
        /// header is unmarshalled from the first bytes, and the block sizes it declares are checked
        /// against the remaining file length and the array capacities. The blocks for typeFile 0, 2
        /// or 3 are then read in order as 4-byte integers. If the file cannot be opened or the
        /// sizes do not fit, a message box is shown and false is returned.
        /// </summary>
        public static bool MeasFromFile(string path, ref CPDAInterface.cpdaControls.FileHeader FHeader, int ID, ref bool newfile)
        {
            int i, i1, t0;
            byte[] bufbyte;
            byte[] bufbyte1;
            FileStream fs;

            MyMath math = new MyMath();
            CPDAInterface.cpdaControls.Hdr head = new CPDAInterface.cpdaControls.Hdr();
            // oldpath and oldID are updated only after a successful read, so a failed load is
            // tried again on the next call. When nothing is reloaded, true is returned and newfile
            // keeps the caller's value.
            if ((CPDAInterface.cpdaControls.oldpath != path) || ID != CPDAInterface.cpdaControls.oldID || ID == 0)
            {
                newfile = true;

                // Открытие файла
                try { fs = new FileStream(path, FileMode.Open, FileAccess.Read); }
                catch (Exception ex)
                {
                    // The message combines localized resource strings with the exception text and
                    // the path.
                    MessageBox.Show(Properties.Resources.strErrorOpeningFile + Environment.NewLine +
                        ex.Message + Environment.NewLine + "Path = " + path,
                        Properties.Resources.strCaptionError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // считывание заголовка файла
                bufbyte = new byte[Marshal.SizeOf(head)];
                // Requests the header's marshalled size; the stream then continues with the data
                // blocks.
                fs.Read(bufbyte, 0, Marshal.SizeOf(head));
                // The buffer is pinned so its address stays fixed while PtrToStructure copies the
                // bytes into an Hdr; the handle is released right after.
                GCHandle h1 = GCHandle.Alloc(bufbyte, GCHandleType.Pinned);
                head = (CPDAInterface.cpdaControls.Hdr)Marshal.PtrToStructure(
                            h1.AddrOfPinnedObject(), typeof(CPDAInterface.cpdaControls.Hdr));
                h1.Free();
                // FHeader is replaced before the size check, so the caller sees the new header
                // even when false is returned below.
                FHeader = head.Meas;

                // Проверка размеров данных по заголовку
                long avail = fs.Length - fs.Position;
                // avail is the byte count after the header. Each CountFits call subtracts its
                // block, so the blocks are checked in the order they are read. A typeFile other
                // than 0, 2 or 3 passes the check, reads nothing and still returns true.
                bool fits = true;
                switch (FHeader.typeFile)
                {
                    case 0:
                        fits = CountFits((int)FHeader.NLF, CPDAInterface.cpdaControls.DataLF, ref avail) &&
                               CountFits((int)FHeader.NpPD, CPDAInterface.cpdaControls.DataPD, ref avail);
                        break;
                    case 2:
                        fits = CountFits(FHeader.cDataLen, CPDAInterface.cpdaControls.DataCalib, ref avail);
                        break;
                    case 3:
                        fits = CountFits((int)FHeader.NLF, CPDAInterface.cpdaControls.DataLF, ref avail) &&
                               CountFits((int)FHeader.NLF, CPDAInterface.cpdaControls.DataTAN, ref avail);
                        break;
                }
                // The stream is closed before the message is shown, and the cache fields stay
                // unchanged.
                if (!fits)
                {
                    fs.Close();
                    MessageBox.Show(Properties.Resources.strErrorOpeningFile + Environment.NewLine +
                        "Path = " + path,
                        Properties.Resources.strCaptionError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Читаем данные
                switch (FHeader.typeFile)
                {
                    // Type 0: NLF values go into DataLF, then NpPD values into DataPD.
                    case 0:			// обычный файл (разрядные сигналы)
                        // чтение данных LF
                        t0 = Marshal.SizeOf(head);
                        // Each value takes 4 bytes, so 100 values are 400 bytes.
                        i = (int)FHeader.NLF * 4;
                        bufbyte = new byte[i + t0];
                        bufbyte1 = new byte[i];
                        // Each read continues from the stream position left by the previous one.
                        // t0 only offsets the destination inside bufbyte, and the copy loop strips
                        // that offset again.
                        fs.Read(bufbyte, t0, i);		// перемещение в нужное место
                        for (i1 = 0; i1 < i; i1++)
                        {
                            bufbyte1[i1] = bufbyte[i1 + t0];
                        }
                        // Each 4-byte group becomes one int through BitConverter.ToInt32, which
                        // uses the machine's byte order.
                        for (i1 = 0; i1 < FHeader.NLF; i1++)
                        {
                            CPDAInterface.cpdaControls.DataLF[i1] = BitConverter.ToInt32(bufbyte1, i1 * 4);
                        }

                        // чтение данных PD
                        t0 = Marshal.SizeOf(head) + (int)FHeader.NLF * 4;
                        // The PD block follows the LF block directly in the file.
                        i = (int)FHeader.NpPD * 4;
                        bufbyte = new byte[i + t0];
                        bufbyte1 = new byte[i];
                        fs.Read(bufbyte, t0, i);		// перемещение в нужное место
                        for (i1 = 0; i1 < i; i1++)
                        {
                            bufbyte1[i1] = bufbyte[i1 + t0];
                        }
                        for (i1 = 0; i1 < FHeader.NpPD; i1++)
                        {
                            CPDAInterface.cpdaControls.DataPD[i1] = BitConverter.ToInt32(bufbyte1, i1 * 4);
                        }
                        fs.Close();

                        break;
                    // Type 2: cDataLen values go into DataCalib.
                    case 2:			// файл калибровки
                        t0 = Marshal.SizeOf(head);
                        i = FHeader.cDataLen * 4;
                        bufbyte = new byte[i + t0];
                        bufbyte1 = new byte[i];
                        fs.Read(bufbyte, t0, i);		// перемещение в нужное место
                        for (i1 = 0; i1 < i; i1++)
                        {
                            bufbyte1[i1] = bufbyte[i1 + t0];
                        }
                        for (i1 = 0; i1 < FHeader.cDataLen; i1++)
                        {
                            CPDAInterface.cpdaControls.DataCalib[i1] = BitConverter.ToInt32(bufbyte1, i1 * 4);
                        }
                        fs.Close();
                        break;
                    // Type 3: two blocks of NLF values, the first into DataLF and the second into
                    // DataTAN.
                    case 3:			// файл тандельты (если загружен файл ТАНДЕЛЬТА)
                        t0 = Marshal.SizeOf(head);
                        i = (int)FHeader.NLF * 4;
                        bufbyte = new byte[i + t0];
                        bufbyte1 = new byte[i];
                        fs.Read(bufbyte, t0, i);		// перемещение в нужное место
                        for (i1 = 0; i1 < i; i1++)
                        {
                            bufbyte1[i1] = bufbyte[i1 + t0];
                        }
                        for (i1 = 0; i1 < FHeader.NLF; i1++)
                        {
                            CPDAInterface.cpdaControls.DataLF[i1] = BitConverter.ToInt32(bufbyte1, i1 * 4);
                        }
                        t0 = Marshal.SizeOf(head) + (int)FHeader.NLF * 4;
                        i = (int)FHeader.NLF * 4;
                        bufbyte = new byte[i + t0];
                        bufbyte1 = new byte[i];
                        fs.Read(bufbyte, t0, i);		// перемещение в нужное место
                        for (i1 = 0; i1 < i; i1++)
                        {
                            bufbyte1[i1] = bufbyte[i1 + t0];
                        }
                        for (i1 = 0; i1 < FHeader.NLF; i1++)
                        {
                            CPDAInterface.cpdaControls.DataTAN[i1] = BitConverter.ToInt32(bufbyte1, i1 * 4);
                        }
                        break;
                }
                // This closes the stream for type 3 and for any other type, whose branches do not
                // close it themselves.
                fs.Close();
                // Recording path and ID makes the next call with the same pair skip the read,
                // unless ID is 0.
                CPDAInterface.cpdaControls.oldpath = path;
                CPDAInterface.cpdaControls.oldID = ID;

            }
            return true;
        }

        /// <summary>
        /// Checks that a block of count 4-byte values is non-negative, fits the destination array
        /// and fits the bytes left in the file. On success it consumes count × 4 from available.
        /// Example: with 1000 bytes left, a count of 200 uses 800 and leaves 200 bytes for the next
        /// block.
        /// </summary>
        private static bool CountFits(long count, Array data, ref long available)
        {
            // A count above data.Length is refused because the read loops write count entries into
            // that array.
            if (count < 0 || data == null || count > data.Length || count * 4 > available) return false;
            available -= count * 4;
            return true;
        }

        /// <summary>
        /// Расчет задержки между НЧ и ВЧ синхроимпульсом
        /// </summary>
        /// <param name="buf">Массив буфера НЧ</param>
        /// <param name="FHeader">Структура хедера данных</param>
        /// <param name="ZeroLevel">Нулевой уровень</param>
        public static double DeltaDefine(int[] buf, CPDAInterface.cpdaControls.FileHeader FHeader, int ZeroLevel)
        {
            // Finds the first upward crossing of ZeroLevel in the first NLF samples of
            // cpdaControls.DataLF, which the scan reads directly. It returns the time in seconds
            // from that crossing to the next whole multiple of the LF period 1 / FreqLF, counted
            // from the first LF sample, or 0 if no crossing is found.
            int i;
            int n = 0;
            byte mark1 = 0;
            // a and b are consecutive samples measured relative to the zero level.
            for (i = 0; i < FHeader.NLF - 1; i++)
            {
                int a = CPDAInterface.cpdaControls.DataLF[i] - ZeroLevel;
                int b = CPDAInterface.cpdaControls.DataLF[i + 1] - ZeroLevel;
                // A step from below the level to at or above it takes the later sample as the
                // crossing.
                if ((a < 0) && (b >= 0))
                {
                    mark1 = 1; n = i + 1;
                }
                // A rise that starts exactly on the level takes the starting sample, unless a
                // crossing was already taken at this step.
                if ((a <= 0) && (b > 0))
                {
                    if (mark1 == 0) { mark1 = 1; n = i; }
                }
                if (mark1 == 1) break;
            }
            if (mark1 == 1)
            {
                // Example: n of 150 at RegLFFreq 10000 is 0.015 s. With FreqLF 50 one period is
                // 0.02 s, so the loop leaves -0.005 and 0.005 s is returned.
                double ns1 = (double)n / FHeader.RegLFFreq;
                // Subtracting whole periods leaves a value in (-1 / FreqLF, 0], so the result lies
                // in [0, 1 / FreqLF); a crossing at sample 0 returns 0.
                while (ns1 > 0)
                    ns1 -= 1d / FHeader.FreqLF;
                return -ns1;
            }
            return 0;
        }
    }
}

/*
 * Numeric helpers for sample arrays and signal levels. Each statistic works on the window of count
 * elements starting at stIndex, giving the mean, root mean square, standard deviation, maximum,
 * largest absolute value or minimum. The maximum and minimum methods also leave the index of the
 * value found in MaxIndex or MinIndex, which indexesMax reads after each call, so each call
 * overwrites the previous index. The constructor fills ArrZoneDownmV with 32 falling thresholds in
 * millivolts, which getZone and getVolt use to convert between volts and zone numbers.
 */
using System;
using System.Collections.Generic;

namespace CPDAexplorer
{
    public  class MyMath
    {
        /// <summary>
        /// Index i holds 7500 × 10^(−2.2·(i+1)/20) mV, so each step is 2.2 dB lower; entry 0 is
        /// about 5822 mV and entry 31 about 2.3 mV.
        /// </summary>
        public double[] ArrZoneDownmV = new double[32];

        /// <summary>
        /// Side results of the last GetMaximum or GetAbs call and the last GetMinimum call: the
        /// first position holding the value found.
        /// </summary>
        public int MaxIndex, MinIndex;
        public MyMath()
        {
            GetZoneTomVArr();
 
        }
        #region  GetSv

        public double GetSv(int[] mas, int stIndex, int count)
        {
            double result = 0;
            int ind;
            int sum = 0;
            for (ind = 0; ind < count; ind++)
            {
                sum += mas[stIndex + ind];

            }
            
            // count 0 returns NaN here, as the double overload does.
            result = (double)sum / count;
            return result;


        }

        /// <summary>
        /// Summed in an int, so adding many shorts does not wrap at the short range.
        /// </summary>
        public double GetSv(short[] mas, int stIndex, int count)
        {
            double result = 0;
            int ind;
            int sum = 0;
            for (ind = 0; ind < count; ind++)
            {
                sum += mas[stIndex + ind];

            }

            result = (double)sum / count;
            return result;


        }


        public double GetSv(double[] mas, int stIndex, int count)
        {
            double result = 0;
            int ind;
            double sum = 0;
            for (ind = 0; ind < count; ind++)
            {
                sum += mas[stIndex + ind];

            }

            result = sum / (double)count;
            return result;


        }
        #endregion

        #region GetSrS
        /// <summary>
        /// Root mean square about zero, not about the mean: e.g. {3, 4} gives sqrt((9+16)/2) ≈
        /// 3.54.
        /// </summary>
        public double GetSrS(int[] mas, int stIndex, int count)
        {
            double result;
            int ind;
            double sum = 0;

            for (ind = 0; ind < count; ind++)
            {
                   sum += mas[stIndex + ind]*mas[stIndex + ind];
                   

            }

            result = Math.Sqrt((double)sum / (double)count);


            return result;

        }

        public double GetSrS(short[] mas, int stIndex, int count)
        {
            double result;
            int ind;
            double sum = 0;

            for (ind = 0; ind < count; ind++)
            {
             
                    sum += mas[stIndex + ind] * mas[stIndex + ind];
              


            }

            result = Math.Sqrt((double)sum / (double)count);


            return result;

        }

        /// <summary>
        /// Unlike the integer overloads, this subtracts the mean first and divides by count, giving
        /// the population standard deviation: {3, 4} has mean 3.5 and gives 0.5.
        /// </summary>
        public double GetSrS(double[] mas, int stIndex, int count)
        {

            double result = 0;
            double sred;

            int ind;
            double sum = 0;

            sred = GetSv(mas, stIndex, count);

            for (ind = 0; ind < count; ind++)
            {
               
                    sum += ((mas[stIndex + ind] - sred) * (mas[stIndex + ind] - sred));
                   
                

            }
            result = Math.Sqrt(sum / (double)count);


            return result;

        }


        #endregion

        #region GetMaximum

        public int GetMaximum(int[] mas, int stIndex, int count)
        {
            // An empty window returns 0 and leaves MaxIndex from the previous call.
            if (count == 0) return 0;
            int res, ind;
            ind = stIndex;
            res = mas[stIndex];
            MaxIndex = stIndex;
            int resTemp = res;


            for (ind = stIndex; ind < (stIndex + count); ind++)
            {
                // Strict > keeps the first of equal maxima: {2, 5, 5} gives MaxIndex 1.
                res = ((mas[ind] > res) ? mas[ind] : res);

                if (res != resTemp)
                {
                    MaxIndex = ind;
                    resTemp = res;

                }

            }



            return res;

        }

        /// <summary>
        /// There is no empty-window check here: with count 0 it returns mas[stIndex] and sets
        /// MaxIndex to stIndex.
        /// </summary>
        public double GetMaximum(double[] mas, int stIndex, int count)
        {
            double res;
            int ind = 0;
            ind = stIndex;
            res = mas[stIndex];
            MaxIndex = stIndex;
            double resTemp = res;


            for (ind = stIndex; ind < (stIndex + count); ind++)
            {
                res = ((mas[ind] > res) ? mas[ind] : res);

                if (res != resTemp)
                {
                    MaxIndex = ind;
                    resTemp = res;

                }

            }



            return res;

        }

        public int GetAbs(int[] mas, int stIndex, int count)
        {
            if (count == 0) return 0;
            int res, ind;
            ind = stIndex;
            res = Math.Abs(mas[stIndex]);
            MaxIndex = stIndex;
            int resTemp = res;


            for (ind = stIndex; ind < (stIndex + count); ind++)
            {
                // Compares magnitudes and returns the magnitude, e.g. {3, -7, 7} gives 7 with
                // MaxIndex 1.
                res = ((Math.Abs(mas[ind]) > res) ? Math.Abs(mas[ind]) : res);

                if (res != resTemp)
                {
                    MaxIndex = ind;
                    resTemp = res;

                }

            }



            return res;

        }
        #endregion

        #region GetMinimum

        /// <summary>
        /// As in the double overload, count 0 returns mas[stIndex] with MinIndex at stIndex, and
        /// strict &lt; keeps the first of equal minima.
        /// </summary>
        public int GetMinimum(int[] mas, int stIndex, int count)
        {

            int res, ind;
            ind = stIndex;
            res = mas[stIndex];
            MinIndex = stIndex;
            int resTemp = res;

            for (ind = stIndex; ind < (stIndex + count); ind++)
            {
                res = ((mas[ind] < res) ? mas[ind] : res);

                if (res != resTemp)
                {
                    MinIndex = ind;
                    resTemp = res;

                }

            }


            return res;

        }

        public double GetMinimum(double[] mas, int stIndex, int count)
        {
            double res;
            int ind = stIndex;
            res = mas[stIndex];
            MinIndex = stIndex;
            double resTemp = res;

            for (ind = stIndex; ind < (stIndex + count); ind++)
            {
                res = ((mas[ind] < res) ? mas[ind] : res);

                if (res != resTemp)
                {
                    MinIndex = ind;
                    resTemp = res;

                }

            }


            return res;

        }

        public void GetZoneTomVArr()
        {
            for (int i = 0; i < 32; i++)
            {
                // exp(ln10·x) equals 10^x, and the factor 1000 turns the volt scale into
                // millivolts.
                ArrZoneDownmV[i] = 7.5 * Math.Exp((Math.Log(10) * (-1) * (i + 1) * 2.2 / 20)) * 1000;//7.5 - Uмакс

            }
        }

        /// <summary>
        /// Returns the indices of the n largest values among the first count elements, largest
        /// first; e.g. {4, 9, 1} with n 2 gives {1, 0}.
        /// </summary>
        public  int[] indexesMax(int[] mas,  int count, int n)
        {
            int ind;
            int[] result = new int[n];
            int[] workmas = new int[mas.Length];

            // Works on a copy because each found entry is zeroed below, leaving the caller's array
            // unchanged.
            mas.CopyTo(workmas, 0);

            for (ind = 0; ind < n; ind++)
            {
                int max = GetMaximum(workmas, 0, count);
				
                // A maximum of 0 or less yields -1, so zero and negative entries, including ones
                // already taken, are never reported.
                if (max>0)result[ind] = MaxIndex; else result[ind]=-1;
                // Zeroing the found entry lets the next pass find the next largest; equal values
                // are taken in index order, so {5, 5} gives {0, 1}.
                workmas[MaxIndex] = 0;

            }

            return result;

        }


        #endregion


        #region Нормировка
        /// <summary>
        /// The zone times -2.2 dB, e.g. zone 3 gives -6.6.
        /// </summary>
        public  float GetDB(int zone)
        {
            return 2.2f* zone*-1;

        }

        /// <summary>
        /// value is in volts and is compared in millivolts; the first threshold below it gives the
        /// zone, e.g. 6.0 V is 6000 mV, above 5822, so zone 0.
        /// </summary>
        public  int getZone(double value)
        {
            int result = 0;
            for (; result < ArrZoneDownmV.Length; result++)
            {
                // The comparison is strict, so a value exactly on a threshold falls into the next
                // zone.
                if (value * 1000 > ArrZoneDownmV[result])
                {
                    break;

                }
            }
            // Values at or below every threshold, e.g. 1 mV, run past the table and are held at
            // zone 31.
            if (result >= ArrZoneDownmV.Length)
                result = ArrZoneDownmV.Length - 1;
            return result;
        }

        public  double getVolt(byte zone)
        {
            // Converts back to volts; zone must be 0 to 31 or the array index throws.
            return ArrZoneDownmV[zone] / 1000;
        }

        #endregion


    }
}

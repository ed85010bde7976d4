using System;

namespace CPDAexplorer
{
    public class HaarWavelets
    {
        /// <summary>
        /// Gets the trend signal (approximation) one leve deper
        /// </summary>
        /// <param name="input">input signal</param>
        /// <returns>approximation of input signal</returns>
        public double[] GetTrendSignal(double[] input)
        {
            return GetTrendSignal(input, 0, input.Length);
        }

        /// <summary>
        /// Gets the trend signal (approximation) one leve deper
        /// </summary>
        /// <param name="input">input signal</param>
        /// <param name="offset">offset</param>
        /// <param name="count">count (size)</param>
        /// <returns>approximation of input signal</returns>
        public double[] GetTrendSignal(double[] input, int offset, int count)
        {
            // An odd count would leave a sample without a partner, so it is rejected instead of
            // being dropped silently.
            if (count % 2 != 0)
            {
                throw new ArgumentException("Input must have an even number of elements.");
            }
            int n = count / 2;
            double[] output = new double[n];
            for (int k = 0; k < n; k++)
            {
                // Dividing by sqrt(2) keeps signal energy, so Reconstruct inverts exactly, e.g. a
                // pair (3,1) gives trend 4/sqrt(2), about 2.83.
                output[k] = (input[offset + 2 * k] + input[offset + 2 * k + 1]) / Math.Sqrt(2);
            }
            return output;
        }

        /// <summary>
        /// Gets the  fluctuation signal one leve deper
        /// </summary>
        /// <param name="input">input signal</param>
        /// <returns>fluctuation of input signal</returns>
        public double[] GetFluctuationSignal(double[] input)
        {
            return GetFluctuationSignal(input, 0, input.Length);
        }

        /// <summary>
        /// Gets the fluctuation signal one leve deper
        /// </summary>
        /// <param name="input">input signal</param>
        /// <param name="offset">offset</param>
        /// <param name="count">count (size)</param>
        /// <returns>fluctuation of input signal</returns>
        public double[] GetFluctuationSignal(double[] input, int offset, int count)
        {
            if (count % 2 != 0)
            {
                throw new ArgumentException("Input must have an even number of elements.");
            }
            int n = count / 2;
            double[] output = new double[n];
            for (int k = 0; k < n; k++)
            {
                // Same pairing as the trend but using the difference, e.g. a pair (3,1) gives
                // 2/sqrt(2), about 1.41.
                output[k] = (input[offset + 2 * k] - input[offset + 2 * k + 1]) / Math.Sqrt(2);
            }
            return output;
        }

        /// <summary>
        /// Reconstructs signal one level up from trend and fluctuation signals
        /// </summary>
        /// <param name="trendSignal">trend signal</param>
        /// <param name="fluctuationSignal">fluctuation signal</param>
        /// <returns>input signal</returns>
        public double[] Reconstruct(double[] trendSignal, double[] fluctuationSignal)
        {
            // Loops over the trend length, so fluctuationSignal must be at least that long.
            // Element k of each input yields output samples 2k and 2k+1.
            double[] output = new double[trendSignal.Length + fluctuationSignal.Length];
            for (int k = 0; k < trendSignal.Length; k++)
            {
                // Inverse of the pair step: (2.83 + 1.41)/sqrt(2) gives 3 and (2.83 -
                // 1.41)/sqrt(2) gives 1.
                output[2 * k] = (trendSignal[k] + fluctuationSignal[k]) / Math.Sqrt(2);
                output[2 * k + 1] = (trendSignal[k] - fluctuationSignal[k]) / Math.Sqrt(2);
            }
            return output;
        }
       /// <summary>
       /// wavelet decomposition
       /// </summary>
        public double[] Transform(double[] input, int level)
        {
            // Input length must be divisible by 2^level so every level halves evenly, e.g. length
            // 8 allows up to level 3 but length 12 only up to level 2.
            if (input.Length % Math.Pow(2, level) != 0)
            {
                throw new ArgumentException("The number of levels specified can't be applied on the input.");
            }
 
            double[] output = new double[input.Length];
 
            double[] trends, fluctuations;
 
            // Each pass splits only the current trend, so the output ends up laid out as [trend_L,
            // fluct_L, ..., fluct_1]. Later passes overwrite only the shrinking front part and
            // leave earlier fluctuations in place.
            for (int i = 0; i < level; i++)
            {
                trends = GetTrendSignal(input);
                fluctuations = GetFluctuationSignal(input);
                // Feed the halved trend into the next level, so each level works on half as many
                // samples as the one before.
                input = trends;
                for (int k = 0; k < input.Length; k++)
                {
                    output[k] = trends[k];
                }
                for (int k = 0; k < fluctuations.Length; k++)
                {
                    output[trends.Length + k] = fluctuations[k];
                }
            }
            return output;
        }
 
        public double[] InverseTransform(double[] input, int level)
        {
            if (input.Length % Math.Pow(2, level) != 0)
            {
                throw new ArgumentException("The number of levels specified can't be applied on the input.");
            }
 
            double[] output = (double[])input.Clone();
 
            // Undo the levels from deepest to shallowest. The trend comes from the already rebuilt
            // front of output, and the fluctuation from the untouched input at [p, 2p).
            for (int j = level; j > 0; j--)
            {
                // For example, with length 8 and level 2, j=2 gives p=2 and rebuilds output[0..4)
                // from input[2..4); then j=1 gives p=4 and rebuilds all 8 samples using
                // input[4..8).
                int p = input.Length / (int)Math.Pow(2, j);
                double[] trend = new double[p];
                double[] fluctuation = new double[p];
                Array.Copy(output, 0, trend, 0, p);
                Array.Copy(input, p, fluctuation, 0, p);
                double[] part = Reconstruct(trend, fluctuation);
                Array.Copy(part, 0, output, 0, part.Length);
            }
            return output;
        }
    }
}

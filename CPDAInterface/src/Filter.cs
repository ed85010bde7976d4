/*
 * Filters sampled signals in two independent ways and keeps no shared state between calls.
 * WaveFilter correlates the signal with sampled Gaussian-derivative wavelets, one for each length
 * between two sample counts derived from the frequency bounds. It then adds the wavelet-weighted
 * coefficients back into one output signal and draws their magnitudes as a grayscale image in the
 * given PictureBox. Because WaveFilter sets control properties, it runs on the thread that owns
 * that PictureBox. Both BandFilter overloads convolve the signal with a fixed coefficient table
 * chosen by a band code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CPDAInterface
{
    /// <summary>
    /// Статический класс для фильтрации сигналов: вейвлет-фильтрация и полосовая FIR-фильтрация.
    /// </summary>
    public static class Filter
    {
        /// <summary>
        /// Выполняет вейвлет-фильтрацию сигнала и отображает результат в PictureBox.
        /// </summary>
        /// <param name="input">Исходный сигнал (массив double).</param>
        /// <param name="Low">Нижняя граница частоты (кГц).</param>
        /// <param name="Hight">Верхняя граница частоты (кГц).</param>
        /// <param name="freq">Частота дискретизации (Гц).</param>
        /// <param name="pictureBox">PictureBox для отображения спектрограммы после фильтрации.</param>
        /// <returns>Отфильтрованный сигнал.</returns>
        public static double[] WaveFilter(double[] input, double Low, double Hight, double freq, PictureBox pictureBox)
        {
            // Pads the signal with one sample that repeats the last value, and later steps use
            // this padded length N. Array.Resize hands back a new array, so the caller's array is
            // left unchanged. An empty input throws here because index Length-2 is -1.
            Array.Resize(ref input, input.Length + 1);
            input[input.Length - 1] = input[input.Length - 2];
            int level = (int)Math.Log(input.Length, 2) - 1;
            // Starts at zero and is only added to during the synthesis pass below.
            double[] output = new double[input.Length];

            int i, j, record, po;
            // Each of these arrays is N by N doubles, so memory grows with the square of the
            // padded length. Only rows 0..minF-maxF of d2 and columns 0..minF-maxF of temp2 and
            // temp2M are ever filled.
            double[,] d2 = new double[input.Length, input.Length];
            double[,] temp2 = new double[input.Length, input.Length];
            double[,] temp2M = new double[input.Length, input.Length];
            double max, min = 0;
            // Wavelet lengths in samples are the sampling rate divided by the bound in Hz, since
            // kHz times 1000 gives Hz. With freq 44100, Low 1 and Hight 5, minF = round(44.1) = 44
            // and maxF = round(8.82) = 9, so the lower bound gives the longer wavelet.
            int minF = (int)Math.Round(freq / (Low * 1000));
            int maxF = (int)Math.Round(freq / (Hight * 1000));
            // Both lengths are capped at N and raised to at least 5. A wavelet therefore never
            // exceeds the padded signal, and i-1 in the sampling step below is at least 4.
            if (minF > input.Length) minF = input.Length;
            if (maxF > input.Length) maxF = input.Length;
            if (minF < 5) minF = 5;
            if (maxF < 5) maxF = 5;
            i = minF;
            record = 0;
            // Row record of d2 holds a wavelet of length i = minF - record, counting down from
            // minF to maxF. When minF ends up below maxF, no row is built and the bitmap size
            // later is not positive, which the Bitmap constructor rejects.
            for (; i >= maxF; i--, record++)
            {
                for (j = 0; j < i; j++)
                {
                    // Samples the first derivative of a Gaussian, -x·exp(-x²/2), at i evenly
                    // spaced points from -2π to 2π. For i = 5 the step 4π/(i-1) is π, so x takes
                    // the values -2π, -π, 0, π and 2π.
                    double x = 4 * Math.PI / (i - 1) * j - 2 * Math.PI;
                    d2[record, j] = -x * Math.Exp(-Math.Pow(x, 2) / 2);
                }
            }

            po = minF;
            i = 0;
            // Analysis pass: row i of d2 has length po. For each sample j, the loop correlates
            // that wavelet with the input window around j and stores the coefficient in temp2[j,
            // i].
            for (; i <= minF - maxF; i++)
            {
                // Applies the usual 1/sqrt(scale) normalization. For po = 25, d is 0.2.
                double d = Math.Sqrt(1.0 / (po));
                j = 0;
                while (j < input.Length)
                {
                    temp2[j, i] = 0;
                    record = 0;
                    for (; record < po; record++)
                    {
                        /// <summary>
                        /// The window starts po/2 samples before j, using integer division, so po =
                        /// 5 covers j-2 through j+2. Positions outside the padded signal are
                        /// skipped, which acts as zero padding at both ends.
                        /// </summary>
                        int sh = j - po / 2 + record;
                        if (sh >= 0 && sh < input.Length)
                            temp2[j, i] += d2[i, record] * input[sh];
                    }
                    temp2[j, i] = temp2[j, i] * d;
                    j++;
                }
                po--;
            }

            po = minF;
            i = 0;
            // Synthesis pass: spreads each coefficient back over the same window, weighted by the
            // wavelet, and accumulates every length into output. Overlapping windows and all
            // scales therefore sum at each sample.
            for (; i <= minF - maxF; i++)
            {
                // Together with the 1/sqrt(po) already in each coefficient, each product of
                // wavelet, wavelet and input ends up scaled by po to the power -2.5. For po = 5
                // that factor is about 0.018.
                int temp3 = po * po;
                j = 0;
                for (; j < input.Length; j++)
                {
                    record = 0;
                    for (; record < po; record++)
                    {
                        int sh = j - po / 2 + record;
                        if (sh >= 0 && sh < input.Length)
                            output[sh] += d2[i, record] * temp2[j, i] / temp3;
                    }
                }
                po--;
            }

            min = 0;
            max = 0;
            i = 0;
            for (; i < input.Length; i++)
            {
                j = 0;
                for (; j <= minF - maxF; j++)
                {
                    if (min > Math.Abs(temp2[i, j]))
                    {
                        min = Math.Abs(temp2[i, j]);
                    }
                }
            }
            i = 0;
            while (i < input.Length)
            {
                j = 0;
                while (j <= minF - maxF)
                {
                    // temp2M gets each coefficient's absolute value less min, so the image
                    // reflects size and ignores sign.
                    temp2M[i, j] = Math.Abs(temp2[i, j]) - min;
                    j++;
                }
                i++;
            }
            i = 0;
            for (; i < input.Length; i++)
            {
                j = 0;
                for (; j <= minF - maxF; j++)
                {
                    if (max < temp2M[i, j])
                    {
                        max = temp2M[i, j];
                    }
                }
            }
            // A nonzero largest magnitude maps to 255, so every pixel value stays inside the 0..255
            // range Color.FromArgb accepts. An all-zero result is drawn black.
            double c = max > 0 ? 255 / max : 0;
            i = 0;
            for (; i < input.Length; i++)
            {
                j = 0;
                while (j <= minF - maxF)
                {
                    temp2M[i, j] = temp2M[i, j] * c;
                    j++;
                }
            }
            // The image has one column per padded sample and one row per wavelet length. The
            // PictureBox is resized to show it pixel for pixel.
            Bitmap bmp = new Bitmap(input.Length, minF - maxF + 1);
            pictureBox.Size = new Size(input.Length, minF - maxF + 1);
            i = 0;
            for (; i < input.Length; i++)
            {
                j = 0;
                for (; j <= minF - maxF; j++)
                {
                    // The value is truncated to int and used for R, G and B alike, which gives a
                    // gray level; for example, 254.9 becomes 254.
                    int colorCode = (int)temp2M[i, j];
                    int B = colorCode;
                    int G = colorCode;
                    int R = colorCode;
                    // Row minF-maxF-j places column j = 0, the longest and lowest-frequency
                    // wavelet, at the bottom of the image and the shortest at the top.
                    bmp.SetPixel(
                        i,
                        minF - maxF - j,
                        Color.FromArgb(R, G, B));
                }
            }
            // Assigning Image replaces whatever the PictureBox showed before.
            pictureBox.Image = bmp;
            // Drops the padding sample so the returned signal has the same length as the caller's
            // input.
            Array.Resize(ref output, output.Length - 1);
            return output;
        }

        /// <summary>
        /// Выполняет полосовую фильтрацию сигнала с коэффициентами, выбираемыми по коду полосы.
        /// </summary>
        /// <param name="input">Исходный сигнал (массив double).</param>
        /// <param name="BandCode">Код полосы фильтрации (1..10).</param>
        /// <returns>Отфильтрованный сигнал.</returns>
        public static double[] BandFilter(double[] input, int BandCode)
        {
            // Entries the convolution loop does not reach keep their default 0. A null input
            // throws at input.Length.
            double[] output = new double[input.Length];
            // These taps are kept whenever BandCode is outside 1..10. Every table here is
            // symmetric about its middle tap, so the filter delays the signal by (length-1)/2
            // samples; for 19 taps that is 9 samples.
            double[] fCoef = {
                0.007788334234, 0.013386856774, 0.022974229062, 0.03498617106,
                0.04866901872, 0.062854361608, 0.076103916652, 0.086924325986,
                0.094012403886, 0.096480302934, 0.094012403886, 0.086924325986,
                0.076103916652, 0.062854361608, 0.04866901872, 0.03498617106,
                0.022974229062, 0.013386856774, 0.007788334234 };

            // Codes 1, 3, 4, 5, 8 and 9 select 21 taps, code 2 selects 27, and codes 6, 7 and 10
            // select 9. The length read on the next line follows whichever table was chosen.
            switch (BandCode)
            {
                case 1:
                    fCoef = new double[] {
                        -0.002385974684, 0.00658632174, 0.012781676491, 0.022886243826,
                        0.036039581094, 0.05128454957, 0.067261130562, 0.082293918432,
                        0.094632404352, 0.10274054414, 0.105567704162, 0.10274054414,
                        0.094632404352, 0.082293918432, 0.067261130562, 0.05128454957,
                        0.036039581094, 0.022886243826, 0.012781676491, 0.00658632174,
                        -0.002385974684 };
                    break;
                case 2:
                    fCoef = new double[] {
                        -0.009085093758, -0.009791988054, -0.012420995313, -0.012818750751,
                        -0.009578251224, -0.001567784986, 0.011747636592, 0.030060009619,
                        0.05211931885, 0.075821061065, 0.098484779656, 0.117277777428,
                        0.129702555557, 0.134047124273, 0.129702555557, 0.117277777428,
                        0.098484779656, 0.075821061065, 0.05211931885, 0.030060009619,
                        0.011747636592, -0.001567784986, -0.009578251224, -0.012818750751,
                        -0.012420995313, -0.009791988054, -0.009085093758 };
                    break;
                case 3:
                    fCoef = new double[] {
                        -0.008677812349, -0.016943074552, -0.023048135658, -0.025472796819,
                        -0.014186146657, 0.009893606331, 0.049892805902, 0.096268449052,
                        0.142791279902, 0.175141387917, 0.188088402057, 0.175141387917,
                        0.142791279902, 0.096268449052, 0.049892805902, 0.009893606331,
                        -0.014186146657, -0.025472796819, -0.023048135658, -0.016943074552,
                        -0.008677812349 };
                    break;
                case 4:
                    fCoef = new double[] {
                        0.005166716531, -0.00493116391, -0.016900264157, -0.030770476594,
                        -0.036199984995, -0.021680635422, 0.019187095124, 0.082287934917,
                        0.152113530158, 0.206871628238, 0.227618853323, 0.206871628238,
                        0.152113530158, 0.082287934917, 0.019187095124, -0.021680635422,
                        -0.036199984995, -0.030770476594, -0.016900264157, -0.00493116391,
                        0.005166716531 };
                    break;
                case 5:
                    fCoef = new double[] {
                        0.002701619971, 0.018639640574, 0.024360563538, 0.013757761056,
                        -0.018718413656, -0.051087536453, -0.04551422049, 0.024124159251,
                        0.144060766766, 0.259491329439, 0.307225569107, 0.259491329439,
                        0.144060766766, 0.024124159251, -0.04551422049, -0.051087536453,
                        -0.018718413656, 0.013757761056, 0.024360563538, 0.018639640574,
                        0.002701619971 };
                    break;
                case 6:
                    fCoef = new double[] {
                        -0.02415216714143753, -0.018302123993635178, 0.09422910213470459, 0.2834438681602478,
                        0.381156861782074, 0.2834438681602478, 0.09422910213470459, -0.018302123993635178,
                        -0.02415216714143753 };
                    break;
                case 7:
                    fCoef = new double[] {
                        0.012742048129439354, -0.05680146813392639, -0.05998191982507706, 0.29300081729888916,
                        0.5750564932823181, 0.29300081729888916, -0.05998191982507706, -0.05680146813392639,
                        0.012742048129439354 };
                    break;
                case 8:
                    fCoef = new double[] {
                        0.011223089881241322, 0.0034317763056606054, -0.02441169135272503, -0.027970489114522934,
                        0.018974721431732178, 0.04276517033576965, -0.028898384422063828, -0.09495601803064346,
                        0.03005264885723591, 0.3135494589805603, 0.4675693213939667, 0.3135494589805603,
                        0.03005264885723591, -0.09495601803064346, -0.028898384422063828, 0.04276517033576965,
                        0.018974721431732178, -0.027970489114522934, -0.02441169135272503, 0.0034317763056606054,
                        0.011223089881241322 };
                    break;
                case 9:
                    fCoef = new double[] {
                        -0.01619972288608551, 0.021951798349618912, 0.05438017472624779, 0.0660591572523117,
                        0.029513608664274216, -0.03825220838189125, -0.07484399527311325, -0.01966615580022335,
                        0.1261502355337143, 0.28454190492630005, 0.35296714305877686, 0.28454190492630005,
                        0.1261502355337143, -0.01966615580022335, -0.07484399527311325, -0.03825220838189125,
                        0.029513608664274216, 0.0660591572523117, 0.05438017472624779, 0.021951798349618912,
                        -0.01619972288608551 };
                    break;
                case 10:
                    fCoef = new double[] {
                        0.023676197975873947, 0.06543994694948196, 0.12196236103773117, 0.17149809002876282,
                        0.1912882924079895, 0.17149809002876282, 0.12196236103773117, 0.06543994694948196,
                        0.023676197975873947 };
                    break;
            }

            int fCoeflen = fCoef.Length;

            // Direct convolution: output[i] sums fCoef[ii]·input[i-ii], so it needs fCoeflen-1
            // earlier samples and starts at i = fCoeflen-1. With 9 taps and 100 samples it
            // computes indices 8 through 98, and the rest stay 0. An input shorter than the table
            // yields all zeros.
            for (int i = fCoeflen - 1; i < input.Length - 1; i++)
            {
                double temp = 0;
                for (int ii = 0; ii < fCoeflen; ii++)
                {
                    // Tap 0 multiplies the current sample and the last tap the oldest one. Because
                    // the tables are symmetric, the order of the taps does not change the result.
                    temp += fCoef[ii] * input[i - ii];
                }
                output[i] = temp;
            }

            return output;
        }

        /// <summary>
        /// Выполняет полосовую фильтрацию (целочисленный вариант).
        /// </summary>
        /// <param name="input">Исходный сигнал (массив int).</param>
        /// <param name="BandCode">Код полосы фильтрации (1..10).</param>
        /// <returns>Отфильтрованный сигнал.</returns>
        public static int[] BandFilter(int[] input, int BandCode)
        {
            // A null input throws at input.Length. Entries outside the computed range stay 0.
            int[] output = new int[input.Length];
            double[] fCoef = {
                0.007788334234, 0.013386856774, 0.022974229062, 0.03498617106,
                0.04866901872, 0.062854361608, 0.076103916652, 0.086924325986,
                0.094012403886, 0.096480302934, 0.094012403886, 0.086924325986,
                0.076103916652, 0.062854361608, 0.04866901872, 0.03498617106,
                0.022974229062, 0.013386856774, 0.007788334234 };

            // Uses the same code-to-table mapping and the same tap counts as the double overload,
            // and any other code keeps the 19-tap default.
            switch (BandCode)
            {
                case 1:
                    fCoef = new double[] {
                        -0.002385974684, 0.00658632174, 0.012781676491, 0.022886243826,
                        0.036039581094, 0.05128454957, 0.067261130562, 0.082293918432,
                        0.094632404352, 0.10274054414, 0.105567704162, 0.10274054414,
                        0.094632404352, 0.082293918432, 0.067261130562, 0.05128454957,
                        0.036039581094, 0.022886243826, 0.012781676491, 0.00658632174,
                        -0.002385974684 };
                    break;
                case 2:
                    fCoef = new double[] {
                        -0.009085093758, -0.009791988054, -0.012420995313, -0.012818750751,
                        -0.009578251224, -0.001567784986, 0.011747636592, 0.030060009619,
                        0.05211931885, 0.075821061065, 0.098484779656, 0.117277777428,
                        0.129702555557, 0.134047124273, 0.129702555557, 0.117277777428,
                        0.098484779656, 0.075821061065, 0.05211931885, 0.030060009619,
                        0.011747636592, -0.001567784986, -0.009578251224, -0.012818750751,
                        -0.012420995313, -0.009791988054, -0.009085093758 };
                    break;
                case 3:
                    fCoef = new double[] {
                        -0.008677812349, -0.016943074552, -0.023048135658, -0.025472796819,
                        -0.014186146657, 0.009893606331, 0.049892805902, 0.096268449052,
                        0.142791279902, 0.175141387917, 0.188088402057, 0.175141387917,
                        0.142791279902, 0.096268449052, 0.049892805902, 0.009893606331,
                        -0.014186146657, -0.025472796819, -0.023048135658, -0.016943074552,
                        -0.008677812349 };
                    break;
                case 4:
                    fCoef = new double[] {
                        0.005166716531, -0.00493116391, -0.016900264157, -0.030770476594,
                        -0.036199984995, -0.021680635422, 0.019187095124, 0.082287934917,
                        0.152113530158, 0.206871628238, 0.227618853323, 0.206871628238,
                        0.152113530158, 0.082287934917, 0.019187095124, -0.021680635422,
                        -0.036199984995, -0.030770476594, -0.016900264157, -0.00493116391,
                        0.005166716531 };
                    break;
                case 5:
                    fCoef = new double[] {
                        0.002701619971, 0.018639640574, 0.024360563538, 0.013757761056,
                        -0.018718413656, -0.051087536453, -0.04551422049, 0.024124159251,
                        0.144060766766, 0.259491329439, 0.307225569107, 0.259491329439,
                        0.144060766766, 0.024124159251, -0.04551422049, -0.051087536453,
                        -0.018718413656, 0.013757761056, 0.024360563538, 0.018639640574,
                        0.002701619971 };
                    break;
                case 6:
                    fCoef = new double[] {
                        -0.02415216714143753, -0.018302123993635178, 0.09422910213470459, 0.2834438681602478,
                        0.381156861782074, 0.2834438681602478, 0.09422910213470459, -0.018302123993635178,
                        -0.02415216714143753 };
                    break;
                case 7:
                    fCoef = new double[] {
                        0.012742048129439354, -0.05680146813392639, -0.05998191982507706, 0.29300081729888916,
                        0.5750564932823181, 0.29300081729888916, -0.05998191982507706, -0.05680146813392639,
                        0.012742048129439354 };
                    break;
                case 8:
                    fCoef = new double[] {
                        0.011223089881241322, 0.0034317763056606054, -0.02441169135272503, -0.027970489114522934,
                        0.018974721431732178, 0.04276517033576965, -0.028898384422063828, -0.09495601803064346,
                        0.03005264885723591, 0.3135494589805603, 0.4675693213939667, 0.3135494589805603,
                        0.03005264885723591, -0.09495601803064346, -0.028898384422063828, 0.04276517033576965,
                        0.018974721431732178, -0.027970489114522934, -0.02441169135272503, 0.0034317763056606054,
                        0.011223089881241322 };
                    break;
                case 9:
                    fCoef = new double[] {
                        -0.01619972288608551, 0.021951798349618912, 0.05438017472624779, 0.0660591572523117,
                        0.029513608664274216, -0.03825220838189125, -0.07484399527311325, -0.01966615580022335,
                        0.1261502355337143, 0.28454190492630005, 0.35296714305877686, 0.28454190492630005,
                        0.1261502355337143, -0.01966615580022335, -0.07484399527311325, -0.03825220838189125,
                        0.029513608664274216, 0.0660591572523117, 0.05438017472624779, 0.021951798349618912,
                        -0.01619972288608551 };
                    break;
                case 10:
                    fCoef = new double[] {
                        0.023676197975873947, 0.06543994694948196, 0.12196236103773117, 0.17149809002876282,
                        0.1912882924079895, 0.17149809002876282, 0.12196236103773117, 0.06543994694948196,
                        0.023676197975873947 };
                    break;
            }

            int fCoeflen = fCoef.Length;

            // Covers the same index range as the double overload, from fCoeflen-1 through
            // input.Length-2.
            for (int i = fCoeflen - 1; i < input.Length - 1; i++)
            {
                // The sum is accumulated in double, so products are not rounded tap by tap.
                double temp = 0;
                for (int ii = 0; ii < fCoeflen; ii++)
                {
                    temp += fCoef[ii] * input[i - ii];
                }
                // The cast truncates toward zero, once per output sample. For example, 12.9
                // becomes 12 and -3.7 becomes -3.
                output[i] = (int)temp;
            }

            return output;
        }
    }
}

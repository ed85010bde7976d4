// Stand-in for the two ALGLIB spline routines the device library calls: plain replacement so the program's
// code runs. spline1dfitpenalized fits a natural cubic spline with m equally spaced knots over [min x, max x]
// by penalized least squares; spline1dcalc evaluates it.
using System;

public class alglib
{
    public class spline1dinterpolant
    {
        internal double a, b;   // x range the knots span
        internal double[] c;    // spline values at the knots
        internal double[] d2;   // second derivatives at the knots, in units of the [0, 1] scale
    }

    public class spline1dfitreport { }

    // Second derivatives at the m knots (spacing h, both ends zero) of the natural cubic spline through c.
    private static double[] SecondDerivatives(double[] c, double h)
    {
        int m = c.Length;
        double[] d2 = new double[m];
        if (m < 3) return d2;
        // Tridiagonal system h/6 M[k-1] + 2h/3 M[k] + h/6 M[k+1] = (c[k+1] - 2c[k] + c[k-1]) / h, solved by elimination.
        int n = m - 2;
        double[] diag = new double[n], rhs = new double[n];
        double off = h / 6;
        for (int k = 0; k < n; k++)
        {
            diag[k] = 2 * h / 3;
            rhs[k] = (c[k + 2] - 2 * c[k + 1] + c[k]) / h;
        }
        for (int k = 1; k < n; k++)
        {
            double f = off / diag[k - 1];
            diag[k] -= f * off;
            rhs[k] -= f * rhs[k - 1];
        }
        for (int k = n - 1; k >= 0; k--)
            d2[k + 1] = (rhs[k] - (k + 1 < n ? off * d2[k + 2] : 0)) / diag[k];
        return d2;
    }

    // Value at t in [0, 1] from knot values and second derivatives; linear beyond the ends.
    private static double Eval(double[] c, double[] d2, double t)
    {
        int m = c.Length;
        double h = 1.0 / (m - 1);
        if (t < 0) return c[0] + t * ((c[1] - c[0]) / h - h * (2 * d2[0] + d2[1]) / 6);
        if (t > 1) return c[m - 1] + (t - 1) * ((c[m - 1] - c[m - 2]) / h + h * (d2[m - 2] + 2 * d2[m - 1]) / 6);
        int k = Math.Min((int)(t / h), m - 2);
        double u = t / h - k, v = 1 - u;
        return v * c[k] + u * c[k + 1] + h * h / 6 * ((v * v * v - v) * d2[k] + (u * u * u - u) * d2[k + 1]);
    }

    // Minimises sum (y[i] - S(x[i]))^2 + lambda * integral of S''^2 (x scaled to [0, 1]), lambda = 10^rho times the
    // ratio of the traces of the data and penalty matrices, so rho does not depend on the number of points or knots.
    public static void spline1dfitpenalized(double[] x, double[] y, int m, double rho, ref int info, ref spline1dinterpolant s, ref spline1dfitreport rep)
    {
        int n = x == null || y == null ? 0 : Math.Min(x.Length, y.Length);
        if (n < 1 || m < 4 || double.IsNaN(rho) || double.IsInfinity(rho)) { info = -1; return; }
        double a = double.MaxValue, b = double.MinValue;
        for (int i = 0; i < n; i++)
        {
            if (double.IsNaN(x[i]) || double.IsInfinity(x[i]) || double.IsNaN(y[i]) || double.IsInfinity(y[i])) { info = -1; return; }
            a = Math.Min(a, x[i]);
            b = Math.Max(b, x[i]);
        }
        if (b <= a) { a -= 0.5; b += 0.5; }
        double h = 1.0 / (m - 1);

        // Basis j is the natural spline with value 1 at knot j and 0 at the others.
        double[][] basisD2 = new double[m][];
        double[,] X = new double[n, m];
        for (int j = 0; j < m; j++)
        {
            double[] e = new double[m];
            e[j] = 1;
            basisD2[j] = SecondDerivatives(e, h);
            for (int i = 0; i < n; i++) X[i, j] = Eval(e, basisD2[j], (x[i] - a) / (b - a));
        }

        // Normal equations (X'X + lambda K) c = X'y; K[j,l] = integral of S_j'' S_l'' (S'' is linear on each interval).
        double[,] A = new double[m, m];
        double[] r = new double[m];
        double traceA = 0, traceK = 0;
        double[,] K = new double[m, m];
        for (int j = 0; j < m; j++)
        {
            for (int i = 0; i < n; i++) r[j] += X[i, j] * y[i];
            for (int l = 0; l < m; l++)
            {
                double sum = 0;
                for (int i = 0; i < n; i++) sum += X[i, j] * X[i, l];
                A[j, l] = sum;
                double[] p = basisD2[j], q = basisD2[l];
                double k = 0;
                for (int t = 0; t < m - 1; t++) k += h / 6 * (2 * p[t] * q[t] + p[t] * q[t + 1] + p[t + 1] * q[t] + 2 * p[t + 1] * q[t + 1]);
                K[j, l] = k;
            }
            traceA += A[j, j];
            traceK += K[j, j];
        }
        double lambda = Math.Pow(10, rho) * traceA / traceK;
        for (int j = 0; j < m; j++)
        {
            for (int l = 0; l < m; l++) A[j, l] += lambda * K[j, l];
            A[j, j] += 1e-12 * traceA / m;   // keeps the system solvable when the points leave knots undetermined
        }

        double[] c = Solve(A, r);
        if (c == null) { info = -3; return; }
        s = new spline1dinterpolant { a = a, b = b, c = c, d2 = SecondDerivatives(c, h) };

        info = 1;
    }

    public static double spline1dcalc(spline1dinterpolant c, double x)
    {
        return Eval(c.c, c.d2, (x - c.a) / (c.b - c.a));
    }

    // Gaussian elimination with partial pivoting; null if the matrix is singular.
    private static double[] Solve(double[,] A, double[] r)
    {
        int m = r.Length;
        for (int k = 0; k < m; k++)
        {
            int p = k;
            for (int i = k + 1; i < m; i++) if (Math.Abs(A[i, k]) > Math.Abs(A[p, k])) p = i;
            if (A[p, k] == 0) return null;
            if (p != k)
            {
                for (int j = 0; j < m; j++) { double t = A[k, j]; A[k, j] = A[p, j]; A[p, j] = t; }
                double tr = r[k]; r[k] = r[p]; r[p] = tr;
            }
            for (int i = k + 1; i < m; i++)
            {
                double f = A[i, k] / A[k, k];
                for (int j = k; j < m; j++) A[i, j] -= f * A[k, j];
                r[i] -= f * r[k];
            }
        }
        double[] c = new double[m];
        for (int k = m - 1; k >= 0; k--)
        {
            double sum = r[k];
            for (int j = k + 1; j < m; j++) sum -= A[k, j] * c[j];
            c[k] = sum / A[k, k];
        }
        return c;
    }
}

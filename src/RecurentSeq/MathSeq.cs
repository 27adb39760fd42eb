using System;

namespace RecurentSeq
{
    /// <summary>
    /// Math sequence, where first two elements are known and others can be defined by recurrent formula.
    /// </summary>
    public static class MathSeq
    {
        public const double Sqrt5          = 2.23606797749979;
        public const double GoldenRatio    = 1.618033988749895;

        /// <summary>
        /// Implementation of Fibonacci sequance formula (actually much more efficient way).
        /// </summary>
        public static double Fibonacci(double n)
        {
            double phi_n = System.Math.Pow(GoldenRatio, n);
            // Binet form: phi^n minus (-1/phi)^n over sqrt 5; cos(n*pi) stands for (-1)^n so
            // non-integer n also gives a value.
            return (phi_n - System.Math.Cos(n * System.Math.PI) / phi_n) / Sqrt5;
        }

        /// <summary>
        /// This method has problems with accuracy from 80 x_n and more.
        /// </summary>
        public static double Lucas(double n)
        {
            double phi_n = System.Math.Pow(GoldenRatio, n);
            // Same shape without the division by Sqrt5, so n = 0 gives 2 and n = 1 gives 1.
            return phi_n + System.Math.Cos(n * System.Math.PI) / phi_n;
        }

        /// <summary>
        /// Explicit (closed) formula to get any x_n element for linear recurrence sequence defined by:
        /// x[n+1] = a * x[n] + b * x[n-1]
        /// where values x1 and x2 are defined initialy.
        /// </summary>
        public static double X_n(double x1, double x2, double a, double b, uint n)
        {
            double c = 0.0;
            // With n = 0 the loop does not run, A = 1/b and B = 0, so the result is (x2 - a*x1)/b,
            // the term one step before x1.
            double A = ((n > 0) ? 0.0 : (1.0 / b));
            double B = ((n > 0) ? (((a.Pow(1L - n)) * b.Pow(n - 1L) * (2.0 - n).Pochhammer(n - 1)) / (n - 1).Factorial()) : 0.0);

            // k is advanced inside the body by the paired ++k and --k, so each pass increases k by
            // exactly one.
            for (long k = 1; k < n; )
            {
                // The pre-increment changes k mid-expression; later operands in this line see k +
                // 1.
                c = (a.Pow(k - n + k) * b.Pow(n - (++k)) / (n - k).Factorial());
                A += (c * ((ulong)(--k - n + ++k)).Pochhammer(n - (ulong)k));
                B += c * a * (((ulong)k - n + (ulong)k).Pochhammer(n - (ulong)k));
            }

            // Result is linear in the start values: x1 weighted by B plus the step (x2 - a*x1)
            // weighted by A.
            return (x2 - a * x1) * A + x1 * B;
        }
    }
}

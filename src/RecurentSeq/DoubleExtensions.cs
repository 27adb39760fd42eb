/*
 * Extension methods on double give powers, ascending factorials, a Gamma function and binomial
 * coefficients. Gamma handles integer and half-integer arguments through the integer-index
 * Pochhammer and all other arguments through Stirling's series. The real-index Pochhammer and
 * Combination are Gamma ratios, so they share its range.
 */
using System;

namespace RecurentSeq
{
    public static class DoubleExtensions
    {
        public const double Pi      = System.Math.PI;
        public const double SqrtPi  = 1.772453850905516;

        //Power
        public static double Pow(this double value, int power)
        {
            double result = 1;
            while (--power >= 0)
                result *= value;
            while (++power < 0)
                result /= value;
            return result;
        }

        public static double Pow(this double value, long power)
        {
            double result = 1;
            while (--power >= 0)
                result *= value;
            while (++power < 0)
                result /= value;
            return result;
        }


        /// <summary>
        /// Pochhammer is a realization of AscendingFactorial
        /// </summary>
        public static double Pochhammer(this double value, int n)
        {
            // A positive n multiplies value+n-1 down to value, and a negative n divides by value-1
            // down to value+n. Examples: 3.0.Pochhammer(2) = 4 * 3 = 12, and 3.0.Pochhammer(-2) =
            // 1 / (2 * 1) = 0.5.
            double result = 1;
            while (--n >= 0)
                result *= value + n;
            while (++n < 0)
                result /= value + n;
            return result;
        }

        public static double Pochhammer(this double value, double n)
        {
            return (value + n).Gamma() / value.Gamma();
        }

        /// <summary>
        /// Gamma function, returns positive infinity above 171.62
        /// </summary>
        public static double Gamma(this double value)
        {
            if (double.IsNaN(value))
                return double.NaN;

            if (double.IsPositiveInfinity(value))
                return double.PositiveInfinity;

            if (double.IsNegativeInfinity(value))
                return double.NaN;

            double max = 171.6243769563027;
            if (value > max)
                return double.PositiveInfinity;

            // fraction stays in [0,1) for negative values too, and pochhammer_n is the floor; for
            // example, -2.5 gives 0.5 and -3.
            double fraction = value % 1;
            if(fraction < 0)
                fraction ++;
            int pochhammer_n = (int)(value - fraction);
            // Stirling's series is run at fraction + 8, where it is accurate, then shifted back by a
            // Pochhammer with pochhammer_n - 8, which divides when negative.
            value = fraction + 8;

            // Integers give Pochhammer(1, value-1) = (value-1)!, so Gamma(5) = 24. Half-integers
            // start from Gamma(1.5) = SqrtPi/2, so Gamma(2.5) = SqrtPi/2 * 1.5. For 3.3, the
            // series runs at 8.3 and then divides by 7.3 down to 3.3.
            return (fraction.Equals(0) || fraction.Equals(1)) ?
                           Pochhammer(fraction + 1, pochhammer_n - 1) :
                       fraction.Equals(0.5) ?
                                           SqrtPi / 2 * Pochhammer(fraction + 1, pochhammer_n - 1) :

                               Math.Exp(0.5 * Math.Log(2 * Math.PI) +
                               (value - 0.5) * Math.Log(value) -
                                value + value.Pow(-1) / 12 -
                                       value.Pow(-3) / 360 +
                                       value.Pow(-5) / 1260 -
                                       value.Pow(-7) / 1680 +
                                       value.Pow(-9) / 1188 -
                                       value.Pow(-11) / 360360 * 691 +
                                       value.Pow(-13) / 156) *
                                        Pochhammer(value, pochhammer_n - 8);
        }


        //Binomal Coefficients (Eighter an Integer notatio cording to Discrete Math)
        public static double Combination(this double n, uint k)
        {
            // A uint k selects the double-index Pochhammer, giving Gamma(n+1)/Gamma(n-k+1)/k!; for
            // n = 5 and k = 2 that is 120/6/2 = 10.
            return ((n - k + 1).Pochhammer(k) / k.Factorial());
        }
        public static double Combination(this double n, double k)
        {
            // ++k changes only the local copy, so the divisor is Gamma(k+1).
            return ((n - k + 1).Pochhammer(k) / (++k).Gamma());
        }
    }
}

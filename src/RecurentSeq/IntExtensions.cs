/*
 * Integer extension methods compute powers by repeated squaring, ascending factorials by a
 * countdown product, factorials for every built-in integer width, and binomial coefficients as an
 * ascending factorial divided by a factorial. Unsigned inputs return ulong and signed ones long.
 * The fractional-index Combination goes through the double Pochhammer and Gamma.
 */
namespace RecurentSeq
{
    public static class IntExtensions
    {
        public static ulong Pow(this uint value, uint power)
        {
            ulong result    = 1;
            ulong multiplier= value;
            while (true)
            {
                if ((power & 1) != 0)
                    result *= multiplier;

                if ((power >>= 1) == 0)
                    return result;

                multiplier *= multiplier;
            }
        }

        public static long Pow(this int value, uint power)
        {
            long result     = 1;
            long multiplier = value;
            while (true)
            {
                if ((power & 1) != 0)
                    result *= multiplier;

                if ((power >>= 1) == 0)
                    return result;

                multiplier *= multiplier;
            }
        }

        // Ascending Factorial
        public static ulong Pochhammer(this uint value, uint n)
        {
            // Multiplies value+n-1 down to value, so 3.Pochhammer(2) = 4 * 3 = 12; n = 0 yields 1.
            ulong result = 1;
            while (n != 0)
                result *= (value + --n);
            return result;
        }
        public static long Pochhammer(this int value, uint n)
        {
            long result = 1;
            while (n != 0)
                result *= (value + --n);
            return result;
        }
        public static ulong Pochhammer(this ulong value, ulong n)
        {
            ulong result = 1;
            while (n != 0)
                result *= (value + --n);
            return result;
        }


        //Factorial
        public static ulong Factorial(this ulong value)
        {
            // Inputs 0 and 1 return 1, and so does any negative input to the signed overloads. 20!
            // is the largest factorial that fits in long or ulong.
            ulong result = 1;
            while (value > 1)
                result *= value--;
            return result;
        }
        public static ulong Factorial(this uint value)
        {
            ulong result = 1;
            while (value > 1)
                result *= value--;
            return result;
        }
        public static ulong Factorial(this ushort value)
        {
            ulong result = 1;
            while (value > 1)
                result *= value--;
            return result;
        }
        public static ulong Factorial(this byte value)
        {
            ulong result = 1;
            while (value > 1)
                result *= value--;
            return result;
        }
        public static long Factorial(this long value)
        {
            long result = 1;
            while (value > 1)
                result *= value--;
            return result;
        }
        public static long Factorial(this int value)
        {
            long result = 1;
            while (value > 1)
                result *= value--;
            return result;
        }
        public static long Factorial(this short value)
        {
            long result = 1;
            while (value > 1)
                result *= value--;
            return result;
        }
        public static long Factorial(this sbyte value)
        {
            long result = 1;
            while (value > 1)
                result *= value--;
            return result;
        }


        //Combination
        public static ulong Combination(this uint n, uint k)
        {
            // Divides the ascending factorial of n-k+1 by k!, so C(5,2) = (4 * 5) / 2 = 10.
            return ((n - k + 1).Pochhammer(k) / k.Factorial());
        }
        public static double Combination(this uint n, double k)
        {
            // n - k is a double, so the Gamma-based Pochhammer is used and the divisor is
            // Gamma(k+1).
            return ((n - k + 1).Pochhammer(k) / (++k).Gamma());
        }
    }
}

/*
 * Checks the RecurentSeq extension methods and MathSeq's Fibonacci and Lucas against values worked
 * by hand. There is one test per function family, with one assertion per operand type where a
 * method is overloaded. Floating results are compared to a stated number of decimal places.
 */
using System;
using RecurentSeq;
using Xunit;

namespace RecurentSeq.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void FibonacciAndLucasFollowBinet()
        {
            Assert.Equal(55, MathSeq.Fibonacci(10), 9);
            Assert.Equal(123, MathSeq.Lucas(10), 9);
            Assert.Equal(2, MathSeq.Lucas(0), 9);
            // Negative indices follow F(-n) = (-1)^(n+1)·F(n), so F(-3) = F(3) = 2, and L(-n) =
            // (-1)^n·L(n), so L(-3) = -4.
            Assert.Equal(2, MathSeq.Fibonacci(-3), 9);
            Assert.Equal(-4, MathSeq.Lucas(-3), 9);
        }

        [Fact]
        public void PowMultipliesAndDivides()
        {
            Assert.Equal(8.0, 2.0.Pow(3));
            // A negative exponent divides: 2^-2 = 1/(2·2) = 0.25.
            Assert.Equal(0.25, 2.0.Pow(-2));
            Assert.Equal(0.25, 2.0.Pow(-2L));
            Assert.Equal(243UL, 3u.Pow(5u));
            Assert.Equal(-27L, (-3).Pow(3u));
            Assert.Equal(1UL, 7u.Pow(0u));
            Assert.Equal(1L, 7.Pow(0u));
        }

        [Fact]
        public void PochhammerIsRisingFactorial()
        {
            Assert.Equal(360.0, 3.0.Pochhammer(4));
            // A negative count steps downward and inverts: 1/((3-1)(3-2)) = 0.5, while above,
            // 3·4·5·6 = 360.
            Assert.Equal(0.5, 3.0.Pochhammer(-2), 12);
            Assert.Equal(0.75, 0.5.Pochhammer(2.0), 12);
            Assert.Equal(360UL, 3u.Pochhammer(4u));
            Assert.Equal(6L, (-3).Pochhammer(2u));
            Assert.Equal(360UL, 3UL.Pochhammer(4UL));
        }

        [Fact]
        public void FactorialGivesOneBelowTwo()
        {
            // 20! is the largest factorial that fits in 64 bits, for both the signed and unsigned
            // overloads.
            Assert.Equal(2432902008176640000UL, 20UL.Factorial());
            Assert.Equal(2432902008176640000UL, 20u.Factorial());
            Assert.Equal(120UL, ((ushort)5).Factorial());
            Assert.Equal(120UL, ((byte)5).Factorial());
            Assert.Equal(2432902008176640000L, 20L.Factorial());
            Assert.Equal(120L, 5.Factorial());
            Assert.Equal(1L, (-5L).Factorial());
            Assert.Equal(1L, (-5).Factorial());
            Assert.Equal(1L, ((short)-5).Factorial());
            Assert.Equal(1L, ((sbyte)-5).Factorial());
        }

        [Fact]
        public void GammaCoversEachBranch()
        {
            Assert.Equal(24.0, 5.0.Gamma(), 10);
            Assert.Equal(Math.Sqrt(Math.PI), 0.5.Gamma(), 12);
            Assert.Equal(2.991568987687591, 0.3.Gamma(), 12);
            Assert.Equal(-1.447107394255918, (-2.3).Gamma(), 12);
            Assert.True(double.IsNaN(double.NaN.Gamma()));
            // Gamma passes double.MaxValue just above 171.6, so 171.7 overflows to infinity.
            Assert.True(double.IsPositiveInfinity(171.7.Gamma()));
        }

        [Fact]
        public void CombinationCountsSubsets()
        {
            Assert.Equal(10.0, 5.0.Combination(2u), 10);
            Assert.Equal(10.0, 5.0.Combination(2.0), 10);
            Assert.Equal(10UL, 5u.Combination(2u));
            Assert.Equal(10.0, 5u.Combination(2.0), 10);
            // A fractional top uses the falling product: 0.5·(-0.5)/2! = -0.125, and a bottom
            // larger than the top gives 0.
            Assert.Equal(-0.125, 0.5.Combination(2u), 12);
            Assert.Equal(0UL, 2u.Combination(5u));
        }
    }
}

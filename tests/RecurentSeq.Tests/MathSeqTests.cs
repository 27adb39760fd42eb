/*
 * Checks MathSeq.X_n against the recurrence x[n+1] = a·x[n] + b·x[n-1], iterated by hand. It also
 * runs the built program as a child process, feeds its input through standard input and searches
 * the printed terms.
 */
using System.Diagnostics;
using RecurentSeq;
using Xunit;

namespace RecurentSeq.Tests
{
    public class MathSeqTests
    {
        [Fact]
        public void X_nMatchesIteratedRecurrence()
        {
            double a = 3, b = -2;
            // x[0] is the term before x1 = 1, x2 = 4: (x2 - a*x1)/b.
            double previous = -0.5, current = 1;
            Assert.Equal(previous, MathSeq.X_n(1, 4, a, b, 0), 9);
            for (uint n = 1; n <= 20; n++)
            {
                // Compares the ratio to 1 rather than the difference, because with roots 1 and 2
                // the terms roughly double each step.
                Assert.Equal(1, MathSeq.X_n(1, 4, a, b, n) / current, 9);
                double next = a * current + b * previous;
                previous = current;
                current = next;
            }
        }

        [Fact]
        public void ProgramPrintsTermsAndChosenTerm()
        {
            var start = new ProcessStartInfo("dotnet", typeof(MathSeq).Assembly.Location)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(start))
            {
                process.StandardInput.Write("1\n2\n2\n1\n30\n\n");
                process.StandardInput.Close();
                // Reads the output to the end before WaitForExit so that a full pipe cannot stall
                // the child.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                Assert.Contains(" a[0] = 0\n", output);
                // These are Pell numbers, for example 2·408 + 169 = 985.
                Assert.Contains(" a[9] = 985\n", output);
                Assert.Contains(" a[30] = 107578520350\n", output);
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}

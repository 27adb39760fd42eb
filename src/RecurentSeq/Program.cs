/*
 * A console front end reads the two starting terms and the two coefficients of a second-order
 * linear recurrence. It prints the first ten terms through MathSeq.X_n, then prints one term at an
 * index the user chooses. Each input prompt repeats on the same console line until the entered
 * text parses.
 */
using System;
using System.Globalization;

namespace RecurentSeq
{
    public static class ConsoleProgram
    {
        private static double DoubleParse(string s)
        {
            // Tries the current culture, then the invariant culture, then the invariant culture
            // with commas turned into dots; if the last attempt fails, the exception goes to the
            // caller.
            try { return Double.Parse(s, CultureInfo.CurrentCulture); }
            catch (FormatException)
            {
                try { return Double.Parse(s, CultureInfo.InvariantCulture); }
                catch (FormatException) { return Double.Parse(s.Replace(',','.'), CultureInfo.InvariantCulture); }
            }
        }

        private static uint UintParse(string s)
        {
            try { return UInt32.Parse(s, CultureInfo.CurrentCulture); }
            catch (FormatException) { return UInt32.Parse(s, CultureInfo.InvariantCulture); }
        }

        private static double GetDoubleFromConsole(string write)
        {
            double? result = null;
            do
            {
                // Writes the prompt, blanks the rest of the line with spaces to hide any earlier
                // bad entry, then writes the prompt again so the cursor sits right after it.
                Console.Write('\r');
                Console.Write(write);

                for (int i = write.Length + 1; i < Console.BufferWidth; i++)
                    Console.Write(' ');

                Console.Write('\r');
                Console.Write(write);

                // On any parse exception, the cursor moves back up to the row that ReadLine left,
                // so the next attempt overwrites it.
                try { result = DoubleParse(Console.ReadLine()); }
                catch (Exception) { Console.CursorTop--; }
            }
            while (!result.HasValue);

            return result.Value;
        }

        private static uint GetIntFromConsole(string write)
        {
            uint? result = null;
            do
            {
                Console.Write('\r');
                Console.Write(write);

                for (int i = write.Length + 1; i < Console.BufferWidth; i++)
                    Console.Write(' ');

                Console.Write('\r');
                Console.Write(write);

                try { result = UintParse(Console.ReadLine()); }
                catch (Exception) { Console.CursorTop--; }
            }
            while (!result.HasValue);

            return result.Value;
        }

        static void Main(string[] args)
        {
            Console.Write("\r\n");
            double x1 = GetDoubleFromConsole(" a[1] = ");
            double x2 = GetDoubleFromConsole(" a[2] = ");

            Console.Write("\r\n a[n] = A * a[n-1] + B * a[n-2]\r\n\n");
            double a = GetDoubleFromConsole(" A = ");
            double b = GetDoubleFromConsole(" B = ");

            Console.WriteLine();
            uint n = 0;
            while (n < 10)
            {
                // Arguments are evaluated left to right, so the printed index is read before n++
                // increments it and matches the index passed to X_n.
                Console.WriteLine(" a[{0}] = {1}", n, MathSeq.X_n(x1, x2, a, b, n++));
            }

            Console.WriteLine();
            n = GetIntFromConsole(" n = ");

            Console.WriteLine(" a[{0}] = {1}", n, MathSeq.X_n(x1, x2, a, b, n));

            Console.Write("\r\n Press enter to exit.");
            Console.ReadLine();
        }
    }
}

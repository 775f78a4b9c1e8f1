/*
 * Rounding helpers and fixed constants that work at four decimal places. Simplified scales two
 * values to whole numbers at 0.0001 resolution and divides both by their greatest common divisor,
 * found with the recursive GCD below.
 */
using System;

namespace Welmedor.PartBuilder.Import
{
    public static class MathUtil
    {
        public const int VectorRound = 4;
        public const double RealRound = 0.0001;
        public const int AngleRound = 4;

        /// <summary>
        /// 0 弧度
        /// </summary>
        public const double HorizontalAngle = 0;
        /// <summary>
        /// π/2
        /// </summary>
        public const double VerticalAngle = 1.5708;
        /// <summary>
        /// π
        /// </summary>
        public const double PI = 3.1416;

        /// <summary>
        /// 约简两个数
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static (double, double) Simplified(double left, double right)
        {
            // Each value is scaled by 10^4 and rounded, so 0.5 and 0.25 become 5000 and 2500. GCD
            // gives 2500, and the result is (2, 1). If both inputs round to zero, gc is 0 and the
            // double divisions yield NaN.
            left = Math.Round(left * Math.Pow(10, 4));
            right = Math.Round(right * Math.Pow(10, 4));
            var gc = (int)GCD((int)left, (int)right);
            left /= gc;
            right /= gc;
            return (left, right);
        }

        public static double Round(double value)
        {
            return Math.Round(value, 4);
        }

        /// <summary>
        /// 递归法求最大公因数
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static double GCD(int a, int b)
        {
            // Euclid's method: GCD(5000, 2500) calls GCD(2500, 0), which returns 2500. When b is
            // 0, a is returned as is.
            if (b != 0)
                return GCD(b, a % b);
            else
                return a;
        }


    }
}

using System;

namespace PribeNor
{
    public partial struct Complex
    {
        // Multiplication
        public static Complex operator * (double left, Complex cRight)
        { cRight._real *= left; cRight._imag *= left; return cRight; }

        public static Complex operator * (Complex cLeft, double right)
        { return right * cLeft; }

        /// <summary>
        /// (a + bi)(c + di) = (ac - bd) + (ad + bc)i
        /// </summary>
        public static Complex operator * (Complex cLeft, Complex cRight)
        {
            return new Complex(cLeft._real * cRight._real - cLeft._imag * cRight._imag,
                               cLeft._real * cRight._imag + cLeft._imag * cRight._real);
        }

        // Division
        /// <summary>
        /// Multiplies by the conjugate over the squared modulus; a zero divisor gives NaN or
        /// infinite parts, as with doubles.
        /// </summary>
        public static Complex operator / (double left, Complex cRight)
        { return new Complex(left, 0) / cRight; }

        public static Complex operator / (Complex cLeft, double right)
        { cLeft._real /= right; cLeft._imag /= right; return cLeft; }

        public static Complex operator / (Complex cLeft, Complex cRight)
        {
            double norm = cRight._real * cRight._real + cRight._imag * cRight._imag;
            return new Complex((cLeft._real * cRight._real + cLeft._imag * cRight._imag) / norm,
                               (cLeft._imag * cRight._real - cLeft._real * cRight._imag) / norm);
        }

        /// <summary>
        /// The modulus, sqrt(real² + imag²).
        /// </summary>
        public static double Abs (Complex c) { return Math.Sqrt(c._real * c._real + c._imag * c._imag); }

        /// <summary>
        /// The angle in radians, in (-π, π]: the negative real axis gives π.
        /// </summary>
        public static double Arg (Complex c) { return Math.Atan2(c._imag, c._real); }

        /// <summary>
        /// r cos(theta) + i r sin(theta), theta in radians.
        /// </summary>
        public static Complex Polar (double r, double theta)
        { return new Complex(r * Math.Cos(theta), r * Math.Sin(theta)); }
    }
}

/*
 * Checks PribeNor.Complex arithmetic against values worked out by hand.
 */
using System;
using PribeNor;
using Xunit;

namespace LoopFilterCalculator.Tests
{
    public class ComplexTests
    {
        [Fact]
        public void ProductAndQuotientOfNonRealValues()
        {
            Complex a = new Complex(1, 2), b = new Complex(3, -4);

            // (1+2i)(3-4i) = (3+8) + (-4+6)i = 11+2i.
            Complex product = a * b;
            Assert.True(product == new Complex(11, 2));
            Assert.True(Complex.Multiply(a, b) == product);
            // Dividing back, the norm is 9+16 = 25, the real part is (33-8)/25 = 1 and the
            // imaginary part is (6+44)/25 = 2. All of these are exact in double, so == holds.
            Assert.True(product / b == a);
            Assert.True(Complex.Divide(product, b) == a);
            // The operators work on copies: the operands keep their values.
            Assert.True(a == new Complex(1, 2) && b == new Complex(3, -4));
        }

        [Fact]
        public void AbsArgAndPolar()
        {
            Assert.Equal(5, Complex.Abs(new Complex(3, -4)));
            Assert.Equal(Math.PI / 4, Complex.Arg(new Complex(1, 1)), 12);
            // Atan2(0, -1) gives π, the top of the range.
            Assert.Equal(Math.PI, Complex.Arg(new Complex(-1, 0)), 12);
            Assert.Equal(-3 * Math.PI / 4, Complex.Arg(new Complex(-1, -1)), 12);

            Complex c = Complex.Polar(2, Math.PI / 2);
            Assert.Equal(0, c.Real(), 12);
            Assert.Equal(2, c.Imag(), 12);
            Assert.True(Complex.Polar(-2) == -2.0);
        }
    }
}

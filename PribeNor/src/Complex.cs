/*
 * Represents a complex number as a value type that holds a real and an imaginary double. Each
 * arithmetic operator takes its operands by value, changes the copy and returns it, so the
 * caller's values stay the same. The named static methods (Add, Subtract, Multiply, Divide,
 * Equals, NotEqual, Plus, Negative) only forward to the matching operators. All comparisons are
 * exact comparisons of double values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices; // Needed for unmanaged type marshaling

namespace PribeNor
{
    public partial struct Complex
    {
        
        /// <summary>
        /// Both parts start at zero, so default(Complex) is 0 + 0i.
        /// </summary>
        double _real, _imag;
    
        public Complex(double real, double imag)
        {
            _real = real;
            _imag = imag;
        }

        // Unaries
        public static Complex operator + (Complex cLeft) { return cLeft; }
        /// <summary>
        /// The parameter is a copy, so flipping both signs here leaves the caller's value as it
        /// was; for example, (3, -2) becomes (-3, 2).
        /// </summary>
        public static Complex operator - (Complex cLeft)
        {
            cLeft._imag = -cLeft._imag;
            cLeft._real = -cLeft._real;
            return cLeft;
        }

        public static Complex Plus(Complex cLeft)
        {
            return +cLeft;
        }
        public static Complex Negative(Complex cLeft)
        {
            return -cLeft;
        }
        // Equality
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator == (double left, Complex cRight)
        { return ((left == cRight._real) && (cRight._imag == 0)); }

        /// <summary>
        /// A comparison with a plain double is true only when the imaginary part is exactly 0, so
        /// (2, 0) == 2 is true but (2, 1e-300) == 2 is false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator == (Complex cLeft, double right)
        { return ((cLeft._real == right) && (cLeft._imag == 0)); }

        /// <summary>
        /// Compares both parts with exact double equality. A NaN in either part makes a value
        /// unequal even to itself, and 0.0 equals -0.0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator == (Complex cLeft, Complex cRight)
        { return ((cLeft._imag == cRight._imag) && (cLeft._real == cRight._real)); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Equals(double left, Complex cRight)
        { return (left == cRight); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Equals(Complex cLeft, double right)
        { return (cLeft == right); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Equals(Complex cLeft, Complex cRight)
        { return (cLeft == cRight); }

        /// <summary>
        /// The instance overloads send this value through the same == operators, so they follow the
        /// same exact rules.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(Complex c)
        { return (this == c); }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(double number)
        { return (this == number); }

        // Inequality
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator != (double left, Complex cRight)
        { return !(left == cRight); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator != (Complex cLeft, double right)
        { return !(cLeft == right); }

        /// <summary>
        /// Each != is the negation of the matching ==, so a value that holds NaN gives true when
        /// compared with itself.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator != (Complex cLeft, Complex cRight)
        { return !(cLeft == cRight); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NotEqual(double left, Complex cRight)
        { return !(left == cRight); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NotEqual(Complex cLeft, double right)
        { return !(cLeft == right); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NotEqual(Complex cLeft, Complex cRight)
        { return !(cLeft == cRight); }

        // Multiplication
        public static Complex Multiply (double left, Complex cRight)       { return (left * cRight); }
        /// <summary>
        /// Forwards to the * operator for the same pair of operand types.
        /// </summary>
        public static Complex Multiply (Complex cLeft, double right)       { return (cLeft * right); }
        public static Complex Multiply(Complex cLeft, Complex cRight)     { return (cLeft * cRight); }

        // Division
        public static Complex Divide (double left, Complex cRight)         { return (left / cRight); }
        /// <summary>
        /// Forwards to the / operator for the same pair of operand types.
        /// </summary>
        public static Complex Divide (Complex cLeft, double right)         { return (cLeft / right); }
        public static Complex Divide (Complex cLeft, Complex cRight)       { return (cLeft / cRight); }

        // Addition
        public static Complex operator + (double left, Complex cRight)
        { cRight._real += left; return cRight; }

        /// <summary>
        /// Adding a real number changes only the real part, and the imaginary part passes through
        /// unchanged.
        /// </summary>
        public static Complex operator + (Complex cLeft, double right)
        { cLeft._real += right; return cLeft; }

        public static Complex operator + (Complex cLeft, Complex cRight)
        { cLeft._real += cRight._real; cLeft._imag += cRight._imag; return cLeft; }

        public static Complex Add (double left, Complex cRight)   { return (left + cRight); }
        public static Complex Add (Complex cLeft, double right)   { return (cLeft + right); }
        public static Complex Add(Complex cLeft, Complex cRight) { return (cLeft + cRight); }

        // Subtraction
        public static Complex operator - (double left, Complex cRight) { return -cRight + left; }
        /// <summary>
        /// Subtracting a real number changes only the real part.
        /// </summary>
        public static Complex operator - (Complex cLeft, double right)
        { cLeft._real -= right; return cLeft; }

        public static Complex operator - (Complex cLeft, Complex cRight)
        { cLeft._real -= cRight._real; cLeft._imag -= cRight._imag; return cLeft; }

        /// <summary>
        /// double - Complex is worked out as -cRight + left; for example, 5 - (2, 3) gives (-2, -3)
        /// + 5 = (3, -3).
        /// </summary>
        public static Complex Subtract (double left, Complex cRight)       { return (left - cRight); }
        public static Complex Subtract (Complex cLeft, double right)       { return (cLeft - right); }
        public static Complex Subtract(Complex cLeft, Complex cRight)     { return (cLeft - cRight); }

        /// <summary>
        /// Each part can be read either from an instance or through the static form that takes the
        /// value as an argument.
        /// </summary>
        public double Imag() { return _imag; }
        public static double Imag (Complex c) { return c._imag; }
        public double Real() { return _real; }
        public static double Real (Complex c) { return c._real; }

        /// <summary>
        /// Forwards to the two-argument Polar overload and passes 0.0 as the second argument.
        /// </summary>
        public static Complex Polar (double r) { return Polar (r, 0.0); }

    }

    
}

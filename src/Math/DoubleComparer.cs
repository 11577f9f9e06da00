using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    ///  Methods for comparing two doubles, including with precision
    /// </summary>
    public class DoubleComparer
    {
        /// <summary>
        /// Compares two doubls using a specified precision for determining equivalence
        /// </summary>
        /// <param name="lhs">One of the comparands.</param>
        /// <param name="rhs">One of the comparands.</param>
        /// <param name="prc">Precision value to use to determine if lhs and rhs are equal. This MUST be a non-negative value.</param>
        /// <returns>If lhs and rhs are equal then returns true; otherwise, false.</returns>
        public static bool Equals(double lhs, double rhs, double prc)
        {
            // A NaN precision is not below zero, so only negative values are rejected here.
            if ( prc < 0 )
                throw new ArgumentException();
            bool isEqual;
            // Non-finite values are settled before the subtraction, since Infinity minus Infinity
            // is NaN and would make the test below false.
            if ( special_value_equals(lhs, rhs, true, out isEqual) == special_values.specialValues )
                return isEqual;
            // The bound is inclusive: a difference exactly equal to prc counts as equal.
            return System.Math.Abs(lhs - rhs) <= prc;
        }

        /// <summary>
        /// Breaks down a real number into t he mantissa and exponent of as base 10 number.
        /// </summary>
        /// <param name="_val">the value to breakdown, it must be normal.</param>
        /// <param name="mantissa">the normalized fractional part as a base 10 power</param>
        /// <param name="exponent">the base 10 power</param>
        public static void MantissaExponent(double _val, out double mantissa, out int exponent)
        {
            // Zero is handled first because Log10(0) is negative infinity and cannot be floored to
            // an int.
            if ( _val == 0 )
            {
                mantissa = exponent = 0;
                return;
            }
            if ( double.IsNaN(_val) )
            {
                mantissa = double.NaN;
                // NaN reports int.MaxValue as its exponent, while both infinities report 0.
                exponent = int.MaxValue;
                return;
            }
            if ( double.IsNegativeInfinity(_val) )
            {
                mantissa = double.NegativeInfinity;
                exponent = 0;
                return;
            }
            if ( double.IsPositiveInfinity(_val) )
            {
                mantissa = double.PositiveInfinity;
                exponent = 0;
                return;
            }
            double absVal = System.Math.Abs(_val);
            double log10;
            log10 = System.Math.Log10(absVal);
            // Floor keeps the mantissa in [1, 10). For example, -1234.5 gives exponent 3 and
            // mantissa -1.2345, and 0.05 gives exponent -2 and mantissa 5.
            exponent = (int)System.Math.Floor(log10);
            mantissa = absVal / System.Math.Pow(10.0, exponent);
            // The sign is applied after scaling because Log10 needs a positive argument.
            if ( _val < 0 )
                mantissa *= -1;
        }

        /// <summary>
        /// Compares two doubles by testing for a specific number of significant digits.
        /// </summary>
        /// <param name="lhs">One of the comparands.</param>
        /// <param name="rhs">One of the comparands.</param>
        /// <param name="significantDigits">
        /// <para>the number of significant digits beyond which the comparison will be made.</para>
        /// <para>The number of places after the leading digit to be considered, inclusive.</para>
        /// <para>The leading digit is the one immediately to the left of the first decimal. Other than the
        /// first digit where '-' does not appear, the '-' character does not count as a digit place value.</para>
        /// Your precision is limited to the number of digits the underlying data type can hold.
        /// Additionally, floating-point math is NOT precise and this will affect the outcome.
        /// </param>
        /// <param name="smallNumberPrecision">Absolute precision used when the significant digit test fails.</param>
        /// <returns>if lhs and rhs are equal to the number of specified digits returns true, otherwise returns false.</returns>
        public static bool Equals(double lhs, double rhs, SignificantDigits significantDigits, double smallNumberPrecision)
        {
            bool isEqual;
            // If only one comparand is non-finite, the result is false. If both are the same
            // non-finite value, including NaN with NaN, the result is true.
            if ( special_value_equals(lhs, rhs, true, out isEqual) == special_values.specialValues )
                return isEqual;
            int rExp, lExp;
            double rMantissa, lMantissa;
            // Zero reports exponent 0, so comparing against zero shifts the other mantissa by its
            // own exponent.
            MantissaExponent(rhs, out rMantissa, out rExp);
            MantissaExponent(lhs, out lMantissa, out lExp);
            // now we test the rest of the values up to the
            // required size. Our significant digits value will
            // control the resolution of our mantissa
            if ( lExp < rExp )
                lMantissa *= System.Math.Pow(10, lExp - rExp);
            else
                rMantissa *= System.Math.Pow(10, rExp - lExp);
            // The enum value is the digit count. _3 gives 10^-2 = 0.01, so 1234 and 1236 (1.234
            // and 1.236) are equal, and _1 gives a tolerance of 1.
            double resolution = System.Math.Pow(10, -((int)significantDigits - 1));
            if ( System.Math.Abs(lMantissa - rMantissa) <= resolution )
                return true;
            // This is an absolute fallback for values the relative test rejects. For example, 0
            // and 5 have mantissas 0 and 5.
            return System.Math.Abs(lhs - rhs) <= smallNumberPrecision;
        }

        #region Significant Digits Enum
        /// <summary>
        /// The values start at 1 so that casting to int yields the digit count directly.
        /// </summary>
        public enum SignificantDigits
        {
            _1 = 1,
            _2,
            _3,
            _4,
            _5,
            _6,
            _7,
            _8,
            _9,
            _10,
            _11,
            _12,
            _13,
            _14,
            _15,
        } // SignificantDigits
        #endregion
        #region private operations
        private enum special_values
        {
            specialValues = 0,
            normal = 1,
        }
        /// <summary>
        /// Tests for a variety of conditions where one or more of our comparands are not real numbers.
        /// </summary>
        /// <param name="lhs">Comparand.</param>
        /// <param name="rhs">Comparand.</param>
        /// <param name="eqVal">Value reported when both comparands are the same special value.</param>
        /// <param name="hr">outputs if the comparands are both of a specialized value (not a real number)
        /// and if all of the conditions are met for the values are equivalant. This is often NaN or Infinity.</param>
        /// <returns>
        /// Returns the 'specialValues' enum if one or both comparands are not real numbers. This informs the caller
        /// that no further comparison is needed. Otherwise, returns 'normal'.
        /// </returns>
        /// <remarks>
        /// A new method was needed because we can't rely on IEEE754 to provide us the results we need.
        /// The issue is that the underlying behavior of IEEE 754 dictates that Infinity > any real number,
        /// -Infinity < any real number, and NaN CANNOT be compared.
        /// </remarks>
        private static special_values special_value_equals(double lhs, double rhs, bool eqVal, out bool hr)
        {
            // These three checks together cover every value that is not a finite real number.
            bool isSpecial = ( double.IsNaN(lhs) || double.IsNegativeInfinity(lhs) || double.IsPositiveInfinity(lhs) );
            bool isSpecialR = ( double.IsNaN(rhs) || double.IsNegativeInfinity(rhs) || double.IsPositiveInfinity(rhs) );

            if ( !isSpecial && !isSpecialR )
            {
                hr = false;
                return special_values.normal;
            }
            // Exactly one side is non-finite here, so the comparison ends as unequal.
            if ( !isSpecial || !isSpecialR )
            {
                hr = false;
                return special_values.specialValues;
            }
            // Both sides are non-finite, but they count as equal only when they are the same kind.
            hr = false;
            // now we need to deal with the special cases
            if ( double.IsNaN(lhs) && double.IsNaN(rhs) )
                hr = eqVal;
            if ( ( double.IsNegativeInfinity(lhs) ) && ( double.IsNegativeInfinity(rhs) ) )
                hr = eqVal;
            if ( ( double.IsPositiveInfinity(lhs) ) && ( double.IsPositiveInfinity(rhs) ) )
                hr = eqVal;
            return special_values.specialValues;
        }
        #endregion
    } // DoubleComparer
} // Brimeto.Geodetic.Math

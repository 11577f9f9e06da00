/*
 * Checks the matrix, vector and tolerance-comparison types. Test matrices are built from
 * two-dimensional arrays and read back into arrays, so one xUnit assertion compares every element
 * of a result. Cases cover products, sums, scaling, transposes, size checks and DoubleComparer,
 * including NaN and infinities.
 */
using System;
using Brimeto.Geodetic.Math;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    public class MathTests
    {
        private static RectangularMatrix Create(double[,] values)
        {
            var matrix = new RectangularMatrix(values.GetLength(0), values.GetLength(1));
            for (int row = 0; row < matrix.Rows; ++row)
            {
                for (int column = 0; column < matrix.Columns; ++column)
                {
                    matrix[row, column] = values[row, column];
                }
            }

            return matrix;
        }

        /// <summary>
        /// Reads any Matrix back with Get into a new array of its size, the form Assert.Equal
        /// compares element by element.
        /// </summary>
        private static double[,] Values(Matrix matrix)
        {
            var values = new double[matrix.Rows, matrix.Columns];
            for (int row = 0; row < matrix.Rows; ++row)
            {
                for (int column = 0; column < matrix.Columns; ++column)
                {
                    values[row, column] = matrix.Get(row, column);
                }
            }

            return values;
        }

        [Fact]
        public void Matrix_ProductSumDifferenceScalingAndTranspose()
        {
            Matrix a = Create(new double[,] { { 1, 2, 3 }, { 4, 5, 6 } });
            Matrix b = Create(new double[,] { { 7, 8 }, { 9, 10 }, { 11, 12 } });

            // a is 2×3 and b is 3×2, so the product is 2×2 with top-left entry 1·7 + 2·9 + 3·11 =
            // 58. The sums use b transposed so the shapes match.
            Assert.Equal(new double[,] { { 58, 64 }, { 139, 154 } }, Values(a * b));
            Assert.Equal(new double[,] { { 8, 11, 14 }, { 12, 15, 18 } }, Values(a + b.Transposed));
            Assert.Equal(new double[,] { { -6, -7, -8 }, { -4, -5, -6 } }, Values(a - b.Transposed));
            Assert.Equal(new double[,] { { 2, 4, 6 }, { 8, 10, 12 } }, Values(2 * a));
            Assert.Equal(new double[,] { { 1, 4 }, { 2, 5 }, { 3, 6 } }, Values(a.Transposed));
        }

        [Fact]
        public void Vector_DotOuterAndMatrixProducts()
        {
            var u = new Vector(new double[] { 1, 2, 3 });
            var v = new Vector(new double[] { 4, 5, 6 });
            Matrix a = Create(new double[,] { { 1, 0, 2 }, { 0, 3, 0 } });

            // u * v is the dot product, 1·4 + 2·5 + 3·6 = 32, while u % v below is the outer
            // product, where entry (i, j) is u[i]·v[j].
            Assert.Equal(32.0, u * v);
            Assert.Equal(new double[,] { { 4, 5, 6 }, { 8, 10, 12 }, { 12, 15, 18 } }, Values(u % v));
            // Vectors act as columns: a * u gives 1·1 + 0·2 + 2·3 = 7 and 3·2 = 6, and u - v reads
            // back as three rows of one column.
            Assert.Equal(new double[,] { { 7 }, { 6 } }, Values(a * u));
            Assert.Equal(new double[,] { { -3 }, { -3 }, { -3 } }, Values(u - v));
        }

        [Fact]
        public void Operations_RefuseMismatchedSizes()
        {
            Matrix a = new RectangularMatrix(2, 3);
            Matrix b = new RectangularMatrix(2, 2);

            // 2×3 times 2×3 fails because three columns do not meet two rows; the transposed sum
            // fails as 2×3 against 3×2.
            Assert.Throws<ArgumentException>(() => a * a);
            Assert.Throws<ArgumentException>(() => a + b);
            Assert.Throws<ArgumentException>(() => a + a.Transposed);
            Assert.Throws<ArgumentException>(() => new Vector(2) + new Vector(3));
            // Zero rows are refused, and indices start at zero, so row 2 lies outside a 2×2
            // matrix.
            Assert.Throws<ArgumentException>(() => new RectangularMatrix(0, 1));
            Assert.Throws<IndexOutOfRangeException>(() => new RectangularMatrix(2, 2)[2, 0]);
        }

        [Fact]
        public void DoubleComparer_ComparesByPrecision()
        {
            // |1.0 − 1.05| = 0.05 is within 0.1, |1.0 − 1.2| = 0.2 is not, and a negative
            // precision is refused.
            Assert.True(DoubleComparer.Equals(1.0, 1.05, 0.1));
            Assert.False(DoubleComparer.Equals(1.0, 1.2, 0.1));
            Assert.Throws<ArgumentException>(() => DoubleComparer.Equals(1.0, 1.0, -0.1));
        }

        [Theory]
        [InlineData(123456.7, 123456.8, true)]
        [InlineData(123456.7, 123466.7, false)]
        [InlineData(9.99999, 10.0, true)]
        [InlineData(1e-20, 2e-20, true)]
        [InlineData(1.0, -1.0, false)]
        public void DoubleComparer_ComparesBySignificantDigits_ThenBySmallNumberPrecision(double lhs, double rhs, bool equal)
        {
            // 123456.7 and 123456.8 differ by 0.1, past the sixth significant digit, while
            // 123466.7 differs by 10 in the fifth. 1e-20 and 2e-20 differ in their first digit,
            // but their gap is far below 1e-12, so the small-number precision makes them equal.
            Assert.Equal(equal, DoubleComparer.Equals(lhs, rhs, DoubleComparer.SignificantDigits._6, 1e-12));
        }

        [Theory]
        [InlineData(double.NaN, double.NaN, true)]
        [InlineData(double.PositiveInfinity, double.PositiveInfinity, true)]
        [InlineData(double.NegativeInfinity, double.NegativeInfinity, true)]
        [InlineData(double.PositiveInfinity, double.NegativeInfinity, false)]
        [InlineData(double.NaN, 1.0, false)]
        [InlineData(1.0, double.PositiveInfinity, false)]
        public void DoubleComparer_TreatsNaNAndInfinities(double lhs, double rhs, bool equal)
        {
            // A precision this large would make any finite gap equal, so these rows show that NaN
            // matches only NaN and an infinity matches only the same infinity, in both overloads.
            Assert.Equal(equal, DoubleComparer.Equals(lhs, rhs, 1e300));
            Assert.Equal(equal, DoubleComparer.Equals(lhs, rhs, DoubleComparer.SignificantDigits._1, 1e300));
        }
    }
}

using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// This is a basic matrix class, used as a base class for all types of matrices.
    /// </summary>
    public abstract class Matrix
    {
        /// <summary>
        /// Implements matrix multiplication
        /// </summary>
        /// <param name="m1">Matrix '1' (left side of equation 'm1' * 'm2')</param>
        /// <param name="m2">Matrix '2' (right side of equation 'm1' * 'm2')</param>
        /// <returns>Returns the product of the two matrices.</returns>
        public static Matrix operator *(Matrix m1, Matrix m2)
        {
            // The inner dimensions must match. For example, 2x3 times 3x4 gives 2x4. Null operands
            // fail here on member access.
            if ( m1.Columns != m2.Rows )
            {
                throw new ArgumentException();
            }
            // The product is always a RectangularMatrix, whatever the operand types.
            RectangularMatrix r = new RectangularMatrix(m1.Rows,m2.Columns);
            for ( int i = 0; i < m1.Rows; i++ )
            {
                for ( int j = 0; j < m2.Columns; j++ )
                {
                    // The cell is cleared before accumulating, so the sum does not depend on the
                    // constructor's initial contents.
                    r[i,j] = 0;
                    for ( int k = 0; k < m1.Columns; k++ )
                    {
                        r[i,j] = r[i,j] + m1.Get(i,k) * m2.Get(k,j);
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Implements matrix addition
        /// </summary>
        /// <param name="m1">Matrix '1' (left side of '+')</param>
        /// <param name="m2">Matrix '2' (right side of '+')</param>
        /// <returns>Returns the sum of the two matrices</returns>
        public static Matrix operator +(Matrix m1, Matrix m2)
        {
            if ( ( m1.Rows != m2.Rows ) )
                throw new ArgumentException();
            if ( m1.Columns != m2.Columns )
                throw new ArgumentException();
            // The result starts as a copy of m1, so neither operand is modified.
            RectangularMatrix r = RectangularMatrix.Copy(m1);
            for ( int i = 0; i < m1.Rows; ++i )
                for ( int j = 0; j < m1.Columns; ++j )
                    r[i,j] = r[i,j] + m2.Get(i,j);
            return r;
        }

        /// <summary>
        /// Implements matrix substraction
        /// </summary>
        /// <param name="m1">Matrix '1' (left side of '-')</param>
        /// <param name="m2">Matrix '2' (right side of '-')</param>
        /// <returns>Returns the difference of the two matrices</returns>
        public static Matrix operator -(Matrix m1, Matrix m2)
        {
            // Subtraction builds an intermediate scaled copy of m2 and then a second matrix for
            // the sum. The dimension checks come from addition.
            return m1 + (-1 * m2);
        }

        /// <summary>
        /// Implements a matrix scaling multiplication operator
        /// </summary>
        /// <param name="m">Matrix (Left side of '*')</param>
        /// <param name="d">Scaling factor (Right side of '*')</param>
        /// <returns>Returns the scaled matrix.</returns>
        public static Matrix operator *(Matrix m, double d)
        {
            // Scaling works on a copy and always returns a new RectangularMatrix.
            RectangularMatrix r = RectangularMatrix.Copy(m);
            for ( int i = 0; i < m.Rows; ++i )
                for ( int j = 0; j < m.Columns; ++j )
                    r[i,j] = r[i,j] * d;
            return r;
        }

        /// <summary>
        /// Implements a matrix scaling multiplication operator
        /// </summary>
        /// <param name="d">Scaling factor (left side of '*')</param>
        /// <param name="m">A matrix (right side of '*')</param>
        /// <returns>Returns the scaled matrix.</returns>
        /// <remarks>This method simply implements a left-hand multiply operator and is equivalent
        /// to placing the matrix on the left side of the multiplication operator.
        /// This operator is not marked with the left hand side designation because it's a
        /// left hand operator with respect to our class. We use this in code to make
        /// the code more aesthetically pleasing to the human eye, but as it take the class
        /// reference on the right hand side of the '*' operator it's not a left-hand operator.
        /// </remarks>
        public static Matrix operator *(double d, Matrix m)
        {
            // This delegates to the matrix-first overload, so both operand orders give identical
            // results.
            return m * d;
        }

        public abstract int Rows
        {
            get;
        }

        public abstract int Columns
        {
            get;
        }

        public abstract double Get (int row, int column);

        public abstract Object Clone();

        public Matrix Transposed
        {
            get 
            {
                // A new matrix is built on every access. For example, a 3x2 matrix yields a 2x3
                // one.
                RectangularMatrix r = new RectangularMatrix (Columns,Rows);
                for ( int i = 0; i < Rows; ++i )
                    for ( int j = 0; j < Columns; ++j )
                        r[j,i] = Get(i,j);
                return r;
            }
        }
    }
}

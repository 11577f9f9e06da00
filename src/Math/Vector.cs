using System;

namespace Brimeto.Geodetic.Math
{
	/// <summary>
	///     The Vector class provides simple vector operations, right now limited to Vectors of 3 dimensions
	///     only. Vector is a class where most operators besides the most trivial ones are implemented.
	/// </summary>
	public class Vector: RectangularMatrix
	{
	    /// <summary>
	    /// Protected constructor. Needed for the Clone function.
	    /// </summary>

	    protected Vector()
        {
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="Vector"/> class of the given dimension.
        /// </summary>
        /// <param name="dimension">The dimension.</param>
	    public Vector(int dimension)
			: base(dimension, 1) {
		}

        /// <summary>
        /// Constructs a new instance of the <see cref="Vector"/> class from a simple array
        /// </summary>
        /// <param name="d">An array holding the values of the vectors.</param>
	    public Vector(double[] d)
			: base(d.Length, 1) {
			// A column vector of d.Length rows. An empty array fails in the base constructor with
			// ArgumentException.
			for (int rowIndex = 0; rowIndex < d.Length; rowIndex++) {
				this[rowIndex] = d[rowIndex];
			}
		}

        /// <summary>
        /// Creates a clone of the Vector.
        /// </summary>
        /// <returns>A deep clone of the matrix.</returns>
        public override object Clone()
        {
            // The override is required because operator + and operator * cast the clone to Vector,
            // and the base Clone returns a RectangularMatrix.
            Vector clone = new Vector(Dimension);
            for (int rowIndex = 0; rowIndex < Dimension; rowIndex++)
            {
                clone[rowIndex] = this[rowIndex];
            }
            return clone;
        }

        /// <summary>
        /// Gives/Sets the vector element at the specified row.
        /// </summary>
        /// <param name="row">The vectors row.</param>
        /// <returns>The element at the specified row.</returns>
        public double this[int row]
        {
            get
            {
                // The column is always 0, so indexing past Dimension throws
                // IndexOutOfRangeException.
                return this[row, 0];
            }
            set
            {
                this[row, 0] = value;
            }
        }
        
        /// <summary>
        /// Gets the dimension of the Vector, equal to the number of rows.
        /// </summary>
        /// <value>The dimension.</value>
		public int Dimension {
			get {
				return Rows;
			}
		}


        /// <summary>
        /// Summation of two vectors.
        /// </summary>
        /// <param name="v1">One vector.</param>
        /// <param name="v2">Another vector.</param>
        /// <returns>A new vector holding the result.</returns>
        /// <exception cref="System.ArgumentException">Vector must have the same dimension size.</exception>
		public static Vector operator+(Vector v1, Vector v2) {
			if (v1.Dimension != v2.Dimension) {
				throw new ArgumentException();
			}

		    // Working on a clone leaves v1 unchanged.
		    Vector ret = (Vector) v1.Clone();

		    for (int i = 0; i < v1.Dimension; i++) {
		        ret[i] += v2[i];
		    }

		    return ret;
		}

        /// <summary>
        /// Subtraction of two vectors.
        /// </summary>
        /// <param name="v1">One vector.</param>
        /// <param name="v2">Another vector.</param>
        /// <returns>A new vector holding the result.</returns>
        /// <exception cref="System.ArgumentException">Vector must have the same dimension size.</exception>
        public static Vector operator-(Vector v1, Vector v2)
        {
            // Builds a negated temporary first, and operator + rejects a dimension mismatch.
            return v1 + (-1d * v2);
        }

        /// <summary>
        /// Multiplies the Vectors v1 and v2 or calculates scalar product of vectors
        /// </summary>
        /// <param name="v1">The v1.</param>
        /// <param name="v2">The v2.</param>
        /// <returns>Scalar product </returns>
        public static double operator*(Vector v1, Vector v2)
        {
            // The 1×n row times the n×1 column gives a 1×1 matrix holding the dot product:
            // (1,2,3)*(4,5,6) = 32.
            return (v1.Transposed * (Matrix)v2).Get(0, 0);
        }

        /// <summary>
        /// Multiplies the Vectors v1 and v2 to a matrix m = v1 * v2.Transposed
        /// </summary>
        /// <param name="v1">The v1.</param>
        /// <param name="v2">The v2.</param>
        /// <returns>Matrix of same cross section size as Vectors</returns>
        public static Matrix operator%(Vector v1, Vector v2)
        {
            // The n×1 column times a 1×m row gives an n×m matrix: (1,2)%(3,4) = [[3,4],[6,8]].
            return v1 * v2.Transposed;
        }

        /// <summary>
        /// Multiplies a vector with a double factor.
        /// </summary>
        /// <param name="v">The vector.</param>
        /// <param name="d">The double factor.</param>
        /// <returns>The new vector holding the result.</returns>
        public static Vector operator *(Vector v, double d)
        {
            // The clone only supplies the size and type; every element is overwritten below.
            Vector ret = (Vector)v.Clone();

            for (int i = 0; i < v.Dimension; i++)
            {
                ret[i] = v[i] * d;
            }

            return ret;
        }

        /// <summary>
        /// Multiplies a vector with a double factor.
        /// </summary>
        /// <param name="d">The double factor.</param>
        /// <param name="v">The vector.</param>
        /// <returns>The new vector holding the result.</returns>
        public static Vector operator *(double d, Vector v)
        {
            return v * d;
        }

        /// <summary>
        /// Multiplies a vector with a matrix.
        /// </summary>
        /// <param name="m">The matrix.</param>
        /// <param name="v">The vector.</param>
        /// <returns>The new vector holding the result.</returns>
        public static Vector operator *(Matrix m, Vector v)
        {
            // m needs as many columns as v has rows. The first column of the product becomes the
            // new Vector.
            Matrix temp = m * (Matrix)v;

            Vector ret = new Vector(temp.Rows);
            for (int i = 0; i < temp.Rows; i++)
            {
                ret[i] = temp.Get(i, 0);
            }

            return ret;
        }
	}    // end of Vector class
}

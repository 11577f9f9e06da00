namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// This class supports the mathematical concept of matrices as well as
    /// providing general purpose linear algebra.
    /// </summary>
    public class RectangularMatrix : Matrix
    {
        #region private data
        private double[,] elements;

        #endregion
        /// <summary>
        /// Default constructor.
        /// </summary>
        protected RectangularMatrix ()
        {
            // Left null on this path; Rows, Columns and the indexer throw until elements is set.
            elements = null;
        }

        /// <summary>
        /// Creates a matrix of the specified size (dimensions).
        /// </summary>
        /// <param name="rows">Number of rows.</param>
        /// <param name="columns">Number of columns.</param>
        /// <remarks>
        /// The rows and columns are constant and will not change over the life of this object.
        /// </remarks>
        public RectangularMatrix ( int rows, int columns )
        {
            // Empty dimensions are rejected, so every constructed matrix holds at least one
            // element.
            if ( rows < 1 || columns < 1 )
                throw new System.ArgumentException();
            elements = new double [rows, columns];
            // Elements start as NaN, not 0, so any element never set shows up as NaN in later
            // results.
            SetAllElementsTo(double.NaN);
        }

        /// <summary>
        /// Static method for creating a copy of a matrix.
        /// </summary>
        /// <param name="from">Matrix to copy.</param>
        /// <returns>Returns the copy.</returns>
        public static RectangularMatrix Copy ( Matrix from )
        {
            if ( from.Rows < 1 || from.Columns < 1 )
                throw new System.ArgumentException();
            // Always builds a RectangularMatrix, even when from is a derived type.
            RectangularMatrix m = new RectangularMatrix(from.Rows,from.Columns);
            for ( int i = 0; i < from.Rows; ++i )
                for ( int j = 0; j < from.Columns; ++j )
                    m[i,j] = from.Get(i,j);
            return m;
        }

        /// <summary>
        /// The number of rows in the matrix.
        /// </summary>
        public override int Rows
        {
            get
            {
                return elements.GetLength(0);
            }
        }

        /// <summary>
        /// the number of columns in the matrix.
        /// </summary>
        public override int Columns
        {
            get
            {
                return elements.GetLength(1);
            }
        }

        /// <summary>
        /// Retrieves the value a specific point in the matrix.
        /// </summary>
        /// <param name="row">Zero-based Row on matrix</param>
        /// <param name="column">Zero-based Column on matrix</param>
        /// <returns>Value found on Row, Column</returns>
        public override double Get ( int row, int column )
        {
            return ( this [row,column] );
        }

        /// <summary>
        /// Gets and sets our matrix element
        /// </summary>
        /// <returns>the value of the element as a double.</returns>
        ///         <exception cref="System.IndexOutOfRangeException"/>
        public double this [int row, int column]
        {
            get
            {
                if ( row >= Rows || row < 0 )
                    throw new System.IndexOutOfRangeException();
                if ( column >= Columns || column < 0 )
                    throw new System.IndexOutOfRangeException();
                return elements [row,column];
            }

            set
            {
                if ( row >= Rows || row < 0 )
                    throw new System.IndexOutOfRangeException();
                if ( column >= Columns || column < 0 )
                    throw new System.IndexOutOfRangeException();
                elements [row,column] = value;
            }
        }

        /// <summary>
        /// Sets all of the elements to a specified value.
        /// </summary>
        public void SetAllElementsTo ( double d )
        {
            for ( int i = 0; i < Rows; ++i )
                for ( int j = 0; j < Columns; ++j )
                    this [i,j] = d;
        }

        /// <summary>
        /// Creates a copy of the matrix.
        /// </summary>
        /// <returns>Copy of matrix.</returns>
        public override object Clone ()
        {
            // Returns a RectangularMatrix; a derived type that needs its own type back must
            // override this, as Vector does.
            return Copy(this);
        }
    }
}

/*
 * Holds a mutable 3D Cartesian vector and the shared IVector3D helpers (Valid, Equals,
 * InnerProduct, OuterProduct, GetMagnitude, GetDirection), which Spinor3D and SpinorDual3D also
 * call. The operators cover arithmetic, the dot product (*), the cross product (^) and the &
 * product that lifts vectors into Spinor3D or SpinorDual3D. NaN marks an invalid vector: Invalid
 * and GetDirection of a zero or NaN vector give all-NaN components, and a NaN makes * fall back to
 * a 2D dot product. AngleBetween turns two directions into a bivector: the angle times the
 * direction of the cross product's dual.
 */
using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Represents a 3D cartesian vector.
    /// </summary>
    public struct Vector3D : IVector3D
    {
        /// <summary>
        /// Public mutable fields; a NaN in any of them makes Valid and Is3D false.
        /// </summary>
        public double x;
        public double y;
        public double z;

        /// <summary>
        /// Right-handed cross product, so (1,0,0) x (0,1,0) gives (0,0,1); OuterProduct below takes
        /// its operands in the opposite order.
        /// </summary>
        public static Vector3D CrossProduct(ref Vector3D vector1, ref Vector3D vector2)
        {
            return new Vector3D(
                vector1.y * vector2.z - vector1.z * vector2.y,
                vector1.z * vector2.x - vector1.x * vector2.z,
                vector1.x * vector2.y - vector1.y * vector2.x);
        }

        public static double DotProduct(ref Vector3D vector1, ref Vector3D vector2)
        {
            return vector1.x * vector2.x + vector1.y * vector2.y + vector1.z * vector2.z;
        }

        /// <summary>
        /// Returns if this is a 3D or 2D vector.
        /// </summary>
        public bool Is3D
        {
            get
            {
                // False when any component is NaN; the * operator then uses only x and y.
                return !double.IsNaN(this.x) && !double.IsNaN(this.y) && !double.IsNaN(this.z);
            }
        }

        public Vector Vector
        {
            get
            {
                // Copies the components into the library Vector type used by the % operator.
                return new Vector(new double[] { this.x, this.y, this.z });
            }
        }

        #region Operators

        public static Vector3D operator -(Vector3D vector)
        {
            return new Vector3D(-vector.x, -vector.y, -vector.z);
        }

        public static Vector3D operator -(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(lhs.x - rhs.x, lhs.y - rhs.y, lhs.z - rhs.z);
        }

        public static Vector3D operator +(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(lhs.x + rhs.x, lhs.y + rhs.y, lhs.z + rhs.z);
        }

        /// <summary>
        /// Gets the inner product of the two vectors.
        /// </summary>
        public static double operator *(Vector3D lhs, Vector3D rhs)
        {
            // If either side has a NaN component, the z terms are skipped, so (1, 2, NaN) * (3, 4,
            // 5) gives 11; a NaN in x or y still gives NaN.
            return lhs.Is3D && rhs.Is3D ? DotProduct(ref lhs, ref rhs) : lhs.x * rhs.x + lhs.y * rhs.y;
        }

        public static Vector3D operator ^(Vector3D lhs, Vector3D rhs)
        {
            return CrossProduct(ref lhs, ref rhs);
        }

        public static Matrix operator %(Vector3D lhs, Vector3D rhs)
        {
            // Delegates to the % operator of the library Vector type, which returns a Matrix.
            return lhs.Vector % rhs.Vector;
        }

        public static Vector3D operator *(double lhs, Vector3D rhs)
        {
            return new Vector3D(lhs * rhs.x, lhs * rhs.y, lhs * rhs.z);
        }

        public static Vector3D operator *(Vector3D lhs, double rhs)
        {
            return new Vector3D(lhs.x * rhs, lhs.y * rhs, lhs.z * rhs);
        }

        public static Vector3D operator /(Vector3D vector, double scalar)
        {
            // Multiplies by the reciprocal; a zero divisor gives infinite components, or NaN where
            // a component is also zero.
            var reciprocal = 1.0 / scalar;
            return new Vector3D(vector.x * reciprocal, vector.y * reciprocal, vector.z * reciprocal);
        }

        public static Spinor3D operator &(Vector3D lhs, Vector3D rhs)
        {
            // The scalar is lhs * rhs, including its 2D fallback, and the bivector is lhs x rhs
            // because OuterProduct reverses its arguments; (1,0,0) & (0,1,0) gives (0, 0, 0, 1).
            return new Spinor3D(lhs * rhs, OuterProduct(rhs, lhs));
        }

        public static SpinorDual3D operator &(Vector3D lhs, BiVector3D rhs)
        {
            // The vector part is B x v and the trivector is v . B.
            return new SpinorDual3D(OuterProduct(lhs, rhs), InnerProduct(lhs, rhs));
        }

        public static SpinorDual3D operator &(Vector3D lhs, Spinor3D rhs)
        {
            // The vector part is s v + B x v and the trivector is v . B.
            var outer = OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                lhs.x * rhs.scalar + outer[0],
                lhs.y * rhs.scalar + outer[1],
                lhs.z * rhs.scalar + outer[2],
                InnerProduct(lhs, rhs));
        }

        #endregion Operators

        #region Constructors

        public Vector3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// values must hold at least three elements; any beyond three are ignored.
        /// </summary>
        public Vector3D(double[] values)
            : this(values[0], values[1], values[2])
        {
        }

        #endregion Constructors

        #region IVector3D

        public double X
        {
            get
            {
                return this.x;
            }
        }

        public double Y
        {
            get
            {
                return this.y;
            }
        }

        public double Z
        {
            get
            {
                return this.z;
            }
        }

        public bool IsValid
        {
            get
            {
                return Valid(this);
            }
        }

        public double Magnitude
        {
            get
            {
                return GetMagnitude(this);
            }
        }

        public Vector3D Direction
        {
            get
            {
                // Unit vector in the same direction, or all NaN for a zero or NaN vector, as
                // decided in GetDirection.
                return new Vector3D(GetDirection(this));
            }
        }

        public BiVector3D Dual
        {
            get
            {
                // The same components read as a BiVector3D; AngleBetween uses this to turn the
                // cross product into a rotation bivector.
                return new BiVector3D(this.x, this.y, this.z);
            }
        }

        #endregion IVector3D

        public override bool Equals(object comparison)
        {
            // Only a boxed Vector3D can match; the components are then compared through the static
            // Equals.
            return comparison is Vector3D ? Equals(this, (IVector3D)comparison) : false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() + this.x.GetHashCode() + this.y.GetHashCode() + this.z.GetHashCode();
        }

        /// <summary>
        /// Resolves the angle between the two input vectors.
        /// </summary>
        public static BiVector3D AngleBetween(Vector3D fromVec, Vector3D intoVec)
        {
            const double epsilon = 2.220446049250313e-16;

            // Both inputs are normalized first, so only their directions matter; a zero-length
            // input gives NaN dot and cross products and a NaN theta.
            Vector3D from = fromVec.Direction, into = intoVec.Direction;
            double innerProd = from * into;
            Vector3D crossProd = from ^ into;
            double magnitude = crossProd.Magnitude, theta;
            BiVector3D dual, direction;

            // Parallel or opposite directions leave the cross product with no usable axis.
            if (Math.Abs(magnitude) < epsilon)
            {
                // Same direction: no rotation is needed.
                if (Math.Abs(innerProd - 1.0) < epsilon)
                {
                    return BiVector3D.Zero;
                }

                // The helper axis is x when from.x is small and y otherwise, so it is never
                // parallel to from and the new cross product is nonzero. magnitude is not
                // recomputed, so theta stays near pi.
                if (innerProd < 0.0)
                {
                    // Opposite vectors: half a turn about an axis perpendicular to them.
                    crossProd = from ^ (Math.Abs(from.x) < 0.5 ? new Vector3D(1.0, 0.0, 0.0) : new Vector3D(0.0, 1.0, 0.0));
                }
            }

            // Atan2 of the sine and cosine gives a value in [0, pi]; from (1,0,0) to (0,1,0) the
            // cross product is (0,0,1), theta is pi/2 and the result is pi/2 along z.
            theta = Math.Atan2(magnitude, innerProd);
            dual = crossProd.Dual;
            direction = dual.Direction;
            return theta * direction;
        }

        public override string ToString()
        {
            return string.Format("Vector:{0}, {1}, {2}", this.x, this.y, this.z);
        }

        #region IVector3D

        /// <summary>
        /// Checks only for NaN; infinite components pass.
        /// </summary>
        public static bool Valid(IVector3D vector)
        {
            return !double.IsNaN(vector.X) && !double.IsNaN(vector.Y) && !double.IsNaN(vector.Z);
        }

        public static bool Equals(IVector3D vec1, IVector3D vec2)
        {
            // Each component is compared by DoubleComparer with 13 significant digits and 1e-12;
            // any IVector3D is accepted, so a spinor's bivector part can be compared with a
            // vector.
            return DoubleComparer.Equals(vec1.X, vec2.X, DoubleComparer.SignificantDigits._13, 1e-12) && DoubleComparer.Equals(vec1.Y, vec2.Y, DoubleComparer.SignificantDigits._13, 1e-12) && DoubleComparer.Equals(vec1.Z, vec2.Z, DoubleComparer.SignificantDigits._13, 1e-12);
        }

        public static Vector3D Zero
        {
            get
            {
                return new Vector3D(0.0, 0.0, 0.0);
            }
        }

        public static Vector3D Invalid
        {
            get
            {
                return new Vector3D(double.NaN, double.NaN, double.NaN);
            }
        }

        /// <summary>
        /// Dot product over X, Y and Z of any IVector3D, so for a Spinor3D only the bivector part
        /// counts.
        /// </summary>
        public static double InnerProduct(IVector3D vector1, IVector3D vector2)
        {
            return vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z;
        }

        public static double[] OuterProduct(IVector3D vector1, IVector3D vector2)
        {
            // Returns vector2 x vector1, the reverse of CrossProduct: OuterProduct((1,0,0),
            // (0,1,0)) gives (0, 0, -1). Every & operator relies on this order.
            return new double[] { vector1.Z * vector2.Y - vector1.Y * vector2.Z, vector1.X * vector2.Z - vector1.Z * vector2.X, vector1.Y * vector2.X - vector1.X * vector2.Y };
        }

        public static double GetMagnitude(IVector3D vector)
        {
            return System.Math.Sqrt(Vector3D.InnerProduct(vector, vector));
        }

        public static double[] GetDirection(IVector3D vector)
        {
            double magnitude = GetMagnitude(vector);
            // A NaN magnitude means some component is NaN, so all NaN is returned instead of
            // dividing.
            if (double.IsNaN(magnitude))
            {
                return new double[] { double.NaN, double.NaN, double.NaN };
            }

            // double.Epsilon is the smallest positive double, so only a zero or smallest-subnormal
            // magnitude lands here, and no direction exists.
            if (magnitude <= double.Epsilon)
            {
                return new double[] { double.NaN, double.NaN, double.NaN };
            }

            // For example, (3, 0, 4) has magnitude 5 and direction (0.6, 0, 0.8).
            var directionMagnitude = 1.0 / magnitude;
            return new double[]
                {
                    directionMagnitude * vector.X,
                    directionMagnitude * vector.Y,
                    directionMagnitude * vector.Z
                };
        }

        #endregion IVector3D
    }
}

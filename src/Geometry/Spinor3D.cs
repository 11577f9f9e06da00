/*
 * Stores a scalar and three bivector components, and implements a geometric-algebra product (the &
 * operators) with vectors, bivectors, SpinorDual3D values and other spinors. Rotation works by
 * sandwiching a vector between the reversed spinor and the spinor in RotateCCW. That yields a
 * SpinorDual3D whose vector part is kept, while MatrixCW builds the matching 3x3 matrix directly
 * from the four components. Exponential turns a bivector into a spinor, Logarithm goes back, and
 * GetAngle doubles the logarithm to a full angle. A NaN in any component marks the spinor invalid,
 * and both rotation paths then act as the identity.
 */
using System;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Represents a spinor, a composition of a scalar and a 3D bivector.
    /// </summary>
    public struct Spinor3D : IVector3D
    {
        /// <summary>
        /// The fields are public and mutable; the X, Y and Z properties and the IVector3D helpers
        /// in Vector3D read the same storage.
        /// </summary>
        public double scalar;
        public double x;
        public double y;
        public double z;

        /// <summary>
        /// Used by the single-bivector constructor to take over the spinor that Exponential
        /// returns.
        /// </summary>
        public Spinor3D(Spinor3D spinor)
            : this(spinor.scalar, spinor.x, spinor.y, spinor.z)
        {
        }

        public Spinor3D(double scalar, double x, double y, double z)
        {
            this.scalar = scalar;
            this.x = x;
            this.y = y;
            this.z = z;
        }

        #region Constructors

        /// <summary>
        /// values must hold at least three elements; only the first three are read.
        /// </summary>
        public Spinor3D(double scalar, double[] values)
            : this(scalar, values[0], values[1], values[2])
        {
        }

        /// <summary>
        /// Creates a Spinor3D from the exponential of a half BiVector.
        /// </summary>
        public Spinor3D(BiVector3D biVector)
            : this(Exponential(0.5 * biVector))
        {
        }

        /// <summary>
        /// Copies the bivector components unscaled, unlike the single-argument bivector
        /// constructor, which exponentiates half of the bivector.
        /// </summary>
        public Spinor3D(double scalar, BiVector3D biVector)
            : this(scalar, biVector.x, biVector.y, biVector.z)
        {
        }

        #endregion Constructors

        public double Scalar
        {
            get
            {
                return this.scalar;
            }

            set
            {
                this.scalar = value;
            }
        }

        /// <summary>
        /// Builds a new BiVector3D from the components, so changing the result leaves this spinor
        /// unchanged.
        /// </summary>
        public BiVector3D BiVector
        {
            get
            {
                return new BiVector3D(this.x, this.y, this.z);
            }
        }

        /// <summary>
        /// Gets whether or not the spinor is valid (i.e. contains no non-a-numbers and the bivector is valid).
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Vector3D.Valid reads X, Y and Z through IVector3D and checks only for NaN, so
                // infinite components still count as valid.
                return !double.IsNaN(this.scalar) && Vector3D.Valid(this);
            }
        }

        /// <summary>
        /// Converts the object to a Spinor3D in the reverse direction.
        /// </summary>
        public Spinor3D Reverse
        {
            get
            {
                // Negates only the bivector part. A spinor times its reverse under & has scalar s²
                // + x² + y² + z² and a zero bivector, so for a unit spinor the reverse is its
                // inverse.
                return new Spinor3D(this.scalar, -this.x, -this.y, -this.z);
            }
        }

        /// <summary>
        /// Converts the Spinor3D to a 3X3 counter clockwise rotation matrix.
        /// </summary>
        public double[,] MatrixCCW
        {
            get
            {
                // Reversing flips the sign of only the scalar-times-bivector terms, which swaps
                // each off-diagonal pair, so the result is the transpose of MatrixCW.
                return this.Reverse.MatrixCW;
            }
        }

        /// <summary>
        /// Converts the Spinor3D to a 3X3 clockwise rotation matrix.
        /// </summary>
        public double[,] MatrixCW
        {
            get
            {
                double[,] returnVal = new double[3, 3];
                double scalarSquared;
                double xSquared;
                double ySquared;
                double zSquared;
                double scaY;
                double yZ;
                double scaX;
                double xY;
                double xZ;
                double scaZ;
                // An invalid spinor yields the identity matrix instead of spreading NaN into every
                // entry.
                if (!this.IsValid)
                {
                    returnVal[0, 0] = 1.0;
                    returnVal[0, 1] = 0.0;
                    returnVal[0, 2] = 0.0;
                    returnVal[1, 0] = 0.0;
                    returnVal[1, 1] = 1.0;
                    returnVal[1, 2] = 0.0;
                    returnVal[2, 0] = 0.0;
                    returnVal[2, 1] = 0.0;
                    returnVal[2, 2] = 1.0;
                    return returnVal;
                }

                // The squares and pairwise products are computed once and shared by the nine
                // entries below.
                scalarSquared = this.scalar * this.scalar;
                xSquared = this.x * this.x;
                ySquared = this.y * this.y;
                zSquared = this.z * this.z;

                scaY = this.scalar * this.y;
                yZ = this.y * this.z;

                scaX = this.scalar * this.x;
                xY = this.x * this.y;

                xZ = this.x * this.z;
                scaZ = this.scalar * this.z;

                // For scalar cos(t/2) and z = sin(t/2), the entries reduce to [[cos t, sin t, 0],
                // [-sin t, cos t, 0], [0, 0, 1]]; with t = 90 degrees, [0,1] is 1 and [1,0] is -1.
                // For a spinor whose Magnitude is not 1, every entry is scaled by Magnitude
                // squared.
                returnVal[0, 0] = scalarSquared + xSquared - ySquared - zSquared;
                returnVal[0, 1] = 2.0 * (xY + scaZ);
                returnVal[0, 2] = 2.0 * (xZ - scaY);

                returnVal[1, 0] = 2.0 * (xY - scaZ);
                returnVal[1, 1] = scalarSquared - xSquared + ySquared - zSquared;
                returnVal[1, 2] = 2.0 * (yZ + scaX);

                returnVal[2, 0] = 2.0 * (xZ + scaY);
                returnVal[2, 1] = 2.0 * (yZ - scaX);
                returnVal[2, 2] = scalarSquared - xSquared - ySquared + zSquared;

                return returnVal;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() + this.scalar.GetHashCode() + this.x.GetHashCode() + this.y.GetHashCode() + this.z.GetHashCode();
        }

        /// <summary>
        /// Gets the magnitude (or modulus) of the spinor.
        /// </summary>
        public double Magnitude
        {
            get
            {
                // Square root of the sum of all four squared components; for example, (0.6, 0, 0,
                // 0.8) has magnitude 1.
                return System.Math.Sqrt(this.scalar * this.scalar + Vector3D.InnerProduct(this, this));
            }
        }

        public BiVector3D GetAngle()
        {
            // Logarithm gives the half-angle bivector, so doubling it gives the full rotation; a
            // log bivector of pi/2 along z becomes pi along z. The log-magnitude scalar is
            // dropped.
            return 2.0 * this.Logarithm().BiVector;
        }

        /// <summary>
        /// Gets the exponential of the bivector, resulting in the spinor.
        /// </summary>
        public static Spinor3D Exponential(BiVector3D biVector)
        {
            double magnitude = biVector.Magnitude;
            // Below this threshold the input counts as zero and the identity (1, zero bivector) is
            // returned, which avoids dividing by the magnitude below.
            if (magnitude < 2.2250738e-308)
            {
                return new Spinor3D(1.0, BiVector3D.Zero);
            }

            // The scalar becomes cos m and the bivector is rescaled to length sin m; for example,
            // a bivector of magnitude pi/2 along z gives (0, 0, 0, 1).
            return new Spinor3D(System.Math.Cos(magnitude), 1.0 / magnitude * System.Math.Sin(magnitude) * biVector);
        }

        /// <summary>
        /// Gets the logarithm of the spinor as a spinor for angular rate applications.
        /// </summary>
        public Spinor3D Logarithm()
        {
            double theta;
            BiVector3D bivector = this.BiVector;

            // The bivector length comes from the negated BiVector3D self-product.
            var bivectorMagnitude = Math.Sqrt(-bivector * bivector);

            const double epsilon = 2.2250738e-15;
            // With an effectively zero bivector the axis cannot be recovered. A negative scalar
            // then returns an all-NaN spinor; otherwise the result is (ln Magnitude, zero
            // bivector).
            if (bivectorMagnitude < epsilon)
            {
                if (this.scalar < 0.0)
                {
                    return new Spinor3D(double.NaN, BiVector3D.Invalid);
                }
                else
                {
                    return new Spinor3D(System.Math.Log(this.Magnitude), BiVector3D.Zero);
                }
            }

            // Atan2 with a non-negative first argument gives the half angle in [0, pi]. It also
            // works for non-unit spinors, because both arguments scale together.
            theta = System.Math.Atan2(bivectorMagnitude, this.Scalar);

            // The scalar is the log of the magnitude (0 for a unit spinor), and the bivector keeps
            // its direction but is rescaled by theta over its length.
            return new Spinor3D(System.Math.Log(this.Magnitude), bivector * (theta / bivectorMagnitude));
        }

        public Vector3D RotateCCW(Vector3D vector)
        {
            // Reverse & vector gives a SpinorDual3D, and & this gives another; only its vector
            // part is returned and the trivector is dropped. An invalid spinor returns the input
            // unchanged.
            return this.IsValid ? (this.Reverse & vector & this).Vector : vector;
        }

        #region Operators

        public static Spinor3D operator *(Spinor3D lhs, double rhs)
        {
            // Scales the scalar and the bivector by the same factor, so Magnitude scales by the
            // absolute value of rhs.
            return new Spinor3D(lhs.scalar * rhs, lhs.BiVector * rhs);
        }

        public static Spinor3D operator *(double lhs, Spinor3D rhs)
        {
            return new Spinor3D(rhs.scalar * lhs, rhs.BiVector * lhs);
        }

        public static SpinorDual3D operator &(Spinor3D lhs, Vector3D rhs)
        {
            // OuterProduct(a, b) returns b x a, so the vector part is s v + v x B and the
            // trivector is B . v.
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                lhs.Scalar * rhs.x + outer[0],
                lhs.Scalar * rhs.y + outer[1],
                lhs.Scalar * rhs.z + outer[2],
                Vector3D.InnerProduct(lhs, rhs));
        }

        public static Spinor3D operator &(Spinor3D lhs, BiVector3D rhs)
        {
            // The scalar is -(B . b) and the bivector is s b + b x B; for example, (0, 1, 0, 0) &
            // bivector (0, 1, 0) gives (0, 0, 0, -1).
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new Spinor3D(
                -Vector3D.InnerProduct(lhs, rhs),
                lhs.Scalar * rhs.x + outer[0],
                lhs.Scalar * rhs.y + outer[1],
                lhs.Scalar * rhs.z + outer[2]);
        }

        public static Spinor3D operator &(Spinor3D lhs, Spinor3D rhs)
        {
            // The scalar is s1 s2 - B1 . B2 and the bivector is s1 B2 + s2 B1 + B2 x B1. (0, 1, 0,
            // 0) & (0, 0, 1, 0) gives (0, 0, 0, -1), but the reverse order gives (0, 0, 0, 1), so
            // the product is not commutative.
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new Spinor3D(
                lhs.Scalar * rhs.Scalar - Vector3D.InnerProduct(lhs, rhs),
                lhs.Scalar * rhs.x + lhs.x * rhs.Scalar + outer[0],
                lhs.Scalar * rhs.y + lhs.y * rhs.Scalar + outer[1],
                lhs.Scalar * rhs.z + lhs.z * rhs.Scalar + outer[2]);
        }

        public static SpinorDual3D operator &(Spinor3D lhs, SpinorDual3D rhs)
        {
            // The vector part is s v - T B + v x B and the trivector is s T + B . v, where T is
            // rhs.TriVector.
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                lhs.Scalar * rhs.x - lhs.x * rhs.TriVector + outer[0],
                lhs.Scalar * rhs.y - lhs.y * rhs.TriVector + outer[1],
                lhs.Scalar * rhs.z - lhs.z * rhs.TriVector + outer[2],
                lhs.Scalar * rhs.TriVector + Vector3D.InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// Component-wise; sums and differences of unit spinors are generally not unit, so a
        /// MatrixCW built from them is scaled.
        /// </summary>
        public static Spinor3D operator +(Spinor3D lhs, Spinor3D rhs)
        {
            return new Spinor3D(
                lhs.Scalar + rhs.Scalar,
                lhs.x + rhs.x,
                lhs.y + rhs.y,
                lhs.z + rhs.z);
        }

        public static Spinor3D operator -(Spinor3D lhs, Spinor3D rhs)
        {
            return new Spinor3D(
                lhs.Scalar - rhs.Scalar,
                lhs.x - rhs.x,
                lhs.y - rhs.y,
                lhs.z - rhs.z);
        }

        /// <summary>
        /// Negating all four components leaves MatrixCW unchanged, because every matrix entry is a
        /// product of two components.
        /// </summary>
        public static Spinor3D operator -(Spinor3D rhs)
        {
            return new Spinor3D(
                -rhs.scalar,
                -rhs.x,
                -rhs.y,
                -rhs.z);
        }

        #endregion Operators

        public override string ToString()
        {
            // The bivector part is formatted by BiVector3D's own ToString.
            return string.Format("Scalar:{0} {1}", this.scalar, this.BiVector);
        }

        #region IVector3D

        /// <summary>
        /// X, Y and Z expose the bivector components, so the Vector3D helpers can treat the
        /// bivector as a vector; the setters are private.
        /// </summary>
        public double X
        {
            get
            {
                return this.x;
            }

            private set
            {
                this.x = value;
            }
        }

        public double Y
        {
            get
            {
                return this.y;
            }

            private set
            {
                this.y = value;
            }
        }

        public double Z
        {
            get
            {
                return this.z;
            }

            private set
            {
                this.z = value;
            }
        }

        #endregion IVector3D
    }
}

/*
 * Holds the vector-plus-trivector results of the & products that mix Spinor3D with vectors; it is
 * a class, so instances are shared by reference. Its & with a Spinor3D completes the sandwich in
 * Spinor3D.RotateCCW. Equals compares components the way Vector3D.Equals does.
 */
using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Represents the dual of a spinor, containing a 3D vector and a trivector.
    /// </summary>
    public class SpinorDual3D : IVector3D
    {
        /// <summary>
        /// Public mutable fields; TriVector and X/Y/Z are read-only views of them.
        /// </summary>
        public double x;
        public double y;
        public double z;
        public double triVector;

        public SpinorDual3D(double x, double y, double z, double triVector)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.triVector = triVector;
        }

        /// <summary>
        /// values must hold at least three elements; Vector3D passes OuterProduct results through
        /// this constructor.
        /// </summary>
        public SpinorDual3D(double[] values, double triVector)
            : this(values[0], values[1], values[2], triVector)
        {
        }

        /// <summary>
        /// Gets the TriVector of the SpinorDual3D (i.e. the scalar).
        /// </summary>
        public double TriVector
        {
            get
            {
                return this.triVector;
            }
        }

        /// <summary>
        /// Gets the Vector of the SpinorDual3D.
        /// </summary>
        public Vector3D Vector
        {
            get
            {
                return new Vector3D(this.x, this.y, this.z);
            }
        }

        public override bool Equals(object comparison)
        {
            var o = comparison as SpinorDual3D;
            // Only another SpinorDual3D can match; the vector and the trivector are compared with
            // the same DoubleComparer arguments.
            return o != null && Vector3D.Equals(this, o) && DoubleComparer.Equals(this.triVector, o.triVector, DoubleComparer.SignificantDigits._13, 1e-12);
        }

        public override int GetHashCode()
        {
            return this.x.GetHashCode() + this.y.GetHashCode() + this.z.GetHashCode() + this.triVector.GetHashCode();
        }

        public static SpinorDual3D operator &(SpinorDual3D lhs, Spinor3D rhs)
        {
            // With outer = B x v, the vector part is v s - T B + B x v and the trivector is T s +
            // v . B.
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                lhs.x * rhs.Scalar - lhs.TriVector * rhs.x + outer[0],
                lhs.y * rhs.Scalar - lhs.TriVector * rhs.y + outer[1],
                lhs.z * rhs.Scalar - lhs.TriVector * rhs.z + outer[2],
                lhs.TriVector * rhs.Scalar + Vector3D.InnerProduct(lhs, rhs));
        }

        public override string ToString()
        {
            return string.Format("{0}, TriVector:{1}", this.Vector, this.TriVector);
        }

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

        #endregion IVector3D
    }
}

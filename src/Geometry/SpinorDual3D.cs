using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Represents the dual of a spinor, containing a 3D vector and a trivector.
    /// </summary>
    public class SpinorDual3D : IVector3D
    {
        public double f;
        public double g;
        public double h;
        public double triVector;

        public SpinorDual3D(double f, double g, double h, double triVector)
        {
            this.f = f;
            this.g = g;
            this.h = h;
            this.triVector = triVector;
        }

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
                return new Vector3D(this.f, this.g, this.h);
            }
        }

        public override bool Equals(object comparison)
        {
            var o = comparison as SpinorDual3D;
            return o != null && Vector3D.Equals(this, o) && DoubleComparer.Equals(this.triVector, ((SpinorDual3D)comparison).triVector, DoubleComparer.SignificantDigits._13, 1e-12);
        }

        public override int GetHashCode()
        {
            return this.f.GetHashCode() + this.g.GetHashCode() + this.h.GetHashCode() + this.triVector.GetHashCode();
        }

        public static SpinorDual3D operator &(SpinorDual3D lhs, Spinor3D rhs)
        {
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                lhs.f * rhs.Scalar - lhs.TriVector * rhs.f + outer[0],
                lhs.g * rhs.Scalar - lhs.TriVector * rhs.g + outer[1],
                lhs.h * rhs.Scalar - lhs.TriVector * rhs.h + outer[2],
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
                return this.f;
            }
        }

        public double Y
        {
            get
            {
                return this.g;
            }
        }

        public double Z
        {
            get
            {
                return this.h;
            }
        }

        #endregion IVector3D
    }
}

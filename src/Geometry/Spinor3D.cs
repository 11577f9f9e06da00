using System;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Represents a spinor, a composition of a scalar and a 3D bivector.
    /// </summary>
    public struct Spinor3D : IVector3D
    {
        public double scalar;
        public double f;
        public double g;
        public double h;

        public Spinor3D(Spinor3D spinor)
            : this(spinor.scalar, spinor.f, spinor.g, spinor.h)
        {
        }

        public Spinor3D(double scalar, double f, double g, double h)
        {
            this.scalar = scalar;
            this.f = f;
            this.g = g;
            this.h = h;
        }

        #region Constructors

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

        public Spinor3D(double scalar, BiVector3D biVector)
            : this(scalar, biVector.f, biVector.g, biVector.h)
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

        public BiVector3D BiVector
        {
            get
            {
                return new BiVector3D(this.f, this.g, this.h);
            }
        }

        /// <summary>
        /// Gets whether or not the spinor is valid (i.e. contains no non-a-numbers and the bivector is valid).
        /// </summary>
        public bool IsValid
        {
            get
            {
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
                return new Spinor3D(this.scalar, -this.f, -this.g, -this.h);
            }
        }

        /// <summary>
        /// Converts the Spinor3D to a 3X3 counter clockwise rotation matrix.
        /// </summary>
        public double[,] MatrixCCW
        {
            get
            {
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
                double fSquared;
                double gSquared;
                double hSquared;
                double scaG;
                double gH;
                double scaF;
                double fG;
                double fH;
                double scaH;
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

                scalarSquared = this.scalar * this.scalar;
                fSquared = this.f * this.f;
                gSquared = this.g * this.g;
                hSquared = this.h * this.h;

                scaG = this.scalar * this.g;
                gH = this.g * this.h;

                scaF = this.scalar * this.f;
                fG = this.f * this.g;

                fH = this.f * this.h;
                scaH = this.scalar * this.h;

                returnVal[0, 0] = scalarSquared + fSquared - gSquared - hSquared;
                returnVal[0, 1] = 2.0 * (fG + scaH);
                returnVal[0, 2] = 2.0 * (fH - scaG);

                returnVal[1, 0] = 2.0 * (fG - scaH);
                returnVal[1, 1] = scalarSquared - fSquared + gSquared - hSquared;
                returnVal[1, 2] = 2.0 * (gH + scaF);

                returnVal[2, 0] = 2.0 * (fH + scaG);
                returnVal[2, 1] = 2.0 * (gH - scaF);
                returnVal[2, 2] = scalarSquared - fSquared - gSquared + hSquared;

                return returnVal;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() + this.scalar.GetHashCode() + this.f.GetHashCode() + this.g.GetHashCode() + this.h.GetHashCode();
        }

        /// <summary>
        /// Gets the magnitude (or modulus) of the spinor.
        /// </summary>
        public double Magnitude
        {
            get
            {
                return System.Math.Sqrt(this.scalar * this.scalar + Vector3D.InnerProduct(this, this));
            }
        }

        public BiVector3D GetAngle()
        {
            return 2.0 * this.Logarithm().BiVector;
        }

        /// <summary>
        /// Gets the exponential of the bivector, resulting in the spinor.
        /// </summary>
        public static Spinor3D Exponential(BiVector3D biVector)
        {
            double magnitude = biVector.Magnitude;
            if (magnitude < 2.2250738e-308)
            {
                return new Spinor3D(1.0, BiVector3D.Zero);
            }

            return new Spinor3D(System.Math.Cos(magnitude), 1.0 / magnitude * System.Math.Sin(magnitude) * biVector);
        }

        /// <summary>
        /// Gets the logarithm of the spinor as a spinor for angular rate applications.
        /// </summary>
        public Spinor3D Logarithm()
        {
            double thetaByMagnitude;
            BiVector3D bivector = this.BiVector;

            var thetaByMagnitudeSqrd = Math.Sqrt(-bivector * bivector);

            const double epsilon = 2.2250738e-15;
            if (thetaByMagnitudeSqrd < epsilon)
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

            thetaByMagnitude = System.Math.Atan2(thetaByMagnitudeSqrd, this.Scalar);

            return new Spinor3D(System.Math.Log(this.Magnitude), bivector * (thetaByMagnitude / thetaByMagnitudeSqrd));
        }

        public Vector3D RotateCCW(Vector3D vector)
        {
            return this.IsValid ? (this.Reverse & vector & this).Vector : vector;
        }

        #region Operators

        public static Spinor3D operator *(Spinor3D lhs, double rhs)
        {
            return new Spinor3D(lhs.scalar * rhs, lhs.BiVector * rhs);
        }

        public static Spinor3D operator *(double lhs, Spinor3D rhs)
        {
            return new Spinor3D(rhs.scalar * lhs, rhs.BiVector * lhs);
        }

        public static SpinorDual3D operator &(Spinor3D lhs, Vector3D rhs)
        {
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                lhs.Scalar * rhs.f + outer[0],
                lhs.Scalar * rhs.g + outer[1],
                lhs.Scalar * rhs.h + outer[2],
                Vector3D.InnerProduct(lhs, rhs));
        }

        public static Spinor3D operator &(Spinor3D lhs, BiVector3D rhs)
        {
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new Spinor3D(
                -Vector3D.InnerProduct(lhs, rhs),
                lhs.Scalar * rhs.f + outer[0],
                lhs.Scalar * rhs.g + outer[1],
                lhs.Scalar * rhs.h + outer[2]);
        }

        public static Spinor3D operator &(Spinor3D lhs, Spinor3D rhs)
        {
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new Spinor3D(
                lhs.Scalar * rhs.Scalar - Vector3D.InnerProduct(lhs, rhs),
                lhs.Scalar * rhs.f + lhs.f * rhs.Scalar + outer[0],
                lhs.Scalar * rhs.g + lhs.g * rhs.Scalar + outer[1],
                lhs.Scalar * rhs.h + lhs.h * rhs.Scalar + outer[2]);
        }

        public static SpinorDual3D operator &(Spinor3D lhs, SpinorDual3D rhs)
        {
            var outer = Vector3D.OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                lhs.Scalar * rhs.f - lhs.f * rhs.TriVector + outer[0],
                lhs.Scalar * rhs.g - lhs.g * rhs.TriVector + outer[1],
                lhs.Scalar * rhs.h - lhs.h * rhs.TriVector + outer[2],
                lhs.Scalar * rhs.TriVector + Vector3D.InnerProduct(lhs, rhs));
        }

        public static Spinor3D operator +(Spinor3D lhs, Spinor3D rhs)
        {
            return new Spinor3D(
                lhs.Scalar + rhs.Scalar,
                lhs.f + rhs.f,
                lhs.g + rhs.g,
                lhs.h + rhs.h);
        }

        public static Spinor3D operator -(Spinor3D lhs, Spinor3D rhs)
        {
            return new Spinor3D(
                lhs.Scalar - rhs.Scalar,
                lhs.f - rhs.f,
                lhs.g - rhs.g,
                lhs.h - rhs.h);
        }

        public static Spinor3D operator -(Spinor3D rhs)
        {
            return new Spinor3D(
                -rhs.scalar,
                -rhs.f,
                -rhs.g,
                -rhs.h);
        }

        #endregion Operators

        public override string ToString()
        {
            return string.Format("Scalar:{0} {1}", this.scalar, this.BiVector);
        }

        #region IVector3D

        public double X
        {
            get
            {
                return this.f;
            }

            private set
            {
                this.f = value;
            }
        }

        public double Y
        {
            get
            {
                return this.g;
            }

            private set
            {
                this.g = value;
            }
        }

        public double Z
        {
            get
            {
                return this.h;
            }

            private set
            {
                this.h = value;
            }
        }

        #endregion IVector3D
    }
}

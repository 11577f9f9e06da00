namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Immutable 3D bivector in Clifford (Geometric) algebra.
    /// </summary>
    public struct BiVector3D : IVector3D
    {
        /// <summary>
        /// Bivector X component.
        /// </summary>
        public double x;

        /// <summary>
        /// Bivector Y component.
        /// </summary>
        public double y;

        /// <summary>
        /// Bivector Z component.
        /// </summary>
        public double z;

        /// <summary>
        /// Create a 3D bivector with the same values as the specified vector.
        /// </summary>
        /// <param name="vector">Vector whose values used.</param>
        public BiVector3D(BiVector3D vector)
            : this(vector.x, vector.y, vector.z)
        {
        }

        /// <summary>
        /// Create a 3D bivector with the given components.
        /// </summary>
        /// <param name="x">X component of the bivector.</param>
        /// <param name="y">Y component of the bivector.</param>
        /// <param name="z">Z component of the bivector.</param>
        public BiVector3D(double x, double y, double z)
        {
            // Components are not checked, so NaN is allowed; Invalid relies on that.
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Create a 3D vector using a 3-element array
        /// where the elements are in order x, y, z.
        /// </summary>
        /// <param name="values">Three element array holding the three vector
        ///   components.</param>
        public BiVector3D(double[] values)
            : this(values[0], values[1], values[2])
        {
        }

        /// <summary>
        /// Make a copy of this vector.
        /// </summary>
        /// <returns>A new vector whose values are copied from this vector.</returns>
        public BiVector3D Clone()
        {
            // As a struct, plain assignment already copies; Clone gives the same result.
            return new BiVector3D(x, y, z);
        }

        /// <summary>
        /// Property indicating whether a bivector is valid based upon the value
        /// of its components.
        /// </summary>
        /// <remarks>
        /// This property is a complement to the <see cref="Invalid"/> property,
        /// and only returns true if all bivector component values are known to be valid.
        /// </remarks>
        public bool IsValid => Vector3D.Valid(this);

        /// <summary>
        /// Zero bivector.
        /// </summary>
        public static BiVector3D Zero => new BiVector3D(0, 0, 0);

        /// <summary>
        /// Invalid 3D bivector in Clifford (Geometric) algebra.
        /// </summary>
        public static BiVector3D Invalid => new BiVector3D(double.NaN, double.NaN, double.NaN);

        /// <summary>
        /// Dual vector of this bivector in three-dimensions.
        /// </summary>
        public Vector3D Dual => new Vector3D(-x, -y, -z);

        /// <summary>
        /// Determine vector equality.
        /// </summary>
        /// <param name="comparison">Vector to be compared.</param>
        /// <returns>True when compared vector is equal; otherwise, false.</returns>
        public override bool Equals(object comparison)
        {
            // The object must be exactly BiVector3D, so a Vector3D with the same components is
            // never equal, even though Vector3D.Equals compares through IVector3D.
            return (comparison is BiVector3D) && Vector3D.Equals(this, (IVector3D)comparison);
        }

        /// <summary>
        /// Compute the hash code of the vector.
        /// </summary>
        /// <returns>The hash code of the vector instance.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                + x.GetHashCode() + y.GetHashCode() + z.GetHashCode();
        }

        /// <summary>
        /// Bivector magnitude in three dimensions.
        /// </summary>
        public double Magnitude => Vector3D.GetMagnitude(this);

        /// <summary>
        /// Bivector direction in three dimensions.
        /// </summary>
        public BiVector3D Direction => new BiVector3D(Vector3D.GetDirection(this));

        /// <summary>
        /// Rotation spinor represented by this bivector.
        /// </summary>
        public Spinor3D GetRotation()
        {
            // The factor 0.5 is the spinor half-angle: a bivector of magnitude 0.6 is
            // exponentiated as magnitude 0.3.
            return Spinor3D.Exponential(0.5 * this);
        }

        /// <summary>
        /// Scale bivector by the specified real double <paramref name="lhs"/>
        /// value.
        /// </summary>
        /// <param name="lhs">Value to be multiplied by bivector.</param>
        /// <param name="rhs"/>
        public static BiVector3D operator *(double lhs, BiVector3D rhs)
        {
            return new BiVector3D(lhs * rhs.x, lhs * rhs.y, lhs * rhs.z);
        }

        /// <summary>
        /// Scale bivector by the specified real double <paramref name="rhs"/>
        /// value.
        /// </summary>
        /// <param name="lhs"/>
        /// <param name="rhs">Value to be multiplied by bivector.</param>
        public static BiVector3D operator *(BiVector3D lhs, double rhs)
        {
            // This is the same result as the left-scalar form, so the scalar can appear on either
            // side.
            return new BiVector3D(rhs * lhs.x, rhs * lhs.y, rhs * lhs.z);
        }

        /// <summary>
        /// Divide this bivector by the specified real double value.
        /// </summary>
        /// <param name="vector">Bivector to divide by scalar.</param>
        /// <param name="scalar">Value to divide by numerator bivector.</param>
        public static BiVector3D operator /(BiVector3D vector, double scalar)
        {
            // The reciprocal is computed once and applied three times; dividing by 4 multiplies by
            // 0.25. A zero scalar does not throw: components become infinite, or NaN where they
            // are zero.
            double i = 1 / scalar;
            return new BiVector3D(vector.x * i, vector.y * i, vector.z * i);
        }

        /// <summary>
        /// Compute the Clifford geometric product with another vector to
        /// get a dual-spinor.
        /// </summary>
        /// <param name="lhs">The left-hand side vector.</param>
        /// <param name="rhs">The right-hand side vector.</param>
        public static SpinorDual3D operator &(BiVector3D lhs, Vector3D rhs)
        {
            // The SpinorDual3D constructor takes the outer product first and the inner product
            // second, the reverse of the Spinor3D constructors below. The inner product is not
            // negated here.
            return new SpinorDual3D(Vector3D.OuterProduct(lhs, rhs),
                                    Vector3D.InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// Compute the Clifford geometric product with another vector to
        /// get a dual-spinor.
        /// </summary>
        /// <param name="lhs">The left-hand side vector.</param>
        /// <param name="rhs">The right-hand side vector.</param>
        /// <remarks>
        /// The sign reversal of the Clifford inner product is intentional
        /// for this particular computation. The inner product of a
        /// full-grade bivector is defined as (not the opposite of) "usual"
        /// inner products.
        /// </remarks>
        public static Spinor3D operator &(BiVector3D lhs, BiVector3D rhs)
        {
            // The scalar part is the negated InnerProduct, matching operator * between bivectors,
            // since basis bivectors square to -1 in the geometric algebra. The argument order of
            // the Spinor3D constructor is scalar first, then the bivector part.
            return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs),
                                Vector3D.OuterProduct(lhs, rhs));
        }

        /// <summary>
        /// Compute the Clifford geometric product with another vector to
        /// get a spinor.
        /// </summary>
        /// <param name="lhs">The left-hand side vector.</param>
        /// <param name="rhs">The right-hand side spinor.</param>
        /// <remarks>
        /// The sign reversal of the Clifford inner product is intentional
        /// for this particular computation. The inner product of a
        /// full-grade bivector is defined as (not the opposite of) "usual"
        /// inner products.
        /// </remarks>
        public static Spinor3D operator &(BiVector3D lhs, Spinor3D rhs)
        {
            // The spinor's scalar part scales lhs component by component, and the outer product
            // with rhs is added to each. The scalar result again takes the negated InnerProduct.
            double[] cross = Vector3D.OuterProduct(lhs, rhs);
            return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs),
                                lhs.x * rhs.Scalar + cross[0],
                                lhs.y * rhs.Scalar + cross[1],
                                lhs.z * rhs.Scalar + cross[2]);
        }

        /// <summary>
        /// Compute the inner product with another bivector.
        /// </summary>
        /// <param name="lhs">Left-hand side bivector.</param>
        /// <param name="rhs">Right-hand side bivector.</param>
        public static double operator *(BiVector3D lhs, BiVector3D rhs)
        {
            // The sign is negated to match the scalar part of the & operator between two
            // bivectors.
            return -Vector3D.InnerProduct(lhs, rhs);
        }

        /// <summary>
        /// Compute the outer product with another bivector.
        /// </summary>
        /// <param name="lhs">Left-hand side bivector.</param>
        /// <param name="rhs">Right-hand side bivector.</param>
        public static BiVector3D operator ^(BiVector3D lhs, BiVector3D rhs)
        {
            // The three-element result array feeds the array constructor, which reads indices 0, 1
            // and 2.
            return new BiVector3D(Vector3D.OuterProduct(lhs, rhs));
        }

        /// <summary>
        /// Add vectors together to get a new vector.
        /// </summary>
        /// <param name="lhs"/>
        /// <param name="rhs"/>
        public static BiVector3D operator +(BiVector3D lhs, BiVector3D rhs)
        {
            return new BiVector3D(lhs.x + rhs.x, lhs.y + rhs.y, lhs.z + rhs.z);
        }

        /// <summary>
        /// Subtract the right-hand side vector from the left-hand
        /// side vector to get a new vector.
        /// </summary>
        /// <param name="lhs"/>
        /// <param name="rhs"/>
        public static BiVector3D operator -(BiVector3D lhs, BiVector3D rhs)
        {
            return new BiVector3D(lhs.x - rhs.x, lhs.y - rhs.y, lhs.z - rhs.z);
        }

        /// <summary>
        /// Negate the given bivector by reversing its sign.
        /// </summary>
        /// <param name="rhs"/>
        public static BiVector3D operator -(BiVector3D rhs)
        {
            return new BiVector3D(-rhs.x, -rhs.y, -rhs.z);
        }

        /// <summary>
        /// Produce string representation of bivector.
        /// </summary>
        public override string ToString()
        {
            // string.Format uses the current culture, so 1.5 may print as "1,5", which blurs the
            // comma separators: "BiVector:1,5, 2, 3".
            return (string.Format("BiVector:" +
                "{0}, {1}, {2}", x, y, z));
        }

        /// <summary>
        /// 3D bivector X component.
        /// </summary>
        public double X => x;

        /// <summary>
        /// 3D bivector Y component.
        /// </summary>
        public double Y => y;

        /// <summary>
        /// 3D bivector Z component.
        /// </summary>
        public double Z => z;
    }
}

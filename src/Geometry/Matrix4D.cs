using System;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// 3D column-major matrix which can represent the orientation of one coordinate frame
    ///  F1 relative to another F2, along with the translation between them.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A configuration such as F1 off-axis within F2 (or vice versa) can be
    /// described by a physical rotation (e.g. a spinor).
    /// It also can be described by the scaling and translation transformations within
    /// a matrix.
    /// </para>
    /// </remarks>
    public class Matrix4D
    {
        /// <summary>
        /// Specifies what kind of transformation to create.
        /// </summary>
        /// <remarks>
        /// Although this enumeration is within the <see cref="Matrix4D"/> class (from a software architecture perspective) these
        /// enumerations are fundamentally mathematical in nature.
        /// <para>
        /// The first two transformations are simplistic and largely for academic purposes,
        /// as there are no frame rotations involved. The second two describe transformations between not merely different
        /// coordinate systems (arbitrary frames), but transformations between <b>frame coordinates</b>.
        /// </para>
        /// </remarks>
        public enum TransformType
        {
            /// <summary>
            /// Ordinary transformation from one frame to another.
            ///  This is a pure CCW frame rotation.
            ///  The signs on the shifts specify the CW shift vector needed to map "to" the "from" frame.
            /// </summary>
            Normal,

            /// <summary>
            /// Inverse transformation, from one frame to another. This is the same thing as a pure CW rotation.
            ///  The signs on the shifts specify the CW shift vector needed to map "to" the "from" frame
            /// </summary>
            Inverse,

            /// <summary>
            /// This is a forward frame-coordinate transformation from its "from-frame" camera to its "to-frame" camera.
            /// </summary>
            /// <remarks>
            /// Normal signage for pose information (PlatformAOrientation and pose.beta) is based on a right-handed coordinate system
            /// in which rotation is defined as counter-clockwise (CCW) when viewed from the positive end of the axis towards the
            /// origin (Newtonian convention). A requirement of the configure method of
            /// <see cref="IStereoFrameTransformProvider">stereo frame transform provider DLLs</see>
            /// is that the rotation and shift are to be conveyed using a reverse frame-coordinate transformation.
            /// Therefore must the sign of the pose information be flipped when passed to this kind of configure method. However,
            /// most drivers have the convention of storing this pose information within their configuration as a <i>forward</i>
            /// frame-coordinate transformation. In that case the signs need not be flipped for purposes of the matrix orientation,
            /// although they will have to be flipped in any matrix multiplications in which the matrix is orthonormalized.
            /// </remarks>
            ForwardFC,

            /// <summary>
            /// This is a reverse frame-coordinate transformation from its "from-frame" camera to its "to-frame" camera.
            /// </summary>
            /// <remarks>
            /// Normal signage for pose information (PlatformAOrientation and pose.beta) is based on a right-handed coordinate system
            /// in which rotation is defined as counter-clockwise (CCW) when viewed from the positive end of the axis towards the
            /// origin (Newtonian convention). A requirement of the configure method of
            /// <see cref="IStereoFrameTransformProvider">stereo frame transform provider DLLs</see>
            /// is that the rotation and shift are to be conveyed using a reverse frame-coordinate transformation.
            /// Therefore must the sign of the pose information be flipped when passed to this kind of configure method.
            /// </remarks>
            ReverseFC
        };

        /// <summary>
        /// Component in the 0th column, 0th row.
        /// </summary>
        private double c0r0;

        /// <summary>
        /// Component in the 0th column, 1st row.
        /// </summary>
        private double c0r1;

        /// <summary>
        /// Component in the 0th column, 2nd row.
        /// </summary>
        private double c0r2;

        /// <summary>
        /// Component in the 0th column, 3rd row.
        /// </summary>
        private double c0r3;

        /// <summary>
        /// Component in the 1st column, 0th row.
        /// </summary>
        private double c1r0;

        /// <summary>
        /// Component in the 1st column, 1st row.
        /// </summary>
        private double c1r1;

        /// <summary>
        /// Component in the 1st column, 2nd row.
        /// </summary>
        private double c1r2;

        /// <summary>
        /// Component in the 1st column, 3rd row.
        /// </summary>
        private double c1r3;

        /// <summary>
        /// Component in the 2nd column, 0th row.
        /// </summary>
        private double c2r0;

        /// <summary>
        /// Component in the 2nd column, 1st row.
        /// </summary>
        private double c2r1;

        /// <summary>
        /// Component in the 2nd column, 2nd row.
        /// </summary>
        private double c2r2;

        /// <summary>
        /// Component in the 2nd column, 3rd row.
        /// </summary>
        private double c2r3;

        /// <summary>
        /// Component in the 3rd column, 0th row.
        /// </summary>
        private double c3r0;

        /// <summary>
        /// Component in the 3rd column, 1st row.
        /// </summary>
        private double c3r1;

        /// <summary>
        /// Component in the 3rd column, 2nd row.
        /// </summary>
        private double c3r2;

        /// <summary>
        /// Component in the 3rd column, 3rd row.
        /// </summary>
        private double c3r3;

        /// <summary>
        /// Construct an identity matrix
        /// </summary>
        public Matrix4D()
        {
            // Fields start at zero, so setting the diagonal alone yields the identity.
            c0r0 = c1r1 = c2r2 = c3r3 = 1.0;
        }

        /// <summary>
        /// Construct a new matrix from the given matrix.
        /// </summary>
        /// <param name="a">The matrix from which to create the new matrix.</param>
        public Matrix4D(Matrix4D a)
        {
            // All sixteen elements are copied, so later changes to either matrix do not affect the
            // other.
            c0r0 = a.c0r0;
            c0r1 = a.c0r1;
            c0r2 = a.c0r2;
            c0r3 = a.c0r3;
            c1r0 = a.c1r0;
            c1r1 = a.c1r1;
            c1r2 = a.c1r2;
            c1r3 = a.c1r3;
            c2r0 = a.c2r0;
            c2r1 = a.c2r1;
            c2r2 = a.c2r2;
            c2r3 = a.c2r3;
            c3r0 = a.c3r0;
            c3r1 = a.c3r1;
            c3r2 = a.c3r2;
            c3r3 = a.c3r3;
        }

        /// <summary>
        /// Construct a full transformation to rotate "A to F" and shift "A to F" - with no scaling.
        /// </summary>
        /// <remarks>
        /// This constructor is little more than a shorthand for the sake of brevity.
        /// </remarks>
        /// <param name="type">Type of transform to create.</param>
        /// <param name="rotationAtoB">A Rotation from A coordinates to B coordinates.</param>
        /// <param name="shiftAtoB">Shift from A to B.</param>
        public Matrix4D(TransformType type, BiVector3D rotationAtoB, Vector3D shiftAtoB)
            : this(type, 1.0, rotationAtoB, shiftAtoB)
        {
        }

        /// <summary>
        /// Construct a full transformation to rotate "A to F" and shift "A to F" - with scaling.
        /// </summary>
        /// <remarks>
        /// This constructor is little more than a shorthand for the sake of brevity.
        /// </remarks>
        /// <param name="type">Type of transform to create.</param>
        /// <param name="scaleAtoB">Scale from A coordinates to B coordinates.</param>
        /// <param name="rotationAtoB">Rotation from A coordinates to B coordinates.</param>
        /// <param name="shiftAtoB">Shift from A to B.</param>
        public Matrix4D(TransformType type, double scaleAtoB, BiVector3D rotationAtoB, Vector3D shiftAtoB)
            : this(type, scaleAtoB, rotationAtoB.GetRotation(), shiftAtoB)
        {
        }

        /// <summary>
        /// Construct a full transformation to rotate a given spinor from A to F and shift A to F.
        /// </summary>
        /// <param name="type">Type of transform to create.</param>
        /// <param name="scaleAtoB">Scale transformation from A to B coordinates.</param>
        /// <param name="spinor">Rotation to apply from A coordinates to B coordinates.</param>
        /// <param name="shiftAtoB">Shift from A to B.</param>
        public Matrix4D(TransformType type, double scaleAtoB, Spinor3D spinor, Vector3D shiftAtoB)
        {
            // Normal and ReverseFC use the CCW matrix with the scale as given; Inverse and
            // ForwardFC use the CW matrix with the reciprocal scale.
            var rotation = (type == TransformType.Normal || type == TransformType.ReverseFC)
                               ? spinor.MatrixCCW
                               : spinor.MatrixCW;

            // This test must stay in step with the rotation choice above and the shift branch
            // below. A scale of 2 becomes 0.5 here, and a scale of 0 becomes infinity.
            if (type != TransformType.Normal && type != TransformType.ReverseFC)
            {
                scaleAtoB = 1.0 / scaleAtoB;
            }

            // Column c, row r takes rotation[r, c], so the 3x3 block holds the rotation as
            // indexed, scaled. Row 3 of columns 0 to 2 stays zero, so no projective part is
            // introduced.
            this.c0r0 = scaleAtoB * rotation[0, 0];
            this.c0r1 = scaleAtoB * rotation[1, 0];
            this.c0r2 = scaleAtoB * rotation[2, 0];
            this.c0r3 = 0.0;
            this.c1r0 = scaleAtoB * rotation[0, 1];
            this.c1r1 = scaleAtoB * rotation[1, 1];
            this.c1r2 = scaleAtoB * rotation[2, 1];
            this.c1r3 = 0.0;
            this.c2r0 = scaleAtoB * rotation[0, 2];
            this.c2r1 = scaleAtoB * rotation[1, 2];
            this.c2r2 = scaleAtoB * rotation[2, 2];
            this.c2r3 = 0.0;

            // Orthonormal matrix rotating shift into (or out of of) B
            if (type != TransformType.Normal && type != TransformType.ReverseFC)
            {
                // For the inverted types the shift is removed before rotating and scaling:
                // TransformVector(p) equals s·R·(p − shift). With R as identity, s = 1 and shift
                // (1,2,3), the translation column is (−1,−2,−3).
                this.c3r0 = -scaleAtoB * ((rotation[0, 0] * shiftAtoB.X)
                                       + (rotation[0, 1] * shiftAtoB.Y)
                                       + (rotation[0, 2] * shiftAtoB.Z));
                this.c3r1 = -scaleAtoB * ((rotation[1, 0] * shiftAtoB.X)
                                       + (rotation[1, 1] * shiftAtoB.Y)
                                       + (rotation[1, 2] * shiftAtoB.Z));
                this.c3r2 = -scaleAtoB * ((rotation[2, 0] * shiftAtoB.X)
                                       + (rotation[2, 1] * shiftAtoB.Y)
                                       + (rotation[2, 2] * shiftAtoB.Z));
                this.c3r3 = 1.0;
            }
            else
            {
                // For Normal and ReverseFC the shift is added after rotating and scaling:
                // TransformVector(p) equals s·R·p + shift.
                this.c3r0 = shiftAtoB.X;
                this.c3r1 = shiftAtoB.Y;
                this.c3r2 = shiftAtoB.Z;
                this.c3r3 = 1.0;
            }
        }

        /// <summary>
        /// Multiply this matrix by the arguments; when the product is applied to
        /// vectors, the left-hand matrix is applied first.
        /// </summary>
        /// <param name="a">Left-hand side matrix for matrix multiply.</param>
        /// <param name="b">Right-hand side matrix for matrix multiply.</param>
        public static Matrix4D Multiply(Matrix4D a, Matrix4D b)
        {
            // Result element (column c, row r) sums a(column c, row k) times b(column k, row r).
            // In column-vector terms this is b times a, so a is applied first. For example, with a
            // a translation by (1,0,0) and b a scale by 2, the origin maps to (2,0,0); swapping
            // the operands gives (1,0,0).
            return new Matrix4D
            {
                c0r0 = (a.c0r0 * b.c0r0) + (a.c0r1 * b.c1r0) + (a.c0r2 * b.c2r0) + (a.c0r3 * b.c3r0),
                c0r1 = (a.c0r0 * b.c0r1) + (a.c0r1 * b.c1r1) + (a.c0r2 * b.c2r1) + (a.c0r3 * b.c3r1),
                c0r2 = (a.c0r0 * b.c0r2) + (a.c0r1 * b.c1r2) + (a.c0r2 * b.c2r2) + (a.c0r3 * b.c3r2),
                c0r3 = (a.c0r0 * b.c0r3) + (a.c0r1 * b.c1r3) + (a.c0r2 * b.c2r3) + (a.c0r3 * b.c3r3),

                c1r0 = (a.c1r0 * b.c0r0) + (a.c1r1 * b.c1r0) + (a.c1r2 * b.c2r0) + (a.c1r3 * b.c3r0),
                c1r1 = (a.c1r0 * b.c0r1) + (a.c1r1 * b.c1r1) + (a.c1r2 * b.c2r1) + (a.c1r3 * b.c3r1),
                c1r2 = (a.c1r0 * b.c0r2) + (a.c1r1 * b.c1r2) + (a.c1r2 * b.c2r2) + (a.c1r3 * b.c3r2),
                c1r3 = (a.c1r0 * b.c0r3) + (a.c1r1 * b.c1r3) + (a.c1r2 * b.c2r3) + (a.c1r3 * b.c3r3),

                c2r0 = (a.c2r0 * b.c0r0) + (a.c2r1 * b.c1r0) + (a.c2r2 * b.c2r0) + (a.c2r3 * b.c3r0),
                c2r1 = (a.c2r0 * b.c0r1) + (a.c2r1 * b.c1r1) + (a.c2r2 * b.c2r1) + (a.c2r3 * b.c3r1),
                c2r2 = (a.c2r0 * b.c0r2) + (a.c2r1 * b.c1r2) + (a.c2r2 * b.c2r2) + (a.c2r3 * b.c3r2),
                c2r3 = (a.c2r0 * b.c0r3) + (a.c2r1 * b.c1r3) + (a.c2r2 * b.c2r3) + (a.c2r3 * b.c3r3),

                c3r0 = (a.c3r0 * b.c0r0) + (a.c3r1 * b.c1r0) + (a.c3r2 * b.c2r0) + (a.c3r3 * b.c3r0),
                c3r1 = (a.c3r0 * b.c0r1) + (a.c3r1 * b.c1r1) + (a.c3r2 * b.c2r1) + (a.c3r3 * b.c3r1),
                c3r2 = (a.c3r0 * b.c0r2) + (a.c3r1 * b.c1r2) + (a.c3r2 * b.c2r2) + (a.c3r3 * b.c3r2),
                c3r3 = (a.c3r0 * b.c0r3) + (a.c3r1 * b.c1r3) + (a.c3r2 * b.c2r3) + (a.c3r3 * b.c3r3)
            };
        }

        /// <summary>
        /// Set the matrix component in the 3rd column, 0th row.
        /// </summary>
        public double TranslateX { set => c3r0 = value; }

        /// <summary>
        /// Set the matrix component in the 3rd column, 1st row.
        /// </summary>
        public double TranslateY { set => c3r1 = value; }

        /// <summary>
        /// Set the matrix component in the 3rd column, 2nd row.
        /// </summary>
        public double TranslateZ { set => c3r2 = value; }

        /// <summary>
        /// Map a point by this matrix.
        /// </summary>
        /// <param name="vector">Vector to transform.</param>
        public Vector3D TransformVector(Vector3D vector)
        {
            // The input is treated as a point with w = 1, so the translation column is always
            // added. Row 3 is ignored, and there is no perspective divide.
            return new Vector3D(
                (vector.x * c0r0) + (vector.y * c1r0) + (vector.z * c2r0) + c3r0,
                (vector.x * c0r1) + (vector.y * c1r1) + (vector.z * c2r1) + c3r1,
                (vector.x * c0r2) + (vector.y * c1r2) + (vector.z * c2r2) + c3r2);
        }

        /// <summary>
        /// Test a matrix for equality with another
        /// </summary>
        /// <param name="lhs">Left-hand side matrix to be compared.</param>
        /// <param name="rhs">Right-hand side matrix for comparison.</param>
        public static bool operator ==(Matrix4D lhs, Matrix4D rhs)
        {
            // The reference check comes first, so two nulls compare equal.
            if ((object)lhs == (object)rhs /* Catch identity of reference */)
            {
                return true;
            }

            // The casts to object keep these null checks from calling this operator again. If
            // exactly one side is null, the result is false.
            if ((object)lhs == null || (object)rhs == null)
            {
                return false;
            }

            // double.Epsilon is the smallest positive double, so any nonzero difference fails. In
            // practice this is exact comparison: 1.0 and 1.0 + 1e-15 are unequal.
            if (Math.Abs(lhs.c0r0 - rhs.c0r0) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c0r1 - rhs.c0r1) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c0r2 - rhs.c0r2) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c0r3 - rhs.c0r3) >= double.Epsilon) return false;

            if (Math.Abs(lhs.c1r0 - rhs.c1r0) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c1r1 - rhs.c1r1) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c1r2 - rhs.c1r2) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c1r3 - rhs.c1r3) >= double.Epsilon) return false;

            if (Math.Abs(lhs.c2r0 - rhs.c2r0) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c2r1 - rhs.c2r1) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c2r2 - rhs.c2r2) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c2r3 - rhs.c2r3) >= double.Epsilon) return false;

            if (Math.Abs(lhs.c3r0 - rhs.c3r0) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c3r1 - rhs.c3r1) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c3r2 - rhs.c3r2) >= double.Epsilon) return false;
            if (Math.Abs(lhs.c3r3 - rhs.c3r3) >= double.Epsilon) return false;

            // None of the elements were materially dissimilar. The matrices can be considered the "same".
            return true;
        }

        /// <summary>
        /// Test a matrix for inequality with another
        /// </summary>
        /// <param name="lhs">Left-hand side matrix to be compared.</param>
        /// <param name="rhs">Right-hand side matrix for comparison.</param>
        public static bool operator !=(Matrix4D lhs, Matrix4D rhs)
        {
            // Defined through ==, so both operators agree, including for nulls.
            return !(lhs == rhs);
        }

        /// <summary>
        /// Matrix multiplication operator
        /// </summary>
        /// <param name="lhs">Left-hand side matrix for matrix multiply.</param>
        /// <param name="rhs">Right-hand side matrix for matrix multiply.</param>
        /// <returns>The result of the matrix multiplication.</returns>
        public static Matrix4D operator *(Matrix4D lhs, Matrix4D rhs)
        {
            // The operand order is preserved: lhs is applied to vectors first.
            return Multiply(lhs, rhs);
        }

        /// <summary>
        /// Test a matrix for equality with another.
        /// </summary>
        /// <param name="rhs">Matrix to be compared.</param>
        /// <remarks>
        /// This method is an implementation of the <see cref="Object.Equals(object)"/> method, although
        /// other overloaded methods of a similar nature exist.
        /// </remarks>
        public override bool Equals(object rhs)
        {
            // An exact type match is required, so an instance of a derived type is never equal to
            // a base instance. Null gives false.
            return ((rhs != null) && (this.GetType() == rhs.GetType())
                    && (this == (Matrix4D)rhs));
        }

        /// <summary>
        /// Compute the hash code for a matrix.
        /// </summary>
        /// <returns>An integer suitable to a hash operation based upon the element values of this matrix.</returns>
        public override int GetHashCode()
        {
            // Elements are combined by XOR; c1r3, c2r3 and c3r3 do not feed the hash, so matrices
            // differing only there hash alike.
            return ((((((((((((c0r0.GetHashCode() ^ c0r1.GetHashCode()) ^ c0r2.GetHashCode()) ^ c0r3.GetHashCode())
                ^ c1r0.GetHashCode()) ^ c1r1.GetHashCode()) ^ c1r2.GetHashCode()) ^ c2r0.GetHashCode()) ^ c2r1.GetHashCode())
            ^ c2r2.GetHashCode()) ^ c3r0.GetHashCode()) ^ c3r1.GetHashCode()) ^ c3r2.GetHashCode());
        }
    }
}

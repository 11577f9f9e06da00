/*
 * Checks the three-dimensional geometric algebra types and the 4-by-4 frame transform. The
 * expected values are worked by hand. Comparisons rely on the types' own tolerance-based equality
 * rather than exact doubles.
 */
using System;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    public class GeometryTests
    {
        private static readonly Vector3D X = new Vector3D(1, 0, 0);
        private static readonly Vector3D Y = new Vector3D(0, 1, 0);

        [Fact]
        public void Products_OfVectorsAndBivectors()
        {
            var a = new Vector3D(1, 2, 3);
            var b = new Vector3D(4, 5, 6);

            // The dot product is 1*4 + 2*5 + 3*6 = 32. The wedge of two vectors comes out as a
            // Vector3D: (2*6-3*5, 3*4-1*6, 1*5-2*4) = (-3, 6, -3).
            Assert.Equal(32.0, a * b);
            Assert.Equal(new Vector3D(-3, 6, -3), a ^ b);
            // Taking duals flips the dot product to -32, and ^ then gives the BiVector3D (3, -6,
            // 3).
            Assert.Equal(-32.0, a.Dual * b.Dual);
            Assert.Equal(new BiVector3D(3, -6, 3), a.Dual ^ b.Dual);
            // & is the geometric product. Its scalar part is the dot product 32, and its other
            // three parts are the wedge (-3, 6, -3).
            Assert.Equal(new Spinor3D(32, -3, 6, -3), a & b);
            // The magnitude is sqrt(9 + 0 + 16) = 5.
            Assert.Equal(5.0, new Vector3D(3, 0, 4).Magnitude);
        }

        [Fact]
        public void Spinor_RotatesAVectorCounterClockwise_AsItsMatricesDo()
        {
            // A bivector with only its third part set to pi/2 must give a quarter turn that
            // carries X into Y.
            Spinor3D quarterTurn = new BiVector3D(0, 0, Math.PI / 2).GetRotation();
            double[,] ccw = quarterTurn.MatrixCCW;
            double[,] cw = quarterTurn.MatrixCW;

            Assert.Equal(Y, quarterTurn.RotateCCW(X));
            // The first column of MatrixCCW is the image of X, so it must be Y. MatrixCW turns the
            // other way and gives -Y.
            Assert.Equal(Y, new Vector3D(ccw[0, 0], ccw[1, 0], ccw[2, 0]));
            Assert.Equal(-Y, new Vector3D(cw[0, 0], cw[1, 0], cw[2, 0]));
            Assert.Equal(X, new Spinor3D(double.NaN, 0, 0, 1).RotateCCW(X));
        }

        [Fact]
        public void AngleBetween_GivesTheRotationFromOneVectorIntoTheOther()
        {
            var from = new Vector3D(1, 1, 0);
            var into = new Vector3D(0, 0, 2);

            BiVector3D angle = Vector3D.AngleBetween(from, into);

            // (1,1,0) and (0,0,2) are perpendicular, so the magnitude is pi/2, compared to 12
            // decimal places.
            Assert.Equal(Math.PI / 2, angle.Magnitude, 12);
            Assert.Equal(into.Direction, angle.GetRotation().RotateCCW(from.Direction));
            // Parallel vectors must give the zero bivector. Opposite vectors must still give a
            // rotation that turns the direction into its negative.
            Assert.Equal(BiVector3D.Zero, Vector3D.AngleBetween(from, 3 * from));
            Assert.Equal(-from.Direction, Vector3D.AngleBetween(from, -2 * from).GetRotation().RotateCCW(from.Direction));
        }

        [Fact]
        public void ExponentialAndLogarithm_UndoEachOther()
        {
            var angle = new BiVector3D(0.1, -0.2, 0.3);

            Assert.Equal(angle, Spinor3D.Exponential(angle).Logarithm().BiVector);
            Assert.Equal(angle, new Spinor3D(angle).GetAngle());
            Assert.Equal(0.0, Spinor3D.Exponential(BiVector3D.Zero).Logarithm().Scalar);
            // A scalar of -1 with a zero bivector has no valid logarithm. This is reported through
            // IsValid, not by an exception.
            Assert.False(new Spinor3D(-1, BiVector3D.Zero).Logarithm().IsValid);
        }

        [Fact]
        public void Equality_HoldsWithinTolerance_AndBetweenLikeTypesOnly()
        {
            // A difference of 1e-15 must fall within the tolerance, while 1e-6 must not.
            Assert.Equal(new Vector3D(1, 2, 3), new Vector3D(1 + 1e-15, 2, 3 - 1e-15));
            Assert.NotEqual(new Vector3D(1, 2, 3), new Vector3D(1.000001, 2, 3));
            // Equal parts do not make a bivector equal to a vector.
            Assert.False(new BiVector3D(1, 2, 3).Equals(new Vector3D(1, 2, 3)));
            Assert.Equal(new SpinorDual3D(1, 2, 3, 4), new SpinorDual3D(1, 2, 3, 4 + 1e-14));
            Assert.NotEqual(new SpinorDual3D(1, 2, 3, 4), new SpinorDual3D(1, 2, 3, 5));
        }

        [Fact]
        public void FrameTransforms_NormalAndInverseUndoEachOther_AndMultiplyComposes()
        {
            var rotation = new BiVector3D(0.3, -0.2, 1.1);
            var shift = new Vector3D(10, -5, 2);
            var point = new Vector3D(1, 2, 3);
            var normal = new Matrix4D(Matrix4D.TransformType.Normal, rotation, shift);
            var inverse = new Matrix4D(Matrix4D.TransformType.Inverse, rotation, shift);

            // The normal transform rotates first and then adds the shift. The inverse built from
            // the same rotation and shift must undo it.
            Assert.Equal(rotation.GetRotation().RotateCCW(point) + shift, normal.TransformVector(point));
            Assert.Equal(point, inverse.TransformVector(normal.TransformVector(point)));
            Assert.Equal(point, Matrix4D.Multiply(normal, inverse).TransformVector(point));
            // The matrix made with 2.0 and no rotation or shift doubles the point. Since the
            // result is twice the inverse transform, the left factor of the product is applied
            // first.
            Assert.Equal(2 * inverse.TransformVector(point), (inverse * new Matrix4D(Matrix4D.TransformType.Normal, 2.0, BiVector3D.Zero, Vector3D.Zero)).TransformVector(point));
        }

        [Fact]
        public void FrameTransforms_AreEqualOnlyWhenEveryComponentIs()
        {
            var normal = new Matrix4D(Matrix4D.TransformType.Normal, new BiVector3D(0.3, -0.2, 1.1), new Vector3D(10, -5, 2));
            var copy = new Matrix4D(normal);
            // The object initializer changes only TranslateZ, and only on the copy.
            var shifted = new Matrix4D(normal) { TranslateZ = 2.5 };

            Assert.True(normal == copy);
            Assert.True(normal.Equals(copy));
            Assert.True(normal != shifted);
            Assert.False(normal.Equals(shifted));
            // == must handle null on either side: a transform never equals null, and two nulls are
            // equal.
            Assert.False(normal == null);
            Assert.True((Matrix4D)null == null);
        }
    }
}

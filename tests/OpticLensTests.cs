/*
 * Checks how OpticLens converts between object angles and exit angles for rectilinear and f-theta
 * lenses with distortion, decentering and magnification. It also checks that EntranceAngle undoes
 * ExitAngle, and that a bad lens or angle gives an invalid angle instead of throwing. Value
 * equality with matching hashes and the constructor's argument checks are covered too.
 */
using System;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    public class OpticLensTests
    {
        /// <summary>
        /// Five distortion coefficients with only the fourth one nonzero; the constructor test
        /// below refuses an array of three.
        /// </summary>
        private static readonly double[] Distortion = { 0.0, 0.0, 0.0, 0.5, 0.0 };

        [Fact]
        public void ExitAngle_AppliesMagnificationDistortionAndDecentering()
        {
            var rectilinear = new OpticLens(OpticLens.LensType.Rectilinear, Distortion, new BiVector3D(0.01, 0.0, 0.0), 1.0);
            var fTheta = new OpticLens(OpticLens.LensType.FTheta, Distortion, new BiVector3D(0.01, 0.0, 0.0), 2.0);

            Assert.Equal(new BiVector3D(0.1 - 0.00025 - 0.0002, 0.0, 0.0), rectilinear.ExitAngle(new BiVector3D(0.1, 0.0, 0.0)));
            // For the f-theta lens, the expected angle is the magnification 2.0 times the
            // arctangent of the 0.2 input, less a small correction, and it stays on the Y axis.
            Assert.Equal(new BiVector3D(0.0, (2.0 * Math.Atan(0.2)) - 0.002, 0.0), fTheta.ExitAngle(new BiVector3D(0.0, 0.2, 0.0)));
        }

        [Theory]
        [InlineData(OpticLens.LensType.Rectilinear, 1.2, 0.15, -0.08)]
        [InlineData(OpticLens.LensType.FTheta, 0.9, -0.3, 0.2)]
        public void EntranceAngle_GivesBackTheObjectAngleOfAnExitAngle(OpticLens.LensType type, double magnification, double x, double y)
        {
            var lens = new OpticLens(type, new[] { 0.0, 0.0, 0.0, 0.05, -0.01 }, new BiVector3D(0.002, -0.001, 0.0), magnification);
            var objectAngle = new BiVector3D(x, y, 0.0);

            // The round trip through ExitAngle and then EntranceAngle must give back the object
            // angle to ten decimal places, with two nonzero distortion terms and decentering in
            // play.
            BiVector3D entrance = lens.EntranceAngle(lens.ExitAngle(objectAngle));

            Assert.Equal(x, entrance.X, 10);
            Assert.Equal(y, entrance.Y, 10);
        }

        [Fact]
        public void InvalidLensOrAngle_GivesAnInvalidAngle()
        {
            var lens = new OpticLens(OpticLens.LensType.Rectilinear, Distortion, BiVector3D.Zero, 1.0);
            var angle = new BiVector3D(0.1, 0.1, 0.0);

            // A default-constructed lens yields an invalid angle in both directions instead of
            // throwing.
            Assert.False(new OpticLens().ExitAngle(angle).IsValid);
            Assert.False(new OpticLens().EntranceAngle(angle).IsValid);
            Assert.False(lens.ExitAngle(BiVector3D.Invalid).IsValid);
            Assert.False(lens.EntranceAngle(BiVector3D.Invalid).IsValid);
            // Four coefficients are accepted here, and one NaN among them makes the result
            // invalid.
            Assert.False(new OpticLens(OpticLens.LensType.FTheta, new[] { 0.0, double.NaN, 0.0, 0.0 }, BiVector3D.Zero, 1.0).ExitAngle(angle).IsValid);
        }

        [Fact]
        public void Equality_ComparesAllLensData_AndEqualLensesHashAlike()
        {
            var lens = new OpticLens(OpticLens.LensType.Rectilinear, Distortion, new BiVector3D(0.01, 0.0, 0.0), 1.0);
            // A separate array holding equal values, so equality compares the coefficients by
            // value and not by array reference.
            var same = new OpticLens(OpticLens.LensType.Rectilinear, new[] { 0.0, 0.0, 0.0, 0.5, 0.0 }, new BiVector3D(0.01, 0.0, 0.0), 1.0);

            Assert.Equal(lens, same);
            Assert.Equal(lens.GetHashCode(), same.GetHashCode());
            Assert.NotEqual(lens, new OpticLens(OpticLens.LensType.Rectilinear, Distortion, new BiVector3D(0.01, 0.0, 0.0), 2.0));
        }

        [Fact]
        public void Constructor_RefusesAZDecenteringOrTooFewCoefficients()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new OpticLens(OpticLens.LensType.Rectilinear, Distortion, new BiVector3D(0.0, 0.0, 0.1), 1.0));
            // Since four coefficients are accepted above, this puts the minimum coefficient count
            // at four.
            Assert.Throws<ArgumentOutOfRangeException>(() => new OpticLens(OpticLens.LensType.Rectilinear, new double[3], BiVector3D.Zero, 1.0));
        }
    }
}

/*
 * Checks how a camera and a capture look up imaging properties and camera features by type. Each
 * fact builds its own objects from plain constructors and the test doubles TestCamera,
 * TestCapture, TestImageFeature and TestVideoFeature, so the facts share no state. Lookups are
 * asserted with Assert.Same, so a Get call must hand back the very instance that was passed in,
 * not an equal one. A type that was never registered must give false from the Has method and null
 * from the Get method; the facts expect no exception on that path.
 */
using System;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    public class CameraTests
    {
        [Fact]
        public void Camera_FindsItsPropertiesAndFeaturesByType_AndNothingElse()
        {
            var serialNumber = new CameraImagePropertySerialNumber("SN-1");
            var intrinsic = new ImagePropertyIntrinsic(640, 480, 800.0, 320.0, 240.0);
            var aperture = new ImagePropertyAperture(2.8);
            var image = new TestImageFeature();
            var video = new TestVideoFeature();
            // The camera gets two features and three properties. Lens, Focus and Panoramic are
            // left out, so the lookups for them below exercise the absent case.
            var camera = new TestCamera(new ICameraFeature[] { image, video }, new IImagingProperty[] { serialNumber, intrinsic, aperture });

            // These types are stored in locals and the others are passed as enum literals. Both
            // forms give the same enum value, so either form asserts the same lookup.
            ImagingPropertyType serialNumberType = ImagingPropertyType.SerialNumber;
            CameraFeatureType imageType = CameraFeatureType.Image;

            Assert.True(camera.HasProperty(ImagingPropertyType.Intrinsic));
            Assert.Same(serialNumber, camera.GetProperty(serialNumberType));
            Assert.Same(aperture, camera.GetProperty(ImagingPropertyType.Aperture));
            // An absent property must give false from HasProperty and null from GetProperty. The
            // test expects neither call to throw.
            Assert.False(camera.HasProperty(ImagingPropertyType.Lens));
            Assert.Null(camera.GetProperty(ImagingPropertyType.Lens));

            Assert.True(camera.HasFeature(CameraFeatureType.Video));
            Assert.Same(image, camera.GetFeature(imageType));
            Assert.Same(video, camera.GetFeature(CameraFeatureType.Video));
            Assert.False(camera.HasFeature(CameraFeatureType.Focus));
            // Neither feature was given to the camera. Focus is checked only through HasFeature
            // and Panoramic only through GetFeature.
            Assert.Null(camera.GetFeature(CameraFeatureType.Panoramic));
        }

        [Fact]
        public void EveryProperty_ReportsItsOwnType()
        {
            // Pairs each property class with the type it must report. Only the reported type is
            // checked here, so the constructor arguments only need to be accepted; their values
            // are checked in a later fact.
            var expected = new (IImagingProperty Property, ImagingPropertyType Type)[]
            {
                (new ImagePropertyIntrinsicDistortion(default, 1, 2, 3, 4, 5, 6, 7), ImagingPropertyType.Distortion),
                (new ImagePropertyIntrinsicImage(1, 2, 3, 4, 5, 6), ImagingPropertyType.IntrinsicImage),
                (new ImagePropertyJpegSettings(0.9), ImagingPropertyType.JpegSettings),
                (new ImagePropertyOpticalZoomStep(2), ImagingPropertyType.OpticalZoomStep),
                (new ImagePropertySlopeDistance(12.5), ImagingPropertyType.SlopeDistance),
                (new ImagePropertyWhiteBalance(default), ImagingPropertyType.WhiteBalance),
                (new CameraImagePropertyCalibration(0.1, 0.2), ImagingPropertyType.Calibration),
                (new CameraImagePropertyCalibrationDate(new DateTime(2018, 5, 1)), ImagingPropertyType.CalibrationDate),
                (new CameraImagePropertyCameraId(3), ImagingPropertyType.CameraID),
                (new CameraImagePropertyLens("Wide", "L-7"), ImagingPropertyType.Lens),
                (new CameraImagePropertyOrientation("Face1"), ImagingPropertyType.Orientation),
                (new CameraImagePropertySerialNumber("SN-1"), ImagingPropertyType.SerialNumber),
                (new ImagePropertyAperture(2.8), ImagingPropertyType.Aperture),
                (new ImagePropertyCameraSpecs(0.0014), ImagingPropertyType.CameraSpecs),
                (new ImagePropertyDigitalZoomStep(4), ImagingPropertyType.DigitalZoomStep),
                (new ImagePropertyExposure(new Image.ExposureAutomatic()), ImagingPropertyType.Exposure),
                (new ImagePropertyExposureCompensation(-1.0), ImagingPropertyType.ExposureCompensation),
                (new ImagePropertyExtrinsicCameraRelativeToTelescope(1, 2, 3, 4, 5, 6), ImagingPropertyType.CameraRelativeToTelescope),
                (new ImagePropertyExtrinsicEdmRelativeToTelescope(1, 2, 3, 4, 5, 6), ImagingPropertyType.EdmRelativeToTelescope),
                (new ImagePropertyExtrinsicTelescopeRelativeToInstrument(1, 2, 3, 4, 5, 6), ImagingPropertyType.TelescopeRelativeToInstrument),
                (new ImagePropertyFlip(default), ImagingPropertyType.Flip),
                (new ImagePropertyIntrinsic(640, 480, 800.0, 320.0, 240.0), ImagingPropertyType.Intrinsic),
            };
            // The camera gets no features and every property from the table. Each GetProperty call
            // below must therefore pick the one matching instance out of 22.
            var camera = new TestCamera(new ICameraFeature[0], expected.Select(item => item.Property));

            // Guards the table itself. If two rows named the same type, GetProperty could return
            // either instance and the Assert.Same check below would not show which class
            // misreported, so all 22 types must be distinct.
            Assert.Equal(22, expected.Select(item => item.Type).Distinct().Count());
            // Assert.All runs the check on every row and reports each failing row, not only the
            // first.
            Assert.All(expected, item => Assert.Same(item.Property, camera.GetProperty(item.Type)));
        }

        [Fact]
        public void PropertiesOfSeveralValues_KeepEachValueInItsPlace()
        {
            // Each constructor gets ascending values 1, 2, 3 and so on. A swapped parameter then
            // shows up as an out-of-order element in the arrays compared below.
            var distortion = new ImagePropertyIntrinsicDistortion(default, 1, 2, 3, 4, 5, 6, 7);
            var image = new ImagePropertyIntrinsicImage(1, 2, 3, 4, 5, 6);
            var camera = new ImagePropertyExtrinsicCameraRelativeToTelescope(1, 2, 3, 4, 5, 6);
            var edm = new ImagePropertyExtrinsicEdmRelativeToTelescope(1, 2, 3, 4, 5, 6);
            var telescope = new ImagePropertyExtrinsicTelescopeRelativeToInstrument(1, 2, 3, 4, 5, 6);
            var intrinsic = new ImagePropertyIntrinsic(1, 2, 3, 4, 5);
            var calibration = new CameraImagePropertyCalibration(1, 2);
            var lens = new CameraImagePropertyLens("model", "id");

            // The leading default argument is not read back. The seven numbers must come out in
            // this order: angular magnification, the four symmetric terms, then the row and column
            // asymmetric terms.
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6, 7 }, new[] { distortion.AngularMagnification, distortion.Symmetric2, distortion.Symmetric4, distortion.Symmetric6, distortion.Symmetric8, distortion.AsymmetricRow, distortion.AsymmetricCol });
            // The order is source column, row, width and height, then the image width and height,
            // which is the order the constructor takes them.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new[] { image.SourceColumnInPixel, image.SourceRowInPixel, image.SourceWidthInPixel, image.SourceHeightInPixel, image.ImageWidth, image.ImageHeight });
            // The three extrinsic properties share one layout: position X, Y and Z first, then
            // rotation X, Y and Z.
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, new[] { camera.CameraPositionX, camera.CameraPositionY, camera.CameraPositionZ, camera.CameraRotationX, camera.CameraRotationY, camera.CameraRotationZ });
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, new[] { edm.EdmPositionX, edm.EdmPositionY, edm.EdmPositionZ, edm.EdmRotationX, edm.EdmRotationY, edm.EdmRotationZ });
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, new[] { telescope.PositionX, telescope.PositionY, telescope.PositionZ, telescope.RotationX, telescope.RotationY, telescope.RotationZ });
            // Intrinsic takes five values: width, height, principal distance, then the principal
            // point's column and row.
            Assert.Equal(new double[] { 1, 2, 3, 4, 5 }, new[] { intrinsic.WidthInPixel, intrinsic.HeightInPixel, intrinsic.PrincipalDistanceInPixel, intrinsic.PrincipalPointColumnInPixel, intrinsic.PrincipalPointRowInPixel });
            Assert.Equal(new double[] { 1, 2 }, new[] { calibration.HorizontalAngle, calibration.VerticalAngle });
            // The lens keeps the model before the id, in constructor order.
            Assert.Equal(new[] { "model", "id" }, new[] { lens.LensModel, lens.LensId });
        }

        [Fact]
        public void Capture_HoldsItsSizeTimeAndProperties_AsAddedAndRemoved()
        {
            var serialNumber = new CameraImagePropertySerialNumber("SN-1");
            var aperture = new ImagePropertyAperture(2.8);
            var flip = new ImagePropertyFlip(default);
            // Read before the capture is built. The capture's time stamp must fall between this
            // value and the UtcNow read inside the InRange check.
            var before = DateTime.UtcNow;

            var capture = new TestCapture(640, 480, new IImagingProperty[] { serialNumber, aperture });
            // Flip is added and SerialNumber removed after construction, so the capture's property
            // set must change in place. Aperture is untouched and must stay.
            capture.Add(flip);
            capture.Remove(serialNumber);

            Assert.Equal(new[] { 640, 480 }, new[] { capture.Width, capture.Height });
            // The stamp must be UTC by Kind, not only in value, so a stamp of another Kind fails
            // here even when the clock time matches.
            Assert.Equal(DateTimeKind.Utc, capture.TimeStamp.Kind);
            Assert.InRange(capture.TimeStamp, before, DateTime.UtcNow);
            Assert.Equal(CaptureType.Image, capture.CaptureType);
            ImagingPropertyType flipType = ImagingPropertyType.Flip;
            ImagingPropertyType serialNumberType = ImagingPropertyType.SerialNumber;

            Assert.True(capture.HasProperty(ImagingPropertyType.Aperture));
            Assert.Same(aperture, capture.GetProperty(ImagingPropertyType.Aperture));
            Assert.True(capture.HasProperty(flipType));
            Assert.Same(flip, capture.GetProperty(flipType));
            // The removed SerialNumber is checked three ways: by literal, by local variable, and
            // through GetProperty. GetProperty must give null rather than the old reference.
            Assert.False(capture.HasProperty(ImagingPropertyType.SerialNumber));
            Assert.False(capture.HasProperty(serialNumberType));
            Assert.Null(capture.GetProperty(serialNumberType));
        }
    }
}

/*
 * Checks the value rules of capture and calibration parameters: numeric ranges, lists of supported
 * values, and the factories that build image formats, zoom magnifications and frames. Most facts
 * set a value, read it back, then try one that must be refused. They assert the exact exception
 * type and that the refused write leaves the earlier value in place. AssertRange carries this
 * pattern for numeric setters. It takes each setter and getter as delegates, so one routine serves
 * int and double properties alike.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Calibration;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Utilities.Types;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Interfaces.Vision.Video;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    public class CaptureParameterTests
    {
        /// <summary>
        /// Sets both edges and reads each back, so the range must be inclusive at both ends. One
        /// step past either edge must then throw TException. Assert.Throws matches the exact type,
        /// not a subclass, so the caller has to name exactly what the setter throws. The final
        /// check proves the refused writes left max, the last accepted value, in place.
        /// </summary>
        private static void AssertRange<TException>(Action<double> set, Func<double> get, double min, double max, double step)
            where TException : ArgumentException
        {
            set(min);
            Assert.Equal(min, get());
            set(max);
            Assert.Equal(max, get());
            Assert.Throws<TException>(() => set(min - step));
            Assert.Throws<TException>(() => set(max + step));
            Assert.Equal(max, get());
        }

        [Fact]
        public void RangeChecks_KeepTheEdges_AndRefuseWhatLiesBeyond()
        {
            var brightness = new CaptureParameterBrightness(-10, 10, 0);
            var window = new CaptureParameterBrightnessReferenceWindow(0.5, 0.5, 0.5);
            var overlap = new CaptureParameterPanoramaOverlap(20);
            var sharpness = new CaptureParameterSharpness(8, 4);
            var jpeg = new ImageFormatJpeg(0.8);
            var exposure = new ExposureManual(10.0, 0.5, 2000.0);

            // Int properties pass through the double delegate with a cast. A step of 1 makes -11
            // and 11 the first refused values for brightness.
            AssertRange<ArgumentOutOfRangeException>(v => brightness.Brightness = (int)v, () => brightness.Brightness, -10, 10, 1);
            // The window's three values are normalized to 0 to 1, so -0.01 and 1.01 must be
            // refused.
            AssertRange<ArgumentOutOfRangeException>(v => window.NormalizedCenterColumn = v, () => window.NormalizedCenterColumn, 0, 1, 0.01);
            AssertRange<ArgumentOutOfRangeException>(v => window.NormalizedCenterRow = v, () => window.NormalizedCenterRow, 0, 1, 0.01);
            AssertRange<ArgumentOutOfRangeException>(v => window.NormalizedWindowSize = v, () => window.NormalizedWindowSize, 0, 1, 0.01);
            AssertRange<ArgumentOutOfRangeException>(v => overlap.Overlap = (int)v, () => overlap.Overlap, 0, 100, 1);
            AssertRange<ArgumentOutOfRangeException>(v => sharpness.SharpnessModifier = (int)v, () => sharpness.SharpnessModifier, 0, 8, 1);
            // JPEG quality must throw plain ArgumentException here, while the other setters throw
            // ArgumentOutOfRangeException. Since the match is exact, this difference is part of
            // what is asserted.
            AssertRange<ArgumentException>(v => jpeg.Quality = v, () => jpeg.Quality, 0, 1, 0.01);
            // Manual exposure accepts 0.5 to 2000 milliseconds, so 0.4 and 2000.1 must be refused.
            AssertRange<ArgumentOutOfRangeException>(v => exposure.Milliseconds = v, () => exposure.Milliseconds, 0.5, 2000, 0.1);
        }

        [Fact]
        public void FrameRateMaximum_KeepsASupportedRate_AndRefusesOthers()
        {
            // FrameRate carries no values and keeps object's reference equality. The new
            // FrameRate() in the refused write below therefore counts as unsupported.
            var slow = new FrameRate();
            var fast = new FrameRate();
            var parameter = new CaptureParameterFrameRateMaximum(new[] { slow, fast }, slow);

            parameter.FrameRateMaximum = fast;

            Assert.Same(fast, parameter.FrameRateMaximum);
            // An unsupported rate throws NotSupportedException, unlike the list-based parameters
            // below, which throw ArgumentException.
            Assert.Throws<NotSupportedException>(() => parameter.FrameRateMaximum = new FrameRate());
            Assert.Same(fast, parameter.FrameRateMaximum);
        }

        [Fact]
        public void SupportedLists_RefuseAnUnsupportedDefaultOrValue_AndKeepASupportedOne()
        {
            // Each list holds two enum values made by casting. The value cast from 2 below is the
            // one left out of each list.
            var resolutions = new[] { (PanoramaResolution)0, (PanoramaResolution)1 };
            var modes = new[] { (PanoramaExposureMode)0, (PanoramaExposureMode)1 };
            // A fresh CameraInformation must be refused while cameras[1] is accepted. Membership
            // therefore cannot succeed just because a new instance has the same default contents
            // as a listed one.
            var cameras = new[] { new CameraInformation(), new CameraInformation() };
            var resolution = new CaptureParameterPanoramaResolution(resolutions[0], resolutions);
            var mode = new CaptureParameterPanoramaExposureMode(modes[0], modes);
            var camera = new CalibrationParameterCameraInformation(cameras[0], cameras);

            resolution.Resolution = resolutions[1];
            mode.ExposureMode = modes[1];
            camera.CameraInformation = cameras[1];

            Assert.Equal(resolutions[1], resolution.Resolution);
            Assert.Equal(modes[1], mode.ExposureMode);
            Assert.Same(cameras[1], camera.CameraInformation);
            Assert.Throws<ArgumentException>(() => resolution.Resolution = (PanoramaResolution)2);
            Assert.Throws<ArgumentException>(() => mode.ExposureMode = (PanoramaExposureMode)2);
            Assert.Throws<ArgumentException>(() => camera.CameraInformation = new CameraInformation());
            // The constructors apply the same check to their initial value, so a parameter cannot
            // start out holding an unsupported value.
            Assert.Throws<ArgumentException>(() => new CaptureParameterPanoramaResolution((PanoramaResolution)2, resolutions));
            Assert.Throws<ArgumentException>(() => new CaptureParameterPanoramaExposureMode((PanoramaExposureMode)2, modes));
            Assert.Throws<ArgumentException>(() => new CalibrationParameterCameraInformation(new CameraInformation(), cameras));
        }

        [Fact]
        public void ImageFormat_CreatesJpegWithTheDefaultQuality_AndOtherFormatsPlainly()
        {
            // The supported list comes with a default JPEG quality of 0.75, and the initial
            // ImageFormat must be a JPEG built with that quality.
            var parameter = new CaptureParameterImageFormat(new[] { ImageFormatType.Jpeg, ImageFormatType.Bmp, ImageFormatType.Raw }, 0.75);

            var jpeg = Assert.IsType<ImageFormatJpeg>(parameter.ImageFormat);
            Assert.Equal(0.75, jpeg.Quality);
            // Bmp and Raw come back as ImageFormatBasic, which carries only its format type.
            Assert.Equal(ImageFormatType.Bmp, Assert.IsType<ImageFormatBasic>(parameter.CreateImageFormat(ImageFormatType.Bmp)).FormatType);
            Assert.Equal(ImageFormatType.Raw, Assert.IsType<ImageFormatBasic>(parameter.CreateImageFormat(ImageFormatType.Raw)).FormatType);
            // A format outside the supported list is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => parameter.CreateImageFormat((ImageFormatType)3));
        }

        [Fact]
        public void Zoom_GivesTheMagnificationOfAOneBasedStep()
        {
            // Steps are one-based. Step 1 reads magnifications[0], which is 1.0, and step 3 reads
            // magnifications[2], which is 4.0.
            var magnifications = new[] { 1.0, 2.0, 4.0 };

            Assert.Equal(1.0, new CaptureParameterOpticalZoom(magnifications, 1).GetMagnification(1));
            // The video digital zoom must follow the same step-to-index rule as the optical zoom.
            Assert.Equal(4.0, new CaptureParameterVideoDigitalZoom(magnifications, 1).GetMagnification(3));
        }

        [Fact]
        public void Frame_CreatesEachSupportedType_WithTheAngleLimits_AndRefusesOthers()
        {
            // Maps each FrameType to the class that CreateFrame must build for it. The keys also
            // serve as the supported list.
            var expected = new Dictionary<FrameType, Type>
            {
                { FrameType.Rectangular, typeof(FrameRectangular) },
                { FrameType.RectangularComplementary, typeof(FrameRectangularComplementary) },
                { FrameType.Polygonal, typeof(FramePolygonal) },
                { FrameType.Full, typeof(FrameFull) },
                { FrameType.Ring, typeof(FrameRing) },
                { FrameType.Dome, typeof(FrameDome) },
                { FrameType.Planar, typeof(FramePlanar) },
                { FrameType.Area, typeof(FrameArea) },
            };
            // -30 and 60 are the vertical angle limits that every created frame must carry.
            var parameter = new CaptureParameterFrame(expected.Keys, -30.0, 60.0);

            Assert.All(expected, pair =>
            {
                // IsAssignableFrom accepts any FrameBase, so the exact class is checked separately
                // through GetType.
                var frame = Assert.IsAssignableFrom<FrameBase>(parameter.CreateFrame(pair.Key));
                Assert.Equal(pair.Value, frame.GetType());
                Assert.Equal(new[] { -30.0, 60.0 }, new[] { frame.VerticalMinAngle, frame.VerticalMaxAngle });
            });
            // A parameter whose list holds only Ring must refuse Dome, even though Dome is a known
            // frame type.
            Assert.Throws<ArgumentException>(() => new CaptureParameterFrame(new[] { FrameType.Ring }, 0, 1).CreateFrame(FrameType.Dome));
        }
    }
}

/*
 * Minimal drivers on the library's abstract camera, capture and feature bases. Each overrides only
 * what its base requires and opens protected members to the tests. The image feature adds two
 * gates and a settable failure so a test can hold a capture in progress or make it throw. The
 * video and panorama features log calls in order and keep the last parameters, and the focus
 * feature keeps its position and distance in public fields. All four features report no supported
 * capture parameter types and create none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Camera;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Focus;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Panorama;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Video;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Focus;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Interfaces.Vision.Property;
using Brimeto.Ssi.Interfaces.Vision.Video;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    // Small drivers built on the library's bases, as a camera driver would build them.

    internal class TestCamera : CameraBase
    {
        private readonly ICameraFeature[] features;
        private readonly IImagingProperty[] properties;

        public TestCamera(IEnumerable<ICameraFeature> features, IEnumerable<IImagingProperty> properties)
            : base(new CameraInformation())
        {
            // ToArray takes a copy now, so the camera's lists stay fixed even if the caller's
            // sequences change afterwards.
            this.features = features.ToArray();
            this.properties = properties.ToArray();
        }

        protected override IEnumerable<ICameraFeature> Features => features;

        public override IEnumerable<IImagingProperty> Properties => properties;
    }

    internal class TestCapture : ImageCaptureBase
    {
        public TestCapture(int width, int height, IEnumerable<IImagingProperty> properties)
            : base(width, height, properties)
        {
        }

        /// <summary>
        /// Each read builds a new zeroed stream of Width × Height bytes, which is 12 for the 4 × 3
        /// capture the image feature returns. A caller can dispose its stream without affecting the
        /// next read.
        /// </summary>
        public override Stream Stream => new MemoryStream(new byte[Width * Height]);

        public override ImageFormatType Format => ImageFormatType.Raw;

        /// <summary>
        /// Add and Remove make the base's protected AddProperty and RemoveProperty callable from
        /// tests.
        /// </summary>
        public void Add(IImagingProperty property) => AddProperty(property);

        public void Remove(IImagingProperty property) => RemoveProperty(property);
    }

    internal class TestImageFeature : CameraFeatureImageBase
    {
        /// <summary>
        /// Set once the driver hook has started, so a test knows a capture is in progress before it
        /// tries another.
        /// </summary>
        public readonly ManualResetEventSlim Entered = new ManualResetEventSlim();
        /// <summary>
        /// Starts set, so captures return at once; a test resets it to hold a capture inside the
        /// hook until it is set again.
        /// </summary>
        public readonly ManualResetEventSlim Release = new ManualResetEventSlim(true);
        /// <summary>
        /// Returned by every successful capture unless a test replaces it, so tests compare results
        /// with Assert.Same.
        /// </summary>
        public ICapture Capture = new TestCapture(4, 3, Enumerable.Empty<IImagingProperty>());
        /// <summary>
        /// When non-null, the hook throws this exact object after the gate opens; tests set it back
        /// to null to capture normally.
        /// </summary>
        public Exception Failure;
        public IEnumerable<IImageCaptureParameter> ReceivedParameters;

        public override bool IsSupported(CaptureParameterType captureParameterType) => false;

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => null;

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => Enumerable.Empty<CaptureParameterType>();

        /// <summary>
        /// Records the parameters first, so even a failing capture leaves them visible. It then
        /// signals Entered before blocking on Release, so a concurrent test cannot act before the
        /// capture is really inside the hook.
        /// </summary>
        protected override ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            ReceivedParameters = captureParameters;
            Entered.Set();
            Release.Wait();
            if (Failure != null)
            {
                throw Failure;
            }

            return Capture;
        }
    }

    internal class TestVideoFeature : CameraFeatureVideoBase
    {
        /// <summary>
        /// Names of the calls received, in order: Start, Change or Stop.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        public IEnumerable<IVideoCaptureParameter> ReceivedParameters;

        public override void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            Calls.Add("Start");
            ReceivedParameters = captureParameters;
        }

        public override void StopVideo() => Calls.Add("Stop");

        public override void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            Calls.Add("Change");
            ReceivedParameters = captureParameters;
        }

        public override bool IsSupported(CaptureParameterType captureParameterType) => false;

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => null;

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => Enumerable.Empty<CaptureParameterType>();

        /// <summary>
        /// Opens the base's protected state setter, so tests can drive state changes and watch
        /// VideoStreamingStateChanged.
        /// </summary>
        public void SetState(StreamingState state) => VideoStreamingState = state;

        public void RaiseUpdate(VideoStreamingUpdateEventArgs args) => OnVideoUpdate(args);
    }

    internal class TestFocusFeature : CameraFeatureFocusBase
    {
        public readonly List<FocusMode> ModeChanges = new List<FocusMode>();
        /// <summary>
        /// Starting values that a test can read back through GetFocus and GetCurrentFocusDistance
        /// before setting anything.
        /// </summary>
        public int StepperPosition = 7;
        public double Distance = 12.5;

        public override void SetFocus(int stepperPosition) => StepperPosition = stepperPosition;

        public override int GetFocus() => StepperPosition;

        /// <summary>
        /// Only records each requested mode, so a test can see which modes the base asked for and
        /// in what order.
        /// </summary>
        protected override void ChangeFocusMode(FocusMode mode) => ModeChanges.Add(mode);

        public override void FocusToDistance(double distance) => Distance = distance;

        public override double GetCurrentFocusDistance() => Distance;

        public override bool IsSupported(CaptureParameterType captureParameterType) => false;

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => null;

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => Enumerable.Empty<CaptureParameterType>();

        public void SetState(FocusState state) => CurrentFocusState = state;
    }

    internal class TestPanoramaFeature : CameraFeaturePanoramaBase
    {
        public readonly List<string> Calls = new List<string>();
        public IEnumerable<IPanoramicCaptureParameter> ReceivedParameters;

        public override bool IsSupported(CaptureParameterType captureParameterType) => false;

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => null;

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => Enumerable.Empty<CaptureParameterType>();

        public override void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters)
        {
            Calls.Add("Start");
            ReceivedParameters = captureParameters;
        }

        public override void StopPanorama() => Calls.Add("Stop");

        public override IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters) => null;

        /// <summary>
        /// Exposes the base's protected Exception, which the tests expect to hold what
        /// FirePanoramaCompleteEvent was given.
        /// </summary>
        public Exception CompletedWith => Exception;

        public void SetState(PanoramaState state) => State = state;

        public void RaiseImage(PanoramaUpdateEventArgs args) => FirePanoramaImageUpdate(args);

        public void RaiseStatus(PanoramaStatusUpdateEventArgs args) => FirePanoramaStatusUpdate(args);

        /// <summary>
        /// Takes an SsiException, so the SensorBusyException the tests pass in must derive from it.
        /// </summary>
        public void Complete(SsiException exception) => FirePanoramaCompleteEvent(exception);
    }
}

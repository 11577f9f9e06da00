/*
 * Defines an imaginary camera driver on the library's base classes, then drives it the way a
 * client would. The top-level code lists which features the camera reports and its properties. It
 * captures a still image both directly and through Begin/End with a callback, then starts and
 * stops video. The camera owns one property array and hands it to its image feature, so every
 * capture reports the camera's own serial number, intrinsic and aperture properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Camera;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Video;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;
using Brimeto.Ssi.Interfaces.Vision.Video;

// A small driver of an imaginary camera built on the library's bases, then used as a client would use it.
var camera = new ImaginaryCamera();

Console.WriteLine("Features:");
// Maps the printed label to the feature type queried; Focus and Panoramic are asked about although
// the camera builds only image and video features.
var featureTypes = new Dictionary<string, CameraFeatureType>
{
    { "Image", CameraFeatureType.Image },
    { "Video", CameraFeatureType.Video },
    { "Focus", CameraFeatureType.Focus },
    { "Panoramic", CameraFeatureType.Panoramic },
};
foreach (var featureType in featureTypes)
{
    Console.WriteLine($"  {featureType.Key}: {(camera.HasFeature(featureType.Value) ? "yes" : "no")}");
}

Console.WriteLine("Properties:");
foreach (IImagingProperty property in camera.Properties)
{
    Console.WriteLine($"  {property.GetType().Name}");
}

// The casts give access to the base-class members used below; a feature of another type would make
// the cast throw.
var image = (CameraFeatureImageBase)camera.GetFeature(CameraFeatureType.Image);
PrintCapture("Captured", (ImageCaptureBase)image.CaptureImage());
// The callback runs outside the main flow, so the event keeps the main code waiting until the
// callback has printed; the event is disposed only after the wait returns.
using (var captured = new ManualResetEventSlim())
{
    image.BeginCaptureImage(result =>
    {
        // "first", passed as the state argument, comes back as result.AsyncState.
        PrintCapture($"Captured with Begin/End, state '{result.AsyncState}'", (ImageCaptureBase)image.EndCaptureImage(result));
        captured.Set();
    }, "first");
    captured.Wait();
}

var video = (CameraFeatureVideoBase)camera.GetFeature(CameraFeatureType.Video);
video.VideoStreamingStateChanged += (sender, args) => Console.WriteLine($"Video state: {args.State}");
video.VideoUpdate += (sender, args) => Console.WriteLine("Video update received");
// Each Begin call is passed straight to its End, the usual Begin/End way to run the call and wait
// for it, so starting completes before stopping begins.
video.EndStartVideo(video.BeginStartVideo(Enumerable.Empty<IVideoCaptureParameter>(), null, null));
video.EndStopVideo(video.BeginStopVideo(null, null));
// The local function below stays callable because local functions in top-level code are visible
// throughout it.
return 0;

static void PrintCapture(string title, ImageCaptureBase capture)
{
    // The "O" format prints the timestamp in round-trip ISO 8601 form.
    Console.WriteLine($"{title}: {capture.Width} x {capture.Height} {capture.Format}, {capture.Stream.Length} bytes, at {capture.TimeStamp:O}");
    Console.WriteLine($"  serial number: {capture.HasProperty(ImagingPropertyType.SerialNumber)}, intrinsic: {capture.HasProperty(ImagingPropertyType.Intrinsic)}, aperture: {capture.HasProperty(ImagingPropertyType.Aperture)}");
}

/// <summary>
/// The imaginary camera: a few imaging properties, a still image feature and a video feature.
/// </summary>
internal class ImaginaryCamera : CameraBase
{
    private readonly ICameraFeature[] features;
    private readonly IImagingProperty[] properties =
    {
        new CameraImagePropertySerialNumber("IMG-0001"),
        new ImagePropertyIntrinsic(8, 6, 10.0, 4.0, 3.0),
        new ImagePropertyAperture(2.8),
    };

    public ImaginaryCamera()
        : base(new CameraInformation())
    {
        // Built here rather than in an initializer because a field initializer cannot read another
        // instance field such as properties.
        features = new ICameraFeature[] { new ImaginaryImageFeature(properties), new ImaginaryVideoFeature() };
    }

    protected override IEnumerable<ICameraFeature> Features => features;

    public override IEnumerable<IImagingProperty> Properties => properties;
}

/// <summary>
/// Captures an 8 x 6 grey gradient that it generates in memory.
/// </summary>
internal class ImaginaryImageFeature : CameraFeatureImageBase
{
    private readonly IEnumerable<IImagingProperty> properties;

    public ImaginaryImageFeature(IEnumerable<IImagingProperty> properties)
    {
        this.properties = properties;
    }

    public override bool IsSupported(CaptureParameterType captureParameterType) => false;

    public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => null;

    public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => Enumerable.Empty<CaptureParameterType>();

    protected override ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> captureParameters)
    {
        const int width = 8;
        const int height = 6;
        // Spreads 0..255 over the 48 pixels in integer steps: index 0 gives 0, index 1 gives
        // 255/47 = 5, index 47 gives 255; the largest product, 47 × 255, fits easily in an int.
        byte[] pixels = Enumerable.Range(0, width * height).Select(index => (byte)(index * 255 / (width * height - 1))).ToArray();
        return new ImaginaryCapture(width, height, pixels, properties);
    }
}

/// <summary>
/// An 8-bit grey raw image held in memory.
/// </summary>
internal class ImaginaryCapture : ImageCaptureBase
{
    private readonly byte[] pixels;

    public ImaginaryCapture(int width, int height, byte[] pixels, IEnumerable<IImagingProperty> properties)
        : base(width, height, properties)
    {
        this.pixels = pixels;
    }

    /// <summary>
    /// Each read builds a new read-only stream over the same array, so every caller starts at
    /// position 0 and cannot change the pixels.
    /// </summary>
    public override Stream Stream => new MemoryStream(pixels, false);

    public override ImageFormatType Format => ImageFormatType.Raw;
}

/// <summary>
/// Streams imaginary video: reports the streaming state and an update when it starts.
/// </summary>
internal class ImaginaryVideoFeature : CameraFeatureVideoBase
{
    public override void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
    {
        VideoStreamingState = StreamingState.Streaming;
        // Raises exactly one update per start; stopping sets the state but raises no update.
        OnVideoUpdate(new VideoStreamingUpdateEventArgs());
    }

    public override void StopVideo()
    {
        VideoStreamingState = StreamingState.NotStreaming;
    }

    public override void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
    {
        // Reports an update without touching the streaming state.
        OnVideoUpdate(new VideoStreamingUpdateEventArgs());
    }

    public override bool IsSupported(CaptureParameterType captureParameterType) => false;

    public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => null;

    public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => Enumerable.Empty<CaptureParameterType>();
}

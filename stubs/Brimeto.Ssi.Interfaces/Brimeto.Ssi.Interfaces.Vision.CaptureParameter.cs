// Stand-in for the Brimeto.Ssi.Interfaces.Vision.CaptureParameter namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The kinds of capture parameter.
    /// </summary>
    public enum CaptureParameterType
    {
        /// <summary>Optical zoom.</summary>
        OpticalZoom,

        /// <summary>Window the brightness is measured in.</summary>
        BrightnessReferenceWindow,

        /// <summary>Highest frame rate.</summary>
        FrameRateMaximum,

        /// <summary>Image format.</summary>
        ImageFormat,

        /// <summary>Brightness.</summary>
        Brightness,

        /// <summary>Dynamic range.</summary>
        DynamicRange,

        /// <summary>Panorama frame.</summary>
        Frame,

        /// <summary>Image resolution.</summary>
        ImageResolution,

        /// <summary>Panorama exposure mode.</summary>
        PanoramaExposureMode,

        /// <summary>Panorama overlap.</summary>
        PanoramaOverlap,

        /// <summary>Panorama resolution.</summary>
        PanoramaResolution,

        /// <summary>Sharpness.</summary>
        Sharpness,

        /// <summary>Video digital zoom.</summary>
        VideoDigitalZoom,

        /// <summary>Video quality.</summary>
        VideoQuality,

        /// <summary>Video resolution.</summary>
        VideoResolution,

        /// <summary>White balance.</summary>
        WhiteBalance
    }

    /// <summary>
    /// The dynamic range of a capture.
    /// </summary>
    public enum DynamicRange
    {
    }

    /// <summary>
    /// A parameter that changes how a camera captures.
    /// </summary>
    public interface ICaptureParameter
    {
    }

    /// <summary>An optical zoom capture parameter.</summary>
    public interface ICaptureParameterOpticalZoom : ICaptureParameter
    {
    }

    /// <summary>A brightness reference window capture parameter.</summary>
    public interface ICaptureParameterBrightnessReferenceWindow : ICaptureParameter
    {
    }

    /// <summary>A highest frame rate capture parameter.</summary>
    public interface ICaptureParameterFrameRateMaximum : ICaptureParameter
    {
    }

    /// <summary>An image format capture parameter.</summary>
    public interface ICaptureParameterImageFormat : ICaptureParameter
    {
    }

    /// <summary>A brightness capture parameter.</summary>
    public interface ICaptureParameterBrightness : ICaptureParameter
    {
    }

    /// <summary>A dynamic range capture parameter.</summary>
    public interface ICaptureParameterDynamicRange : ICaptureParameter
    {
    }

    /// <summary>A panorama frame capture parameter.</summary>
    public interface ICaptureParameterFrame : ICaptureParameter
    {
    }

    /// <summary>An image resolution capture parameter.</summary>
    public interface ICaptureParameterImageResolution : ICaptureParameter
    {
    }

    /// <summary>A panorama exposure mode capture parameter.</summary>
    public interface ICaptureParameterPanoramaExposureMode : ICaptureParameter
    {
    }

    /// <summary>A panorama overlap capture parameter.</summary>
    public interface ICaptureParameterPanoramaOverlap : ICaptureParameter
    {
    }

    /// <summary>A panorama resolution capture parameter.</summary>
    public interface ICaptureParameterPanoramaResolution : ICaptureParameter
    {
    }

    /// <summary>A sharpness capture parameter.</summary>
    public interface ICaptureParameterSharpness : ICaptureParameter
    {
    }

    /// <summary>A video digital zoom capture parameter.</summary>
    public interface ICaptureParameterVideoDigitalZoom : ICaptureParameter
    {
    }

    /// <summary>A video quality capture parameter.</summary>
    public interface ICaptureParameterVideoQuality : ICaptureParameter
    {
    }

    /// <summary>A video resolution capture parameter.</summary>
    public interface ICaptureParameterVideoResolution : ICaptureParameter
    {
    }

    /// <summary>A white balance capture parameter.</summary>
    public interface ICaptureParameterWhiteBalance : ICaptureParameter
    {
    }
}

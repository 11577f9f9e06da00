// Stand-in for the Brimeto.Ssi.Interfaces.Vision.Image namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.Interfaces.Vision.Image
{
    /// <summary>
    /// The kinds of image format.
    /// </summary>
    public enum ImageFormatType
    {
        /// <summary>JPEG.</summary>
        Jpeg,

        /// <summary>Bitmap.</summary>
        Bmp,

        /// <summary>Raw sensor data.</summary>
        Raw
    }

    /// <summary>
    /// The format of a captured image.
    /// </summary>
    public interface IImageFormat
    {
    }

    /// <summary>
    /// The JPEG format of a captured image.
    /// </summary>
    public interface IImageFormatJpeg : IImageFormat
    {
    }

    /// <summary>
    /// The kinds of exposure.
    /// </summary>
    public enum ExposureType
    {
        /// <summary>The camera chooses the exposure.</summary>
        Automatic,

        /// <summary>The exposure time is set.</summary>
        Manual
    }

    /// <summary>
    /// The exposure of a capture.
    /// </summary>
    public interface IExposure
    {
    }

    /// <summary>
    /// An exposure that the camera chooses.
    /// </summary>
    public interface IExposureAutomatic : IExposure
    {
    }

    /// <summary>
    /// An exposure with a set time.
    /// </summary>
    public interface IExposureManual : IExposure
    {
    }

    /// <summary>
    /// How an image is flipped.
    /// </summary>
    public enum FlipType
    {
    }

    /// <summary>
    /// The kinds of white balance.
    /// </summary>
    public enum WhiteBalanceType
    {
    }

    /// <summary>
    /// The resolution of an image.
    /// </summary>
    public class Resolution
    {
    }

    /// <summary>
    /// The kinds of capture.
    /// </summary>
    public enum CaptureType
    {
        /// <summary>A still image.</summary>
        Image
    }

    /// <summary>
    /// Something a camera captured.
    /// </summary>
    public interface ICapture
    {
    }

    /// <summary>
    /// A parameter of a still image capture.
    /// </summary>
    public interface IImageCaptureParameter : ICaptureParameter
    {
    }

    /// <summary>
    /// The still image feature of a camera.
    /// </summary>
    public interface ICameraFeatureImage : ICameraFeature
    {
    }

    /// <summary>
    /// A capture that carries imaging properties.
    /// </summary>
    public interface IImagePropertyCapture : ICapture
    {
    }

    /// <summary>
    /// A capture that holds an image.
    /// </summary>
    public interface IImageCapture : IImagePropertyCapture
    {
    }
}

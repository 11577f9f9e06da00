// Stand-in for the Brimeto.Ssi.Interfaces.Vision.Property namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// A property that describes a camera or an image.
    /// </summary>
    public interface IImagingProperty
    {
        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        ImagingPropertyType ImagingPropertyType { get; }
    }

    /// <summary>
    /// Identifies a kind of imaging property; each kind is one instance.
    /// </summary>
    public class ImagingPropertyType
    {
        /// <summary>
        /// The type of the lens distortion of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyIntrinsicDistortion> Distortion = new ImagingPropertyType<IImagePropertyIntrinsicDistortion>();

        /// <summary>
        /// The type of the part of the sensor that an image shows.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyIntrinsicImage> IntrinsicImage = new ImagingPropertyType<IImagePropertyIntrinsicImage>();

        /// <summary>
        /// The type of the JPEG settings of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyJpegSettings> JpegSettings = new ImagingPropertyType<IImagePropertyJpegSettings>();

        /// <summary>
        /// The type of the optical zoom step of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyOpticalZoomStep> OpticalZoomStep = new ImagingPropertyType<IImagePropertyOpticalZoomStep>();

        /// <summary>
        /// The type of the slope distance to the target of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertySlopeDistance> SlopeDistance = new ImagingPropertyType<IImagePropertySlopeDistance>();

        /// <summary>
        /// The type of the white balance of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyWhiteBalance> WhiteBalance = new ImagingPropertyType<IImagePropertyWhiteBalance>();

        /// <summary>
        /// The type of the calibration angles of a camera.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCalibration> Calibration = new ImagingPropertyType<ICameraImagePropertyCalibration>();

        /// <summary>
        /// The type of the calibration date of a camera.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCalibrationDate> CalibrationDate = new ImagingPropertyType<ICameraImagePropertyCalibrationDate>();

        /// <summary>
        /// The type of the identifier of a camera.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCameraId> CameraID = new ImagingPropertyType<ICameraImagePropertyCameraId>();

        /// <summary>
        /// The type of the lens of a camera.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyLens> Lens = new ImagingPropertyType<ICameraImagePropertyLens>();

        /// <summary>
        /// The type of the orientation of a camera.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyOrientation> Orientation = new ImagingPropertyType<ICameraImagePropertyOrientation>();

        /// <summary>
        /// The type of the serial number of a camera.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertySerialNumber> SerialNumber = new ImagingPropertyType<ICameraImagePropertySerialNumber>();

        /// <summary>
        /// The type of the aperture of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyAperture> Aperture = new ImagingPropertyType<IImagePropertyAperture>();

        /// <summary>
        /// The type of the sensor specifications of a camera.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyCameraSpecs> CameraSpecs = new ImagingPropertyType<IImagePropertyCameraSpecs>();

        /// <summary>
        /// The type of the digital zoom step of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyDigitalZoomStep> DigitalZoomStep = new ImagingPropertyType<IImagePropertyDigitalZoomStep>();

        /// <summary>
        /// The type of the exposure of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExposure> Exposure = new ImagingPropertyType<IImagePropertyExposure>();

        /// <summary>
        /// The type of the exposure compensation of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExposureCompensation> ExposureCompensation = new ImagingPropertyType<IImagePropertyExposureCompensation>();

        /// <summary>
        /// The type of the pose of the camera relative to the telescope.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> CameraRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>();

        /// <summary>
        /// The type of the pose of the EDM relative to the telescope.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope> EdmRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope>();

        /// <summary>
        /// The type of the pose of the telescope relative to the instrument.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument> TelescopeRelativeToInstrument = new ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument>();

        /// <summary>
        /// The type of the flip of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyFlip> Flip = new ImagingPropertyType<IImagePropertyFlip>();

        /// <summary>
        /// The type of the intrinsic parameters of an image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyIntrinsic> Intrinsic = new ImagingPropertyType<IImagePropertyIntrinsic>();
    }

    /// <summary>
    /// Identifies a kind of imaging property together with the interface that its properties implement.
    /// </summary>
    /// <typeparam name="TImagingProperty">The interface of the property.</typeparam>
    public class ImagingPropertyType<TImagingProperty> : ImagingPropertyType
        where TImagingProperty : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the lens distortion of an image.
    /// </summary>
    public interface IImagePropertyIntrinsicDistortion : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the part of the sensor that an image shows.
    /// </summary>
    public interface IImagePropertyIntrinsicImage : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the JPEG settings of an image.
    /// </summary>
    public interface IImagePropertyJpegSettings : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the optical zoom step of an image.
    /// </summary>
    public interface IImagePropertyOpticalZoomStep : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the slope distance to the target of an image.
    /// </summary>
    public interface IImagePropertySlopeDistance : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the white balance of an image.
    /// </summary>
    public interface IImagePropertyWhiteBalance : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the calibration angles of a camera.
    /// </summary>
    public interface ICameraImagePropertyCalibration : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the calibration date of a camera.
    /// </summary>
    public interface ICameraImagePropertyCalibrationDate : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the identifier of a camera.
    /// </summary>
    public interface ICameraImagePropertyCameraId : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the lens of a camera.
    /// </summary>
    public interface ICameraImagePropertyLens : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the orientation of a camera.
    /// </summary>
    public interface ICameraImagePropertyOrientation : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the serial number of a camera.
    /// </summary>
    public interface ICameraImagePropertySerialNumber : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the aperture of an image.
    /// </summary>
    public interface IImagePropertyAperture : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the sensor specifications of a camera.
    /// </summary>
    public interface IImagePropertyCameraSpecs : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the digital zoom step of an image.
    /// </summary>
    public interface IImagePropertyDigitalZoomStep : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the exposure of an image.
    /// </summary>
    public interface IImagePropertyExposure : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the exposure compensation of an image.
    /// </summary>
    public interface IImagePropertyExposureCompensation : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the pose of the camera relative to the telescope.
    /// </summary>
    public interface IImagePropertyExtrinsicCameraRelativeToTelescope : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the pose of the EDM relative to the telescope.
    /// </summary>
    public interface IImagePropertyExtrinsicEdmRelativeToTelescope : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the pose of the telescope relative to the instrument.
    /// </summary>
    public interface IImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the flip of an image.
    /// </summary>
    public interface IImagePropertyFlip : IImagingProperty
    {
    }

    /// <summary>
    /// A property that describes the intrinsic parameters of an image.
    /// </summary>
    public interface IImagePropertyIntrinsic : IImagingProperty
    {
    }
}

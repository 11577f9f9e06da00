// Stand-in for the Brimeto.Ssi.Interfaces.Vision.Camera namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
using Brimeto.Ssi.Interfaces.Vision.Focus;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Interfaces.Vision.Video;

namespace Brimeto.Ssi.Interfaces.Vision.Camera
{
    /// <summary>
    /// A camera with its properties and features.
    /// </summary>
    public interface ICamera
    {
    }

    /// <summary>
    /// A feature that a camera offers.
    /// </summary>
    public interface ICameraFeature
    {
        /// <summary>
        /// Gets the type of the feature.
        /// </summary>
        CameraFeatureType FeatureType { get; }
    }

    /// <summary>
    /// Identifies a kind of camera feature; each kind is one instance.
    /// </summary>
    public class CameraFeatureType
    {
        /// <summary>
        /// The type of the video feature.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeatureVideo> Video = new CameraFeatureType<ICameraFeatureVideo>();

        /// <summary>
        /// The type of the still image feature.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeatureImage> Image = new CameraFeatureType<ICameraFeatureImage>();

        /// <summary>
        /// The type of the focus feature.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeatureFocus> Focus = new CameraFeatureType<ICameraFeatureFocus>();

        /// <summary>
        /// The type of the panorama feature.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeaturePanorama> Panoramic = new CameraFeatureType<ICameraFeaturePanorama>();
    }

    /// <summary>
    /// Identifies a kind of camera feature together with the interface that its features implement.
    /// </summary>
    /// <typeparam name="TCameraFeature">The interface of the feature.</typeparam>
    public class CameraFeatureType<TCameraFeature> : CameraFeatureType
        where TCameraFeature : class, ICameraFeature
    {
    }

    /// <summary>
    /// Information about a physical camera.
    /// </summary>
    public class CameraInformation
    {
    }
}

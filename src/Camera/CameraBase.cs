using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Camera
{
    /// <summary>
    /// Base class that serves as a starting point for implementing the ICamera interface.
    /// </summary>
    public abstract class CameraBase : ICamera
    {
        /// <summary>
        /// Gets the camera features.
        /// </summary>
        protected abstract IEnumerable<ICameraFeature> Features { get; }

        /// <summary>
        /// Gets the camera properties.
        /// </summary>
        public abstract IEnumerable<IImagingProperty> Properties { get; }

        /// <summary>
        /// Creates a new instance of the CameraBase class, initializing the CameraInfo property.
        /// </summary>
        /// <param name="cameraInfo">Information about the physical camera.</param>
        protected CameraBase(CameraInformation cameraInfo)
        {
            // Set only here. The private setter keeps it fixed for the camera's lifetime.
            CameraInfo = cameraInfo;
        }

        /// <summary>
        /// Information about the physical camera.
        /// </summary>
        public CameraInformation CameraInfo { get; private set; }

        /// <summary>
        /// Gets a value indicating if the camera has a property of a specific type.
        /// </summary>
        /// <param name="type">Type of the queried property.</param>
        /// <returns>True if the camera has the requested property, otherwise False.</returns>
        public bool HasProperty(ImagingPropertyType type)
        {
            // Returns false when Properties is empty.
            return Properties.Any(property => property.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets a property from the camera, if it exists.
        /// </summary>
        /// <param name="type">Type of the requested property.</param>
        /// <returns>Requested property if it exists, otherwise null.</returns>
        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            // SingleOrDefault throws InvalidOperationException if two properties share a type, so
            // Properties must hold at most one per type. Returns null when none match.
            return Properties.SingleOrDefault(property => property.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets a property from the camera, if it exists.
        /// </summary>
        /// <typeparam name="TCameraImageProperty">Class that the property inherits.</typeparam>
        /// <param name="type">Type of the requested property.</param>
        /// <returns>Requested property if it exists, otherwise null.</returns>
        public TCameraImageProperty GetProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
            where TCameraImageProperty : class, IImagingProperty
        {
            // The result is null both when no property matches and when the match is not a
            // TCameraImageProperty.
            return Properties.SingleOrDefault(property => property.ImagingPropertyType == type) as TCameraImageProperty;
        }

        /// <summary>
        /// Gets a value indicating if the camera has a feature of a specific type.
        /// </summary>
        /// <param name="type">Type of the queried feature.</param>
        /// <returns>True if the camera has the requested feature, otherwise False.</returns>
        public bool HasFeature(CameraFeatureType type)
        {
            // Returns false when Features is empty.
            return Features.Any(feature => feature.FeatureType == type);
        }

        /// <summary>
        /// Gets a feature from the camera, if it exists.
        /// </summary>
        /// <param name="type">Type of the requested feature.</param>
        /// <returns>Requested feature if it exists, otherwise null.</returns>
        public ICameraFeature GetFeature(CameraFeatureType type)
        {
            // SingleOrDefault throws InvalidOperationException if two features share a type, so
            // Features must hold at most one per type. Returns null when none match.
            return Features.SingleOrDefault(feature => feature.FeatureType == type);
        }

        /// <summary>
        /// Gets a feature from the camera, if it exists.
        /// </summary>
        /// <typeparam name="TCameraFeature">Class that the feature inherits.</typeparam>
        /// <param name="type">Type of the requested feature.</param>
        /// <returns>Requested feature if it exists, otherwise null.</returns>
        public TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
            where TCameraFeature : class, ICameraFeature
        {
            // The result is null both when no feature matches and when the match is not a
            // TCameraFeature.
            return Features.SingleOrDefault(feature => feature.FeatureType == type) as TCameraFeature;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Base class of a simple capture that contains an acquired image.
    /// </summary>
    public abstract class ImagePropertyCaptureBase : IImagePropertyCapture
    {
        /// <summary>
        /// Nothing prevents two properties of the same type, but a duplicate makes GetProperty
        /// throw.
        /// </summary>
        private readonly List<IImagingProperty> properties = new List<IImagingProperty>();

        /// <summary>
        /// Creates a new instance of the ImagePropertyCaptureBase class.
        /// </summary>
        /// <param name="cameraProperties">Properties that belong to a captured image.</param>
        protected ImagePropertyCaptureBase(IEnumerable<IImagingProperty> cameraProperties)
        {
            // Taken when this object is built, before derived constructors run. It therefore marks
            // creation of the capture object.
            TimeStamp = DateTime.UtcNow;
            // The items are already IImagingProperty, so OfType only drops null entries. A null
            // sequence throws ArgumentNullException, and an empty one leaves the capture without
            // properties.
            properties.AddRange(cameraProperties.OfType<IImagingProperty>());
        }

        /// <summary>
        /// Adds a property.
        /// </summary>
        /// <param name="cameraImageProperty">The property to add.</param>
        protected void AddProperty(IImagingProperty cameraImageProperty)
        {
            // No duplicate check is made. Adding a second property of an existing type makes
            // GetProperty throw for that type.
            properties.Add(cameraImageProperty);
        }

        /// <summary>
        /// Removes a property.
        /// </summary>
        /// <param name="cameraImageProperty">The property to remove.</param>
        protected void RemoveProperty(IImagingProperty cameraImageProperty)
        {
            // Removes only the first equal entry. A property that is not in the list is ignored.
            properties.Remove(cameraImageProperty);
        }

        /// <summary>
        /// UTC time when the image was acquired.
        /// </summary>
        public DateTime TimeStamp { get; private set; }

        /// <summary>
        /// Gets a value indicating if the capture has a property of a specific type.
        /// </summary>
        /// <param name="type">Type of the property.</param>
        /// <returns>True if the capture has the property, otherwise False.</returns>
        public bool HasProperty(ImagingPropertyType type)
        {
            return properties.Any(property => property.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets a value indicating if the capture has a property of a specific type.
        /// </summary>
        /// <typeparam name="TCameraImageProperty">Type of the property.</typeparam>
        /// <param name="type">Type of the property.</param>
        /// <returns>True if the capture has the property, otherwise False.</returns>
        public bool HasProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
            where TCameraImageProperty : IImagingProperty
        {
            return properties.Any(property => property.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets a property from the capture, if it exists.
        /// </summary>
        /// <param name="type">Type of the property.</param>
        /// <returns>Property with the specified type, or null.</returns>
        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            // SingleOrDefault throws InvalidOperationException when more than one property has
            // this type.
            return properties.SingleOrDefault(property => property.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets a property from the capture, if it exists.
        /// </summary>
        /// <typeparam name="TCameraImageProperty">Type class the property inherits.</typeparam>
        /// <param name="type">Type of the property.</param>
        /// <returns>Property with the specified type, or null.</returns>
        public TCameraImageProperty GetProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
            where TCameraImageProperty : class, IImagingProperty
        {
            // Null is returned both when nothing matches and when the match is not a
            // TCameraImageProperty.
            return properties.SingleOrDefault(property => property.ImagingPropertyType == type) as TCameraImageProperty;
        }

        /// <summary>
        /// Virtual so derived captures can report another capture type. The default is Image.
        /// </summary>
        public virtual CaptureType CaptureType
        {
            get { return CaptureType.Image; }
        }
    }
}

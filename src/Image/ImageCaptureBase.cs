using System.Collections.Generic;
using System.IO;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// This base class handles the image capturing features on the camera node.
    /// </summary>
    public abstract class ImageCaptureBase:ImagePropertyCaptureBase, IImageCapture
    {
        private int _width;
        private int _height;

        /// <summary>
        /// Gets the image dimension x.
        /// </summary>
        /// <value>X Dimension.</value>
        public int Width
        {
            // Width and Height are set only by the constructor and stay fixed for the lifetime of
            // the capture.
            get { return _width; }
            private set { _width = value; }
        }

        /// <summary>Gets the image dimension y.
        /// </summary>
        public int Height
        {
            get { return _height; }
            private set { _height = value; }
        }

        /// <summary>
        /// Gets the stream with image data.
        /// </summary>
        /// <value>The image data <see cref="Stream"/>.</value>
        public abstract Stream Stream { get; }

        /// <summary>
        /// Gets the format type of this instance.
        /// </summary>
        public abstract ImageFormatType Format { get; }

        /// <summary>
        /// Gets the capture type of this instance.
        /// </summary>
        public override CaptureType CaptureType
        {
            get { return CaptureType.Image; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageCaptureBase"/> class.
		/// </summary>
		/// <param name="width">Width.</param>
		/// <param name="height">Height.</param>
		/// <param name="cameraProperties">Camera properties.</param>
        protected ImageCaptureBase(int width, int height, IEnumerable<IImagingProperty> cameraProperties) : base(cameraProperties)
        {
            // The values are stored as given with no range check, so zero or negative dimensions
            // pass through unchanged.
            Height = height;
            Width = width;
        }
    }
}

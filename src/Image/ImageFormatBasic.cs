using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Holds a single ImageFormatType that is fixed at construction and never changes afterwards.
    /// </summary>
    public class ImageFormatBasic : IImageFormat
    {
        private readonly ImageFormatType _formatType;

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageFormatBasic"/> class.
		/// </summary>
		/// <param name="format">Format.</param>
        public ImageFormatBasic(ImageFormatType format)
        {
            _formatType = format;
        }

        /// <summary>
        /// The type of the image format.
        /// </summary>
        /// <returns>The image format type.</returns>
        public ImageFormatType FormatType
        {
            get { return _formatType; }
        }
    }
}

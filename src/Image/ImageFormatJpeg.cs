using System;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Jpeg image format definition.
    /// </summary>
    public class ImageFormatJpeg : IImageFormatJpeg
    {
        private double quality;

        /// <summary>
        /// Creates a new instance of the ImageFormatJpeg class.
        /// </summary>
        /// <param name="defaultQuality">Quality level of the Jpeg format image. Bigger is better.</param>
        public ImageFormatJpeg(double defaultQuality)
        {
            // Stored as given. Only the Quality setter checks the range.
            quality = defaultQuality;
        }

        /// <summary>
        /// Image quality in the range [0...1].
        /// </summary>
        public double Quality
        {
            get { return quality; }

            set
            {
                // Both bounds are inclusive: 0.0 and 1.0 are accepted, and 1.01 throws. A rejected
                // value leaves the previous quality in place.
                if (value < 0.0)
                {
                    throw new ArgumentException("Quality must not be smaller than 0.");
                }

                if (value > 1.0)
                {
                    throw new ArgumentException("Quality must not be bigger than 1.");
                }

                quality = value;
            }
        }

        /// <summary>
        /// Type of the image format.
        /// </summary>
        public ImageFormatType FormatType
        {
            get { return ImageFormatType.Jpeg; }
        }
    }
}

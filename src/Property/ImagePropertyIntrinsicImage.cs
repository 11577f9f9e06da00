/*
 * Holds an image size together with a source rectangle in pixels, tagged IntrinsicImage. All six
 * values are set once in the constructor and stored as passed. Nothing checks that sizes are
 * positive or that the rectangle lies inside the image.
 */
using Brimeto.Contracts.SpatialImaging;


namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicImage:Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertyIntrinsicImage
    {
        /// <summary>
        /// The column comes before the row, so a caller with (x, y) passes x first. The last two
        /// arguments are the image width and height.
        /// </summary>
        public ImagePropertyIntrinsicImage(int sourceColumnInPixel, int sourceRowInPixel, int sourceWidthInPixel, int sourceHeightInPixel,int imageWidth,int imageHeight)
        {
            ImageHeight = imageHeight;
            ImageWidth = imageWidth;
            SourceWidthInPixel = sourceWidthInPixel;
            SourceRowInPixel = sourceRowInPixel;
            SourceColumnInPixel = sourceColumnInPixel;
            SourceHeightInPixel = sourceHeightInPixel;
        }

        public Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType ImagingPropertyType
        {
            get { return Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.IntrinsicImage; }
        }

        public int ImageWidth { get; private set; }

        public int ImageHeight { get; private set; }

        public int SourceColumnInPixel { get; private set; }

        public int SourceRowInPixel { get; private set; }

        public int SourceWidthInPixel { get; private set; }

        public int SourceHeightInPixel { get; private set; }
    }
}

/*
 * Carries a single JPEG quality value, set once in the constructor and tagged JpegSettings.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyJpegSettings : Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertyJpegSettings
    {
        public ImagePropertyJpegSettings(double quality)
        {
            // Stored without a range check, so any double, including negative or NaN, is kept as
            // given.
            Quality = quality;
        }

        public Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType ImagingPropertyType
        {
            get { return Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.JpegSettings; }
        }

        public double Quality { get; private set; }
    }
}

/*
 * Wraps a single slope distance value, set once at construction and tagged SlopeDistance.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertySlopeDistance : Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertySlopeDistance
    {
        public ImagePropertySlopeDistance(double slopeDistance)
        {
            // Any double is accepted, including zero, negative or NaN. No unit conversion or
            // validation happens here.
            SlopeDistance = slopeDistance;
        }

        public Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType ImagingPropertyType
        {
            get { return Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.SlopeDistance; }
        }

        public double SlopeDistance { get; private set; }
    }
}

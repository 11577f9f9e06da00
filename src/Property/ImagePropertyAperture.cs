/*
 * Records an aperture focal number as a double, tagged Aperture and set once by the constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyAperture : IImagePropertyAperture
    {
        public ImagePropertyAperture(double focalNumber)
        {
            // The value is kept unchecked, so zero, a negative value or NaN passes through.
            FocalNumber = focalNumber;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Aperture; }
        }

        public double FocalNumber { get; private set; }
    }
}

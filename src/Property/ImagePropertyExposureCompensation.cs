/*
 * Holds an exposure compensation value as a double, tagged ExposureCompensation and set once by
 * the constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExposureCompensation : IImagePropertyExposureCompensation
    {
        public ImagePropertyExposureCompensation(double eValue)
        {
            // The parameter eValue becomes ExposureValue unchanged, sign and magnitude included.
            ExposureValue = eValue;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.ExposureCompensation; }
        }

        public double ExposureValue { get; private set; }
    }
}

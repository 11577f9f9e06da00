/*
 * Wraps an IExposure object as an imaging property tagged Exposure, with the reference set once by
 * the constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExposure : IImagePropertyExposure
    {
        public ImagePropertyExposure(IExposure exposure)
        {
            // The reference itself is stored, so a null argument is kept, and a mutable exposure
            // object's later changes show through Exposure.
            Exposure = exposure;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Exposure; }
        }

        public IExposure Exposure { get; private set; }
    }
}

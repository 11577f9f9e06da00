/*
 * Wraps a FlipType value as an imaging property tagged Flip, set once by the constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyFlip : IImagePropertyFlip
    {
        public ImagePropertyFlip(FlipType flipType)
        {
            // The enum is stored unchecked, so an integer cast to FlipType outside its defined
            // members is kept as is.
            FlipType = flipType;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Flip; }
        }

        public FlipType FlipType { get; private set; }
    }
}

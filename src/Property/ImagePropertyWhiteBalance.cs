/*
 * Wraps one white balance choice, set once at construction, and reports the WhiteBalance tag.
 */
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyWhiteBalance : Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertyWhiteBalance
    {
        public ImagePropertyWhiteBalance(WhiteBalanceType whiteBalanceType)
        {
            WhiteBalanceType = whiteBalanceType;
        }

        public Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType ImagingPropertyType
        {
            // The tag is a constant, the same for every instance, and does not depend on the
            // stored value.
            get { return Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.WhiteBalance; }
        }

        public WhiteBalanceType WhiteBalanceType { get; private set; }
    }
}

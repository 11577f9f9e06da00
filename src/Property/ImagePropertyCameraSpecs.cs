/*
 * Holds one pixel size value as the camera specs property, tagged CameraSpecs and set once by the
 * constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyCameraSpecs : IImagePropertyCameraSpecs
    {
        public ImagePropertyCameraSpecs(double pixelSize)
        {
            // There is no unit conversion: PixelSize returns exactly the double given here.
            PixelSize = pixelSize;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CameraSpecs; }
        }

        public double PixelSize { get; private set; }
    }
}

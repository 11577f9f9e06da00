/*
 * Wraps one optical zoom step number, set once at construction and tagged OpticalZoomStep.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyOpticalZoomStep : Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertyOpticalZoomStep
    {
        public ImagePropertyOpticalZoomStep(int zoomStep)
        {
            // There is no bounds check, so zero, negative or out-of-range steps are kept as given.
            ZoomStep = zoomStep;
        }

        public Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType ImagingPropertyType
        {
            get { return Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.OpticalZoomStep; }
        }

        public int ZoomStep { get; private set; }
    }
}

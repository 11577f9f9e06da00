/*
 * Wraps an integer digital zoom step as an imaging property tagged DigitalZoomStep, set once by
 * the constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyDigitalZoomStep : IImagePropertyDigitalZoomStep
    {
        public ImagePropertyDigitalZoomStep(int zoomStep)
        {
            // The step is not clamped to a range, so any int, including negative, is kept.
            ZoomStep = zoomStep;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.DigitalZoomStep; }
        }

        public int ZoomStep { get; private set; }
    }
}

/*
 * Holds orientation as free text, tagged Orientation and set once by the constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyOrientation : ICameraImagePropertyOrientation
    {
        public CameraImagePropertyOrientation(string orientation)
        {
            // The string is not parsed or validated, so a null or empty value reaches readers of
            // Orientation unchanged.
            Orientation = orientation;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Orientation; }
        }

        public string Orientation { get; private set; }
    }
}

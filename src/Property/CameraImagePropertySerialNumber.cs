/*
 * Wraps a serial number string as an imaging property tagged SerialNumber, set once by the
 * constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertySerialNumber : ICameraImagePropertySerialNumber
    {
        public CameraImagePropertySerialNumber(string serialNumber)
        { 
            // The string is stored with no trimming or format check, so readers get exactly what
            // was passed, null included.
            SerialNumber = serialNumber;
        }

        public string SerialNumber { get; private set; }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.SerialNumber; }
        }
    }
}

/*
 * Carries an integer camera identifier as an imaging property tagged CameraID, set once by the
 * constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyCameraId : ICameraImagePropertyCameraId
    {
        public CameraImagePropertyCameraId(int id)
        {
            // Any int is stored unchanged, including zero or a negative value.
            ID = id;
        }

        public int ID { get; private set; }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CameraID; }
        }
    }
}

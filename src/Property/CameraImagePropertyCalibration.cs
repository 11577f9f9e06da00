/*
 * Holds two angle values as one imaging property tagged Calibration. Only the constructor sets
 * them, and the private setters keep them fixed after that.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyCalibration : ICameraImagePropertyCalibration
    {

        public CameraImagePropertyCalibration(double ha, double va)
        {
            // The parameter ha is stored as HorizontalAngle and va as VerticalAngle, exactly as
            // passed and with no range check.
            HorizontalAngle = ha;
            VerticalAngle = va;
        }

        public double HorizontalAngle { get; private set; }

        public double VerticalAngle { get; private set; }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Calibration; }
        }
    }
}

/*
 * Wraps one DateTime as an imaging property tagged CalibrationDate. The constructor is the only
 * place the value is set, and it is read back through CalibrationDate.
 */
using System;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyCalibrationDate : ICameraImagePropertyCalibrationDate 
    {
        public CameraImagePropertyCalibrationDate(DateTime calibrationDate)
        {
            // The DateTime is stored as passed, Kind included; nothing here converts it to another
            // time zone.
            CalibrationDate = calibrationDate;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CalibrationDate; }
        }

        public DateTime CalibrationDate { get; private set; }
    }
}

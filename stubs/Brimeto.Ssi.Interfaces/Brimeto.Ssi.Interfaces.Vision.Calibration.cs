// Stand-in for the Brimeto.Ssi.Interfaces.Vision.Calibration namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
namespace Brimeto.Ssi.Interfaces.Vision.Calibration
{
    /// <summary>
    /// A calibration parameter that holds the camera in use.
    /// </summary>
    public interface ICalibrationParameterCameraInformation
    {
    }

    /// <summary>
    /// Identifies a kind of calibration parameter; each kind is one instance.
    /// </summary>
    public class CalibrationParameterType
    {
    }

    /// <summary>
    /// The calibration parameter types of vision.
    /// </summary>
    public static class CalibrationParameterTypeVision
    {
        /// <summary>
        /// The type of the camera information parameter.
        /// </summary>
        public static readonly CalibrationParameterType CameraInformation = new CalibrationParameterType();
    }
}

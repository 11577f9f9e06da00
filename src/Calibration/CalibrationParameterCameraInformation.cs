using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.Calibration;
using Brimeto.Ssi.Interfaces.Vision.Camera;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Calibration parameter to handle the CameraInformation class.
    /// </summary>
    public class CalibrationParameterCameraInformation : ICalibrationParameterCameraInformation
    {
        private readonly CameraInformation[] supportedCameraInformation;
        private CameraInformation cameraInformation;

        /// <summary>
        /// Creates a new instance of the CalibrationParameterCameraInformation class.
        /// </summary>
        /// <param name="defaultCameraInformation">Default camera information.</param>
        /// <param name="supportedCameraInformation">List of all supported camera information.</param>
        public CalibrationParameterCameraInformation(CameraInformation defaultCameraInformation, IEnumerable<CameraInformation> supportedCameraInformation)
        {
            // ToArray takes a copy once, so later changes to the caller's collection do not change
            // the supported set. An empty collection makes the check below always throw.
            this.supportedCameraInformation = supportedCameraInformation.ToArray();

            // Contains uses the equality of CameraInformation, so the default only has to equal an
            // entry, not be the same instance.
            if (!this.supportedCameraInformation.Contains(defaultCameraInformation))
            {
                throw new ArgumentException("Default resolution must be supported");
            }

            cameraInformation = defaultCameraInformation;
        }

        /// <summary>
        /// Type of the calibration parameter.
        /// </summary>
        public CalibrationParameterType Type
        {
            get { return CalibrationParameterTypeVision.CameraInformation; }
        }

        /// <summary>
        /// Gets the list of supported camera infos.
        /// </summary>
        /// <returns>Enumerable of all supported camera infos.</returns>
        public IEnumerable<CameraInformation> ListSupportedCameras()
        {
            // This returns the array copied at construction, in the caller's original order.
            return supportedCameraInformation;
        }

        /// <summary>
        /// Gets or sets the camera info value.
        /// </summary>
        /// <exception cref="System.ArgumentException">Thrown when the specified camera information isn't supported.</exception>
        public CameraInformation CameraInformation
        {
            get { return cameraInformation; }
            set
            {
                // An unsupported value throws and leaves the current value unchanged. A null value
                // is accepted only if the supported list contains null.
                if (IsSupported(value) == false)
                {
                    throw new ArgumentException("Resolution is not supported.");
                }

                cameraInformation = value;
            }
        }

        /// <summary>
        /// Checks whether the passed camera information is supported.
        /// </summary>
        /// <param name="cameraInformation">The camera information to check.</param>
        /// <returns>True if the camera information is supported, false otherwise.</returns>
        public bool IsSupported(CameraInformation cameraInformation)
        {
            return supportedCameraInformation.Contains(cameraInformation);
        }
    }
}

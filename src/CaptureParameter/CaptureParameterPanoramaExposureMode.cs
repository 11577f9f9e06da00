/*
 * Holds a panorama exposure mode picked from a fixed set of supported modes and reports itself as
 * the PanoramaExposureMode capture parameter. The constructor copies the supported modes into an
 * array and checks the default against it. It then assigns the default through the ExposureMode
 * setter, which checks again with IsSupported. Any later assignment of a mode outside the set
 * throws ArgumentException and leaves the current mode as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterPanoramaExposureMode : ICaptureParameterPanoramaExposureMode
    {
        private readonly PanoramaExposureMode[] _supportedExposureModes;
        private PanoramaExposureMode _exposureMode;

        public CaptureParameterPanoramaExposureMode(PanoramaExposureMode defaultExposureMode, IEnumerable<PanoramaExposureMode> supportedExposureModes)
        {
            // ToArray takes a snapshot, so later changes to the caller's collection do not alter
            // the supported set.
            _supportedExposureModes = supportedExposureModes.ToArray();

            if (!_supportedExposureModes.Contains(defaultExposureMode))
            {
                throw new ArgumentException("Default exposure mode must be supported");
            }

            ExposureMode = defaultExposureMode;
        }

        public CaptureParameterType Type => CaptureParameterType.PanoramaExposureMode;

        public IEnumerable<PanoramaExposureMode> ListSupportedExposureModes()
        {
            return _supportedExposureModes;
        }

        public bool IsSupported(PanoramaExposureMode exposureMode)
        {
            return _supportedExposureModes.Contains(exposureMode);
        }

        public PanoramaExposureMode ExposureMode
        {
            get { return _exposureMode; }

            set
            {
                if (!IsSupported(value))
                {
                    throw new ArgumentException("ExposureMode is not supported.");
                }

                _exposureMode = value;
            }
        }
    }
}

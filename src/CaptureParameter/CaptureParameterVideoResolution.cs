/*
 * Holds the current video resolution together with the resolutions the camera supports, and
 * reports itself as the VideoResolution capture parameter. The supported sequence is stored as
 * given rather than copied. ListSupportedResolutions and IsSupported therefore see whatever that
 * sequence yields each time it is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoResolution : ICaptureParameterVideoResolution
    {
        private readonly IEnumerable<Resolution> _supportedResolutions;
        private Resolution _resolution;

        public CaptureParameterVideoResolution(IEnumerable<Resolution> supportedResolutions, Resolution defaultResolution)
        {
            _supportedResolutions = supportedResolutions;
            Resolution = defaultResolution;
        }

        public CaptureParameterType Type => CaptureParameterType.VideoResolution;

        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            return _supportedResolutions;
        }

        public bool IsSupported(Resolution videoResolution)
        {
            // Each call searches the stored sequence again, so a lazily evaluated sequence is run
            // once per call.
            return ListSupportedResolutions().Contains(videoResolution);
        }

        public Resolution Resolution
        {
            get { return _resolution; }

            set { _resolution = value; }
        }
    }
}

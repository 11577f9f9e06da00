/*
 * Holds a video quality as a double and reports itself as the VideoQuality capture parameter.
 */
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoQuality : ICaptureParameterVideoQuality
    {
        private double _quality;

        public CaptureParameterVideoQuality(double quality)
        {
            // The constructor assigns through the Quality property, so any logic in its setter
            // also applies to the initial value.
            Quality = quality;
        }

        public CaptureParameterType Type => CaptureParameterType.VideoQuality;

        public double Quality
        {
            get
            {
                return _quality;
            }

            set
            {
                _quality = value;
            }
        }
    }
}

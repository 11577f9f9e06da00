/*
 * Holds a panorama overlap as an integer and reports itself as the PanoramaOverlap capture
 * parameter.
 */
using System;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterPanoramaOverlap : ICaptureParameterPanoramaOverlap
    {
        private int _overlap;

        public CaptureParameterPanoramaOverlap(int overlap)
        {
            _overlap = overlap;
        }

        public CaptureParameterType Type => CaptureParameterType.PanoramaOverlap;

        public int Overlap
        {
            get { return _overlap; }

            set
            {
                // Values assigned through Overlap must lie in 0 to 100 inclusive; 100 is kept,
                // while 101 or -1 throws ArgumentOutOfRangeException and the previous value stays.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Overlap must not be smaller than 0");
                }

                if (value > 100)
                {
                    throw new ArgumentOutOfRangeException("value", "Overlap must not be greater than 100");
                }

                _overlap = value;
            }
        }
    }
}

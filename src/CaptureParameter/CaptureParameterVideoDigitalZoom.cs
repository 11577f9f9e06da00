/*
 * Pairs the current zoom step with a table holding one digital magnification per step, for the
 * VideoDigitalZoom capture parameter.
 */
using System;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoDigitalZoom : ICaptureParameterVideoDigitalZoom
    {
        private int _zoomStep;
        private readonly double[] _magnifications;

        public CaptureParameterVideoDigitalZoom(double[] magnifications, int zoomStep)
        {
            _magnifications = magnifications;
            ZoomStep = zoomStep;
        }

        public CaptureParameterType Type => CaptureParameterType.VideoDigitalZoom;

        public int NumberOfSteps => _magnifications.Length;

        public int ZoomStep
        {
            get { return _zoomStep; }
            set { _zoomStep = value; }
        }

        public double GetMagnification(int zoomStep)
        {
            // Steps count from 1, so step 1 reads index 0; with three magnifications,
            // NumberOfSteps is 3, the valid steps are 1 to 3, and step 0 throws
            // IndexOutOfRangeException.
            return _magnifications[zoomStep - 1];
        }
    }
}

using System;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// A capture parameter optical zoom object.
    /// </summary>
    public class CaptureParameterOpticalZoom: ICaptureParameterOpticalZoom
    {
        private readonly double[] m_magnifications;
        private int m_zoomStep;

        /// <summary>
        /// Constructor for CaptureParameterOpticalZoom class.
        /// </summary>
        /// <param name="magnifications">An array containing magnification of each zoom step.</param>
        /// <param name="zoomStep">The default optical zoom step setting.</param>
        public CaptureParameterOpticalZoom(double[] magnifications, int zoomStep)
        {
            m_magnifications = magnifications;
            ZoomStep = zoomStep;
        }

        /// <inheritdoc cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.OpticalZoom; }
        }

        /// <inheritdoc cref="ICaptureParameterOpticalZoom.NumberOfSteps"/>
        public int NumberOfSteps
        {
            get
            {
                // The step count equals the number of magnifications, which sets the highest
                // usable step.
                return m_magnifications.Length;
            }
        }

        /// <inheritdoc cref="ICaptureParameterOpticalZoom.ZoomStep"/>
        public int ZoomStep
        {
            get
            {
                return m_zoomStep;
            }
            set
            {
                m_zoomStep = value;
            }
        }

        /// <inheritdoc cref="ICaptureParameterOpticalZoom.GetMagnification"/>
        public double GetMagnification(int zoomStep)
        {
            // Steps are 1-based, so step 1 reads index 0. With three magnifications the valid
            // steps are 1 to 3, and step 0 or 4 throws IndexOutOfRangeException.
            return m_magnifications[zoomStep - 1];
        }
    }
}

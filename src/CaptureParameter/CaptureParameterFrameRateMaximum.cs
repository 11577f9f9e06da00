using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Video;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// A capture parameter frame rate.
    /// </summary>
    public class CaptureParameterFrameRateMaximum : ICaptureParameterFrameRateMaximum
    {
        /// <summary>
        /// This is enumerated again on every IsSupported call, including each set of
        /// FrameRateMaximum.
        /// </summary>
        private readonly IEnumerable<FrameRate> m_supportedFrameRates;
        private FrameRate m_frameRateMax;

        /// <summary>
        /// Constructor for CaptureParameterFrameRateMaximum class.
        /// </summary>
        /// <param name="supportedFrameRates">An enumeration of supported frame rates.</param>
        /// <param name="defaultFrameRate">The default frame rate.</param>
        public CaptureParameterFrameRateMaximum(IEnumerable<FrameRate> supportedFrameRates, FrameRate defaultFrameRate)
        {
            m_supportedFrameRates = supportedFrameRates;
            m_frameRateMax = defaultFrameRate;
        }

        /// <summary>
        /// Gets the supported frame rates
        /// </summary>
        /// <returns>An enumeration of supported frame rates.</returns>
        public IEnumerable<FrameRate> ListSupportedFrameRates()
        {
            return m_supportedFrameRates;
        }

        /// <summary>
        /// Gets if a given frame rate is supported
        /// </summary>
        /// <param name="frameRate">the frame rate.</param>
        /// <returns>True if supported, false otherwise.</returns>
        public bool IsSupported(FrameRate frameRate)
        {
            // Contains relies on FrameRate equality, so a rate counts as supported only if it
            // compares equal to a listed entry.
            return ListSupportedFrameRates().Contains(frameRate);
        }

        /// <inheritdoc cref="ICaptureParameterFrameRateMaximum.FrameRateMaximum"/>
        public FrameRate FrameRateMaximum
        {
            get
            {
                return m_frameRateMax;
            }
            set
            {
                // An unlisted rate throws NotSupportedException, and the previous maximum stays in
                // place.
                if (!IsSupported(value))
                {
                    throw new NotSupportedException("Unsupported framerate.");
                }
                m_frameRateMax = value;
            }
        }

        /// <inheritdoc cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.FrameRateMaximum; }
        }
    }
}

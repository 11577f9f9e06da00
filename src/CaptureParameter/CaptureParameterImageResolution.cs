/*
 * Holds the capture resolution and the list of resolutions on offer. IsSupported tests membership
 * with LINQ Contains, which uses the Resolution type's default equality. The constructor and the
 * Resolution setter store the value without consulting that list, so callers that need a supported
 * value should check IsSupported first.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// A capture parameter image resolution object.
    /// </summary>
    public class CaptureParameterImageResolution: ICaptureParameterImageResolution
    {
        /// <summary>
        /// Stored as passed in; ListSupportedResolutions returns this same enumerable.
        /// </summary>
        private readonly IEnumerable<Resolution> m_supportedResolutions;
        private Resolution m_imageResolution;

        /// <summary>
        /// Constructor for CaptureParameterImageResolution object.
        /// </summary>
        /// <param name="supportedResolutions">An enumeration of all supported resolutions.</param>
        /// <param name="defaultResolution">The default resolution.</param>
        public CaptureParameterImageResolution(IEnumerable<Resolution> supportedResolutions,
                                               Resolution defaultResolution)
        {
            m_supportedResolutions = supportedResolutions;
            // Goes through the setter, which does no checking, so the default need not appear in
            // the supported list.
            Resolution = defaultResolution;
        }

        /// <inheritdoc cref="ICaptureParameterImageResolution.ListSupportedResolutions"/>
        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            return m_supportedResolutions;
        }

        /// <inheritdoc cref="ICaptureParameterImageResolution.IsSupported"/>
        public bool IsSupported(Resolution imageResolution)
        {
            // Enumerates the stored list again on every call; an empty list makes every resolution
            // unsupported.
            return ListSupportedResolutions().Contains(imageResolution);
        }

        /// <inheritdoc cref="ICaptureParameterImageResolution.Resolution"/>
        public Resolution Resolution
        {
            get
            {
                return m_imageResolution;
            }
            set
            {
                m_imageResolution = value;
            }
        }

        /// <inheritdoc cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.ImageResolution;}
        }
    }
}

/*
 * Holds a panorama resolution picked from a fixed set of supported resolutions and reports itself
 * as the PanoramaResolution capture parameter. The constructor snapshots the supported set into an
 * array and rejects a default outside it. IsSupported and the Resolution setter both test
 * membership in that same array, so a rejected assignment throws ArgumentException and keeps the
 * earlier resolution.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterPanoramaResolution : ICaptureParameterPanoramaResolution
    {
        private readonly PanoramaResolution[] _supportedResolutions;
        private PanoramaResolution _resolution;

        public CaptureParameterPanoramaResolution(PanoramaResolution defaultResolution, IEnumerable<PanoramaResolution> supportedResolutions)
        {
            // ToArray fixes the supported set at construction, so it is not affected by later
            // changes to the caller's collection.
            _supportedResolutions = supportedResolutions.ToArray();

            if (!_supportedResolutions.Contains(defaultResolution))
            {
                throw new ArgumentException("Default resolution must be supported");
            }

            // Assigning through the property runs the setter's check, which cannot fail here
            // because the default was already verified above.
            Resolution = defaultResolution;
        }

        public CaptureParameterType Type => CaptureParameterType.PanoramaResolution;

        public IEnumerable<PanoramaResolution> ListSupportedResolutions()
        {
            return _supportedResolutions;
        }

        public bool IsSupported(PanoramaResolution resolution)
        {
            return _supportedResolutions.Contains(resolution);
        }

        public PanoramaResolution Resolution
        {
            get { return _resolution; }

            set
            {
                if (!IsSupported(value))
                {
                    throw new ArgumentException("Resolution is not supported.");
                }

                _resolution = value;
            }
        }
    }
}

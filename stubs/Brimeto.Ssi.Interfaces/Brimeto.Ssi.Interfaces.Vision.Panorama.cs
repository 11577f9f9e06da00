// Stand-in for the Brimeto.Ssi.Interfaces.Vision.Panorama namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
using System;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.Interfaces.Vision.Panorama
{
    /// <summary>
    /// The panorama feature of a camera.
    /// </summary>
    public interface ICameraFeaturePanorama : ICameraFeature
    {
    }

    /// <summary>
    /// A parameter of a panorama capture.
    /// </summary>
    public interface IPanoramicCaptureParameter : ICaptureParameter
    {
    }

    /// <summary>
    /// The states of a panorama.
    /// </summary>
    public enum PanoramaState
    {
    }

    /// <summary>
    /// Reports the new state of a panorama.
    /// </summary>
    public class PanoramaStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of the PanoramaStateChangedEventArgs class.
        /// </summary>
        /// <param name="state">The new state.</param>
        public PanoramaStateChangedEventArgs(PanoramaState state)
        {
            State = state;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public PanoramaState State { get; private set; }
    }

    /// <summary>
    /// Reports a new image of a panorama.
    /// </summary>
    public class PanoramaUpdateEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Reports the status of a panorama.
    /// </summary>
    public class PanoramaStatusUpdateEventArgs : EventArgs
    {
    }

    /// <summary>
    /// An estimate of a panorama capture.
    /// </summary>
    public interface IPanoramaEstimate
    {
    }

    /// <summary>
    /// A row of a panorama capture plan.
    /// </summary>
    public interface IPanoramaRow
    {
    }

    /// <summary>
    /// The exposure modes of a panorama.
    /// </summary>
    public enum PanoramaExposureMode
    {
    }

    /// <summary>
    /// The resolutions of a panorama.
    /// </summary>
    public enum PanoramaResolution
    {
    }
}

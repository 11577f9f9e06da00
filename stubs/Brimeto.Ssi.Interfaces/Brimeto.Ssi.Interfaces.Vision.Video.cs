// Stand-in for the Brimeto.Ssi.Interfaces.Vision.Video namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
using System;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.Interfaces.Vision.Video
{
    /// <summary>
    /// The video feature of a camera.
    /// </summary>
    public interface ICameraFeatureVideo : ICameraFeature
    {
    }

    /// <summary>
    /// A parameter of a video stream.
    /// </summary>
    public interface IVideoCaptureParameter : ICaptureParameter
    {
    }

    /// <summary>
    /// Reports an update of a video stream.
    /// </summary>
    public class VideoStreamingUpdateEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A frame rate of a video stream.
    /// </summary>
    public class FrameRate
    {
    }

    /// <summary>
    /// The states of a video stream.
    /// </summary>
    public enum StreamingState
    {
        /// <summary>The video does not stream.</summary>
        NotStreaming,

        /// <summary>The video streams.</summary>
        Streaming
    }

    /// <summary>
    /// Reports the new state of a video stream.
    /// </summary>
    public class StreamingStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of the StreamingStateChangedEventArgs class.
        /// </summary>
        /// <param name="state">The new state.</param>
        public StreamingStateChangedEventArgs(StreamingState state)
        {
            State = state;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public StreamingState State { get; private set; }
    }
}

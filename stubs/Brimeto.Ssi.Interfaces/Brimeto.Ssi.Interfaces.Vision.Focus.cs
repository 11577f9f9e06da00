// Stand-in for the Brimeto.Ssi.Interfaces.Vision.Focus namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
using System;
using Brimeto.Ssi.Interfaces.Vision.Camera;

namespace Brimeto.Ssi.Interfaces.Vision.Focus
{
    /// <summary>
    /// The focus feature of a camera.
    /// </summary>
    public interface ICameraFeatureFocus : ICameraFeature
    {
    }

    /// <summary>
    /// The states of the focus.
    /// </summary>
    public enum FocusState
    {
    }

    /// <summary>
    /// The modes of the focus.
    /// </summary>
    public enum FocusMode
    {
    }

    /// <summary>
    /// Reports the new state of the focus.
    /// </summary>
    public class FocusStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of the FocusStateChangedEventArgs class.
        /// </summary>
        /// <param name="state">The new state.</param>
        public FocusStateChangedEventArgs(FocusState state)
        {
            State = state;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public FocusState State { get; private set; }
    }
}

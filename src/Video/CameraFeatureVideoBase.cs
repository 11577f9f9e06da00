using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Video;


namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Video
{
    /// <summary>
    /// A base-class to simplify implementing the ICameraFeatureVideo.
    /// The intended use for this class, is to create connectors inheriting from this class, and to implement all methods as defined by the ICameraFeatureVideo interface.
    /// For more details on the specifics of the interface, please look in the documentation for the ICameraFeatureVideo interface, as well as noted comments in the source code of this class.
    /// </summary>
    public abstract class CameraFeatureVideoBase : ICameraFeatureVideo
    {
        /// <summary>
        /// The state starts as NotStreaming, so setting VideoStreamingState to NotStreaming before
        /// any stream has started raises no event.
        /// </summary>
        private StreamingState _videoState = StreamingState.NotStreaming;

        #region public methods

        #region implementation of ICameraFeatureVideo
        /// <summary>
        /// An event that can be raised to report a video stream update.
        /// For more information, please see the option in the ICamera interface.
        /// For an example of usage, please see the Sample project.
        /// </summary>
        public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;

        /// <summary>
        /// Begins an asynchronous parameterized operation.
        /// To end the operation, call either the EndStartVideo method.
        /// </summary>
        /// <param name="videoCaptureParameters">An IENumerable of CaptureParameters that alter the capture functionality of the stream.</param>
        /// <param name="callback">The callback to invoke when the asynchronous operation is complete.</param>
        /// <param name="state">The state object that is to be passed to the callback.</param>
        /// <returns>An IAsyncResult that represents the asynchronous operation.</returns>
        public virtual IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state)
        {
            // StartVideo and its parameters are handed to AsyncHelper, so a subclass writes only
            // the synchronous StartVideo. Pass the returned IAsyncResult to EndStartVideo.
            return AsyncHelper.BeginMethod<IEnumerable<IVideoCaptureParameter>>(StartVideo, videoCaptureParameters, callback, state);
        }

        /// <summary>
        /// Ends a pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to end.</param>
        public virtual void EndStartVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous parameterized operation.
        /// To end the operation, call either the EndStopVideo method.
        /// </summary>
        /// <param name="callback">The callback to invoke when the asynchronous operation is complete.</param>
        /// <param name="state">The state object that is to be passed to the callback.</param>
        /// <returns>An IAsyncResult that represents the asynchronous operation.</returns>
        public virtual IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            // StopVideo takes no parameters, so the overload of BeginMethod without a parameter
            // argument is used here.
            return AsyncHelper.BeginMethod(StopVideo, callback, state);
        }

        /// <summary>
        /// Ends a pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to end.</param>
        public virtual void EndStopVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous parameterized operation.
        /// To end the operation, call either the EndChangeVideo method.
        /// </summary>
        /// <param name="captureParameters">An IENumerable of CaptureParameters that alter the capture functionality of the stream.</param>
        /// <param name="callback">The callback to invoke when the asynchronous operation is complete.</param>
        /// <param name="state">The state object that is to be passed to the callback.</param>
        /// <returns>An IAsyncResult that represents the asynchronous operation.</returns>
        public virtual IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // This follows the same pattern as BeginStartVideo, with ChangeVideo as the
            // synchronous work. Pass the result to EndChangeVideo.
            return AsyncHelper.BeginMethod< IEnumerable<IVideoCaptureParameter>>(ChangeVideo, captureParameters, callback, state);
        }

        /// <summary>
        /// Ends a pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to end.</param>
        public virtual void EndChangeVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See ICameraFeatureVideo interface description
        /// </summary>
        public abstract void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        /// <summary>
        /// See ICameraFeatureVideo interface description
        /// </summary>
        public abstract void StopVideo();

        /// <summary>
        /// See ICameraFeatureVideo interface description
        /// </summary>
        public abstract void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        /// <summary>
        /// See ICameraFeature interface description
        /// </summary>
        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// See ICameraFeature interface description
        /// </summary>
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <summary>
        /// See ICameraFeature interface description
        /// </summary>
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();


        /// <summary>
        /// An event to retrieve the current state of the video stream.
        /// For more information, please see the respective option in the ICameraFeatureVideo interface.
        /// </summary>
        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;

        /// <summary>
        /// Gets or sets the current streaming state of the video stream.
        /// </summary>
        public StreamingState VideoStreamingState
        {
            get
            {
                return _videoState;
            }
            // Only subclasses can change the state. Other code sees it through this getter and the
            // VideoStreamingStateChanged event.
            protected set
            {
                // Setting the current value again returns here, so listeners hear only real
                // changes.
                if (value == _videoState)
                {
                    return;
                }

                // The field is updated before the handlers run, so a handler that reads
                // VideoStreamingState sees the new value.
                _videoState = value;
                // The delegate is copied to a local first. The null check and the call then use
                // the same invocation list, even if the last handler unsubscribes on another
                // thread in between.
                var handler = VideoStreamingStateChanged;
                if (handler != null)
                {
                    // Handlers run synchronously on the thread that sets the state. An exception
                    // from a handler leaves the setter after the new state is already stored.
                    handler(this, new StreamingStateChangedEventArgs(_videoState));
                }
            }
        }

        /// <summary>
        /// See ICameraFeature interface description
        /// </summary>
        public CameraFeatureType FeatureType
        {
            // Every subclass reports the video feature type; this property is not virtual.
            get { return CameraFeatureType.Video; }
        }

        #endregion
        #endregion



        #region protected methods

        /// <summary>
        /// An event that can be raised to report a video stream update.
        /// For more information, please see the option in the ICamera interface.
        /// For an example of usage, please see the Sample project.
        /// </summary>
        protected void OnVideoUpdate(VideoStreamingUpdateEventArgs eventArgs)
        {
            // The delegate is copied to a local for the same reason as in the VideoStreamingState
            // setter.
            var handler = VideoUpdate;
            if (handler != null)
            {
                // Handlers run on the caller's thread, and any exception they throw reaches the
                // subclass that raised the update.
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}

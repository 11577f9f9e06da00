using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Provides handling of Image capture features on a camera node.
    /// </summary>
    public abstract class CameraFeatureImageBase:ICameraFeatureImage
    {
        /// <summary>
        /// Busy flag for CaptureImage: 0 when idle, 1 while a capture runs. It is an int so that
        /// Interlocked can swap it atomically.
        /// </summary>
        private int _busyCapturingImage;

        /// <summary>
        /// Returns the feature type provided by this instance.
        /// </summary>
        public CameraFeatureType FeatureType
        {
            get { return CameraFeatureType.Image; }
        }

        /// <summary>
        /// Determines whether the specified <paramref name="captureParameterType"/> is supported.
        /// </summary>
        /// <param name="captureParameterType">The <see cref="CaptureParameterType"/> to check.</param>
        /// <returns>
        /// 	<c>true</c> if specified capture parameter is supported; otherwise, <c>false</c>.
        /// </returns>
        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        ///     Creates a <see cref="ICaptureParameter" /> for a given set of parameters.
        /// </summary>
        /// <param name="type">The type of <see cref="ICaptureParameter" /> to create.</param>
        /// <returns>
        ///     An instance of <see cref="ICaptureParameter" />
        /// </returns>
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <summary>
        ///     Returns a list of all supported CaptureParameter Types provided by this feature instance.
        /// </summary>
        /// <returns>
        ///     A list of supported <see cref="CaptureParameterType" />
        /// </returns>
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        /// <summary>
        /// Captures an image and returns a <see cref="IImageCapture"/>, containing a stream with the image data.
        /// </summary>
        /// <returns>The created ICapture object.</returns>
        public ICapture CaptureImage()
        {
            // Passes an empty sequence rather than null, so implementations can enumerate the
            // parameters directly.
            return CaptureImage(Enumerable.Empty<IImageCaptureParameter>());
        }

        /// <summary>
        /// Captures an image and returns a <see cref="IImageCapture"/>, containing a stream with the image data.
        /// </summary>
        /// <param name="captureParameters">The capture parameters.</param>
        /// <returns>The created ICapture object.</returns>
        public ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            // Exchange sets the flag and returns its old value in one atomic step. Of two
            // concurrent callers only one sees 0 and proceeds; the other gets SensorBusyException.
            // Overlapping captures are rejected, not queued.
            if (Interlocked.Exchange(ref _busyCapturingImage, 1) == 1)
            {
				throw new Ssi.SensorBusyException("Capture image already running");
            }

            // The flag is cleared in finally, so a throwing CaptureImageInternal does not leave
            // the feature busy for good. The busy throw above happens before this try, so it never
            // clears the flag held by the running capture.
            try
            {
                return CaptureImageInternal(captureParameters);
            }
            finally
            {
                Interlocked.Exchange(ref _busyCapturingImage, 0);
            }
        }

        /// <summary>
        /// Capture the image.
        /// </summary>
        /// <param name="captureParameters">Capture parameters.</param>
        /// <returns>The capture image.</returns>
        protected abstract ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> captureParameters);

        /// <summary>
        ///     Commence an asynchronous call to <see cref="CaptureImage()" />.
        /// </summary>
        /// <param name="callback">The async callback.</param>
        /// <param name="state">The state object.</param>
        /// <returns>The <see cref="IAsyncResult" /> object.</returns>
        public virtual IAsyncResult BeginCaptureImage(AsyncCallback callback, object state)
        {
            // Both Begin overloads go through CaptureImage, not CaptureImageInternal, so
            // asynchronous captures are subject to the same busy guard as synchronous ones.
            return AsyncHelper.BeginMethod<ICapture>(CaptureImage, callback, state);
        }

        /// <summary>
        ///     Commence an asynchronous call to <see cref="CaptureImage(IEnumerable{IImageCaptureParameter})" />.
        /// </summary>
        /// <param name="captureParameters">The capture parameters used to capture the image.</param>
        /// <param name="callback">The async callback.</param>
        /// <param name="state">The state object.</param>
        /// <returns>The <see cref="IAsyncResult" /> object.</returns>
        public virtual IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<IEnumerable<IImageCaptureParameter>, ICapture>(CaptureImage, captureParameters, callback, state);
        }

        /// <summary>
        ///     Wait for an asynchronous call to <see cref="CaptureImage()" /> sent by
        ///     <see
        ///         cref="BeginCaptureImage(AsyncCallback,object)" />
        ///     to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult" /> object returned by <see cref="BeginCaptureImage(AsyncCallback,object)" />.</param>
        /// <returns>The captured image</returns>
        public virtual ICapture EndCaptureImage(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<ICapture>(asyncResult);
        }
    }
}

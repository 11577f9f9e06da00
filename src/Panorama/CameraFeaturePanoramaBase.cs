using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Panorama
{
	/// <summary>
	/// This class handles the panoarama features on a camera node. 
	/// </summary>
	public abstract class CameraFeaturePanoramaBase : ICameraFeaturePanorama
	{
		/// <summary>
		/// The state of this panorama.
		/// </summary>
		private PanoramaState _state;
		/// <summary>
		/// The exception passed on completion of the panorama, if any.
		/// </summary>
		protected Exception Exception;

		/// <summary>
		///     Event triggered when the panorama state is changed
		/// </summary>
		public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;

		/// <summary>
		///     Event triggered when a new panorama image is available
		/// </summary>
		public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;

		/// <summary>
		///     Event triggered when panorama status is updated
		/// </summary>
		public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;

		/// <summary>
		///		Check if the specified capture parameter type is supported for panorama.
		/// </summary>
		/// <param name="captureParameterType">The capture parameter type to check.</param>
		/// <returns>True is supported, false otherwise.</returns>
		public abstract bool IsSupported(CaptureParameterType captureParameterType);

		/// <summary>
		///		Create a new instance of a <see cref="IPanoramaCaptureParameter"/>.
		/// </summary>
		/// <param name="type">The <see cref="CaptureParameterType"/> to create.</param>
		/// <returns>Instance of <see cref="IPanoramaCaptureParameter"/>, NULL otherwise.</returns>
		public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

		/// <summary>
		///		List all supported panorama capture parameter types.
		/// </summary>
		/// <returns>List of supported capture parameter types.</returns>
		public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

		/// <summary>
		///		Trigger a panorama update.
		/// </summary>
		/// <param name="captureParameters">The capture parameters used for panorama update.</param>
		public abstract void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

		/// <summary>
		///		Stop an ongoing panorama update.
		/// </summary>
		public abstract void StopPanorama();

		/// <summary>
		///		Estimate a panorama update.
		/// </summary>
		/// <param name="captureParameters">The capture parameters used for panorama estimation.</param>
		/// <returns>Estimate of a panorama update.</returns>
		public abstract IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

		/// <summary>
		///     The feature type provided by this instance.
		/// </summary>
		public CameraFeatureType FeatureType
		{
			get { return CameraFeatureType.Panoramic; }
		}

		/// <summary>
		///     Fire the panorama image update event.
		/// </summary>
		/// <param name="args">The event arguments.</param>
		protected void FirePanoramaImageUpdate(PanoramaUpdateEventArgs args)
		{
			// The delegate is copied to a local before the null check. A handler unsubscribing on
			// another thread between the check and the call then cannot cause a
			// NullReferenceException. Handlers run synchronously on the firing thread, and an
			// exception thrown by one propagates to the caller.
			var handler = PanoramaImage;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		/// <summary>
		///     Fire the panorama status update event.
		/// </summary>
		/// <param name="args">The event arguments.</param>
		protected void FirePanoramaStatusUpdate(PanoramaStatusUpdateEventArgs args)
		{
			// Uses the same local-copy pattern as the image update, for the same reason.
			var handler = PanoramaStatusUpdate;
			if (handler != null)
			{
				handler(this, args);
			}
		}
		/// <summary>
		/// Stores the exception with which the panorama completed.
		/// </summary>
		/// <param name="exception">The exception, or null.</param>
		protected void FirePanoramaCompleteEvent(Ssi.SsiException exception)
		{
			// Only records the exception in the Exception field; no event is raised here. Passing
			// null overwrites any exception stored earlier.
			Exception = exception;
		}

		/// <summary>
		/// Gets or sets the state of the panorama.
		/// </summary>
		public virtual PanoramaState State
		{
			get
			{
				return _state;
			}

			protected set
			{
				// Assigning the current state again is a no-op, so PanoramaStateChanged fires only
				// on an actual change.
				if (_state == value)
				{
					return;
				}

				// Change the state
				_state = value;

				// Fire the event
				var evt = PanoramaStateChanged;
				if (evt != null)
				{
					// The event is raised after _state is assigned. Handlers therefore receive the
					// new state, and reading State inside a handler returns the same value.
					// Handlers run synchronously inside the setter, before it returns to the
					// caller.
					evt(this, new PanoramaStateChangedEventArgs(_state));
				}
			}
		}

		/// <summary>
		///		Commence an asynchronous call to <see cref="StartPanorama"/>.
		/// </summary>
		/// <param name="captureParameters">The capture parameters used for panorama update.</param>
		/// <param name="callback">The async callback.</param>
		/// <param name="state">The state object.</param>
		/// <returns>The <see cref="IAsyncResult"/> object.</returns>
		public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback, object state)
		{
			// StartPanorama runs through AsyncHelper; EndStartPanorama is the matching call that
			// waits for it to complete.
			return AsyncHelper.BeginMethod<IEnumerable<IPanoramicCaptureParameter>>(StartPanorama, captureParameters, callback, state);
		}

		/// <summary>
		///		Commence an asynchronous call to <see cref="StartPanorama"/>.
		/// </summary>
		/// <param name="captureParameters">The capture parameters used for panorama update.</param>
		/// <param name="callback">The async callback.</param>
		/// <returns>The <see cref="IAsyncResult"/> object.</returns>
		public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback)
		{
			// This overload passes null as the state object.
			return BeginStartPanorama(captureParameters, callback, null);
		}

		/// <summary>
		///		Wait for an asynchronous call to <see cref="StartPanorama"/> sent by <see cref="BeginStartPanorama(IEnumerable{IPanoramicCaptureParameter},System.AsyncCallback)"/> to complete.
		/// </summary>
		/// <param name="asyncResult">The <see cref="IAsyncResult"/> object returned by <see cref="BeginStartPanorama(IEnumerable{IPanoramicCaptureParameter},System.AsyncCallback)"/>.</param>
		public virtual void EndStartPanorama(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <summary>
		///		Commence an asynchronous call to <see cref="StopPanorama"/>.
		/// </summary>
		/// <param name="callback">The async callback.</param>
		/// <param name="state">The state object.</param>
		/// <returns>The <see cref="IAsyncResult"/> object.</returns>
		public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(StopPanorama, callback, state);
		}

		/// <summary>
		///		Commence an asynchronous call to <see cref="StopPanorama"/>.
		/// </summary>
		/// <param name="callback">The async callback.</param>
		/// <returns>The <see cref="IAsyncResult"/> object.</returns>
		public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback)
		{
			// This overload passes null as the state object.
			return BeginStopPanorama(callback, null);
		}

		/// <summary>
		///		Wait for an asynchronous call to <see cref="StopPanorama"/> sent by <see cref="BeginStopPanorama(System.AsyncCallback)"/> to complete.
		/// </summary>
		/// <param name="asyncResult">The <see cref="IAsyncResult"/> object returned by <see cref="BeginStopPanorama(System.AsyncCallback)"/>.</param>
		public virtual void EndStopPanorama(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
	}
}

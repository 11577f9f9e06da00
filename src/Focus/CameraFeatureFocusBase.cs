using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Focus;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Focus
{
    /// <summary>
    /// Base class for Focus feature implementations.
    /// </summary>
    public abstract class CameraFeatureFocusBase : ICameraFeatureFocus
    {
        /// <summary>
        /// All Begin methods below run the abstract operations on thread-pool threads, and nothing
        /// in this class serializes them, so overlapping requests can reach the derived
        /// implementation concurrently.
        /// </summary>
        private FocusState focusState;
        private FocusMode focusMode;
        private EventHandler<FocusStateChangedEventArgs> focusStateChangedEvent;
        private int minimalStepperPosition;
        private int maximalStepperPosition;

        #region Dispatch callers which are based on the asynchronous action pattern
        /// <summary>
        /// See ICameraFeatureFocus.BeginSetFocus()
        /// </summary>
        /// <param name="callback">Specifies an optional method that the IAsyncResult implementation should invoke once the asynchronous operation succeeds or fails.</param>
        /// <returns>Returns an IAsyncResult instance that represents the operation.</returns>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state)
        {
            // The SetFocus method group binds to Action<int>; the position is captured now and
            // passed when the pool thread runs it.
            return AsyncHelper.BeginMethod<int>(this.SetFocus, stepperPosition, callback, state);
        }

        /// <summary>
        /// See ICameraFeatureFocus.BeginSetFocus()
        /// </summary>
        /// <param name="callback">Specifies an optional method that the IAsyncResult implementation should invoke once the asynchronous operation succeeds or fails.</param>
        /// <returns>Returns an IAsyncResult instance that represents the operation.</returns>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback)
        {
            return this.BeginSetFocus(stepperPosition, callback, null);
        }

        /// <summary>
        /// See ICameraFeatureFocus.EndSetFocus().
        /// </summary>
        public void EndSetFocus(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See ICameraFeatureFocus.BeginGetFocus()
        /// </summary>
        /// <param name="callback">Specifies an optional method that the IAsyncResult implementation should invoke once the asynchronous operation succeeds or fails.</param>
        /// <returns>Returns an IAsyncResult instance that represents the operation.</returns>
        public IAsyncResult BeginGetFocus(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<int>(this.GetFocus, callback, state);
        }

        /// <summary>
        /// See ICameraFeatureFocus.BeginGetFocus()
        /// </summary>
        /// <param name="callback">Specifies an optional method that the IAsyncResult implementation should invoke once the asynchronous operation succeeds or fails.</param>
        /// <returns>Returns an IAsyncResult instance that represents the operation.</returns>
        public IAsyncResult BeginGetFocus(AsyncCallback callback)
        {
            return this.BeginGetFocus(callback, null);
        }

        /// <summary>
        /// See ICameraFeatureFocus.EndGetFocus().
        /// </summary>
        public int EndGetFocus(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<int>(asyncResult);
        }

        /// <summary>
        /// See ICameraFeatureFocus.BeginFocusToDistance()
        /// </summary>
        /// <param name="callback">Specifies an optional method that the IAsyncResult implementation should invoke once the asynchronous operation succeeds or fails.</param>
        /// <returns>Returns an IAsyncResult instance that represents the operation.</returns>
        public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<double>(this.FocusToDistance, distance, callback, state);
        }

        /// <summary>
        /// See ICameraFeatureFocus.BeginFocusToDistance()
        /// </summary>
        /// <param name="callback">Specifies an optional method that the IAsyncResult implementation should invoke once the asynchronous operation succeeds or fails.</param>
        /// <returns>Returns an IAsyncResult instance that represents the operation.</returns>
        public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback)
        {
            return this.BeginFocusToDistance(distance, callback, null);
        }

        /// <summary>
        /// See ICameraFeatureFocus.EndFocusToDistance().
        /// </summary>
        public virtual void EndFocusToDistance(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }


        /// <summary>
        /// See ICameraFeatureFocus.BeginGetCurrentFocusDistance()
        /// </summary>
        /// <param name="callback">Specifies an optional method that the IAsyncResult implementation should invoke once the asynchronous operation succeeds or fails.</param>
        /// <returns>Returns an IAsyncResult instance that represents the operation.</returns>
        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<double>(this.GetCurrentFocusDistance, callback, state);
        }

        /// <summary>
        /// See ICameraFeatureFocus.BeginGetCurrentFocusDistance()
        /// </summary>
        /// <param name="callback">Specifies an optional method that the IAsyncResult implementation should invoke once the asynchronous operation succeeds or fails.</param>
        /// <returns>Returns an IAsyncResult instance that represents the operation.</returns>
        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback)
        {
            return this.BeginGetCurrentFocusDistance(callback, null);
        }

        /// <summary>
        /// See ICameraFeatureFocus.EndGetCurrentFocusDistance().
        /// </summary>
        public double EndGetCurrentFocusDistance(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<double>(asyncResult);
        }
        #endregion

        #region Abstract methods, get and initialize the Focus device
        /// <summary>
        /// The minimal and maximal stepper positions are not applied here; any range check on
        /// stepperPosition is up to the derived implementation.
        /// </summary>
        public abstract void SetFocus(int stepperPosition);

        public abstract int GetFocus();

        protected abstract void ChangeFocusMode(FocusMode mode);

        public abstract void FocusToDistance(double distance);

        public abstract double GetCurrentFocusDistance();

        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
        #endregion

        #region Event Handling

        /// <summary>
        /// See ICameraFeatureFocus.FocusStateChanged()
        /// </summary>
        public event EventHandler<FocusStateChangedEventArgs> FocusStateChanged
        {
            add
            {
                EventHandler<FocusStateChangedEventArgs> initialHandler;
                EventHandler<FocusStateChangedEventArgs> changedHandler = focusStateChangedEvent;

                do
                {
                    initialHandler = changedHandler;
                    EventHandler<FocusStateChangedEventArgs> newHandler = (EventHandler<FocusStateChangedEventArgs>)Delegate.Combine(initialHandler, value);
                    // This is a lock-free add. It retries until no other thread has replaced the
                    // delegate between the read and the swap, so concurrent subscribers are never
                    // lost.
                    changedHandler = Interlocked.CompareExchange<EventHandler<FocusStateChangedEventArgs>>(ref focusStateChangedEvent, newHandler, initialHandler);
                } while (changedHandler != initialHandler);
            }
            remove
            {
                EventHandler<FocusStateChangedEventArgs> initialHandler;
                EventHandler<FocusStateChangedEventArgs> changedHandler = focusStateChangedEvent;
                do
                {
                    initialHandler = changedHandler;
                    EventHandler<FocusStateChangedEventArgs> newHandler = (EventHandler<FocusStateChangedEventArgs>)Delegate.Remove(initialHandler, value);
                    // This is a lock-free remove with the same retry rule. Removing a handler that
                    // is not subscribed leaves the list unchanged, and removing the last one
                    // leaves the field null.
                    changedHandler = Interlocked.CompareExchange<EventHandler<FocusStateChangedEventArgs>>(ref focusStateChangedEvent, newHandler, initialHandler);
                } while (changedHandler != initialHandler);
            }
        }

        /// <summary>
        /// Updates the focus state and fires an event each time the focus state is set.
        /// </summary>
        public virtual FocusState CurrentFocusState
        {
            get { return focusState; }
            protected set
            {
                focusState = value;
                // The delegate is copied once, so that a concurrent removal of the last handler
                // cannot turn it null between the check and the invoke.
                var handler = focusStateChangedEvent;
                if (handler != null)
                {
                    // The event fires on every set, even when the state is unchanged, and handlers
                    // run synchronously on the setter's thread. If a handler throws, the new state
                    // is already stored.
                    handler.Invoke(this, new FocusStateChangedEventArgs(focusState));
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the focus mode.
        /// </summary>
        public FocusMode FocusMode
        {
            get { return focusMode; }
            set
            {
                if (focusMode != value)
                {
                    // The device call runs before the field is updated, so if ChangeFocusMode
                    // throws, FocusMode keeps its old value. Setting the current mode again makes
                    // no device call.
                    ChangeFocusMode(value);
                    focusMode = value;
                }
            }
        }

        /// <summary>
        /// See ICameraFeatureFocus.MinimalStepperPosition
        /// </summary>
        public int MinimalStepperPosition
        {
            get { return this.minimalStepperPosition; }
            // Only derived classes can set the limits, and this class does not require the minimum
            // to be at most the maximum.
            protected set { this.minimalStepperPosition = value; }
        }

        /// <summary>
        /// See ICameraFeatureFocus.MaximalStepperPosition
        /// </summary>
        public int MaximalStepperPosition
        {
            get { return this.maximalStepperPosition; }
            protected set { this.maximalStepperPosition = value; }
        }

        /// <summary>
        /// See ICameraFeature.FeatureType
        /// </summary>
        public CameraFeatureType FeatureType
        {
            // This value is fixed whatever the derived device is.
            get { return CameraFeatureType.Focus; }
        }
        #endregion
    }
}

/*
 * Drives the image feature through TestImageFeature. Its driver hook records the parameters it
 * gets, signals when it starts, waits on a release gate, and then returns a fixed capture or
 * throws a set failure. The tests cover the synchronous path, the Begin/End path with its callback
 * and state, passing on a driver exception, and refusing a second capture while one is running.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    public class ImageFeatureTests
    {
        [Fact]
        public void CaptureImage_ReturnsTheDriversCapture_WithTheParametersGiven()
        {
            var feature = new TestImageFeature();
            var parameters = new List<IImageCaptureParameter>();

            Assert.Same(feature.Capture, feature.CaptureImage());
            // The parameterless overload is expected to hand the driver an empty sequence rather
            // than null.
            Assert.Empty(feature.ReceivedParameters);
            Assert.Same(feature.Capture, feature.CaptureImage(parameters));
            Assert.Same(parameters, feature.ReceivedParameters);
        }

        [Fact]
        public async Task BeginEndCaptureImage_ReturnsTheCapture_AndCallsBackWithTheState()
        {
            var feature = new TestImageFeature();
            var parameters = new List<IImageCaptureParameter>();
            var calledBack = new TaskCompletionSource<(IAsyncResult Result, bool Completed)>();

            IAsyncResult result = feature.BeginCaptureImage(parameters, r => calledBack.SetResult((r, r.IsCompleted)), "state");

            Assert.Same(feature.Capture, feature.EndCaptureImage(result));
            // The callback records IsCompleted at the moment it runs, so this also asserts that
            // the result was already complete when the callback came.
            Assert.Equal((result, true), await calledBack.Task);
            Assert.Equal("state", result.AsyncState);
            Assert.Same(parameters, feature.ReceivedParameters);
            Assert.Same(feature.Capture, feature.EndCaptureImage(feature.BeginCaptureImage(null, null)));
        }

        [Fact]
        public void EndCaptureImage_ThrowsTheDriversOwnException_AndTheFeatureCapturesAgain()
        {
            var feature = new TestImageFeature { Failure = new InvalidOperationException("no light") };

            IAsyncResult result = feature.BeginCaptureImage(null, null);

            // Assert.Same shows that EndCaptureImage throws the driver's own exception object, not
            // a wrapper. The next capture then succeeds, so a failure does not leave the feature
            // busy.
            Assert.Same(feature.Failure, Assert.Throws<InvalidOperationException>(() => feature.EndCaptureImage(result)));
            feature.Failure = null;
            Assert.Same(feature.Capture, feature.CaptureImage());
        }

        [Fact]
        public void CaptureImage_WhileACaptureRuns_ThrowsSensorBusy()
        {
            var feature = new TestImageFeature();
            // Closing the gate makes the Begin call's capture block inside the driver hook until
            // Release is set again, which keeps it running for the busy check.
            feature.Release.Reset();

            IAsyncResult running = feature.BeginCaptureImage(null, null);
            Assert.True(feature.Entered.Wait(TimeSpan.FromSeconds(10)));

            // Entered proves the first capture is inside the hook, so this synchronous call must
            // be refused at once; waiting would never end, because Release is only set afterwards.
            Assert.Throws<SensorBusyException>(() => feature.CaptureImage());
            feature.Release.Set();
            Assert.Same(feature.Capture, feature.EndCaptureImage(running));
            Assert.Same(feature.Capture, feature.CaptureImage());
        }
    }
}

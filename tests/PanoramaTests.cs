/*
 * Exercises the panorama feature base through TestPanoramaFeature, which logs StartPanorama and
 * StopPanorama calls and exposes the protected state setter, event raisers and stored exception.
 * The tests cover the Begin/End pairs, event delivery, and state events that fire once per change.
 * They also cover the value types PanoramaEstimate, PanoramaRow and the pitch row parameter.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    public class PanoramaTests
    {
        [Fact]
        public void BeginEndStartAndStop_ReachTheDriver()
        {
            var panorama = new TestPanoramaFeature();
            var parameters = new List<IPanoramicCaptureParameter>();

            // Both the overloads without a state and those with one are run, so Calls must read
            // Start, Stop, Start, Stop, and ReceivedParameters holds the last start's list.
            panorama.EndStartPanorama(panorama.BeginStartPanorama(parameters, null));
            panorama.EndStopPanorama(panorama.BeginStopPanorama(null));
            IAsyncResult start = panorama.BeginStartPanorama(parameters, null, "start");
            panorama.EndStartPanorama(start);
            IAsyncResult stop = panorama.BeginStopPanorama(null, "stop");
            panorama.EndStopPanorama(stop);

            Assert.Equal(new[] { "Start", "Stop", "Start", "Stop" }, panorama.Calls);
            Assert.Same(parameters, panorama.ReceivedParameters);
            Assert.Equal(new[] { "start", "stop" }, new[] { start.AsyncState, stop.AsyncState });
        }

        [Fact]
        public void Events_ReachSubscribers_AndStateChangeFiresOnce()
        {
            var panorama = new TestPanoramaFeature();
            var image = new PanoramaUpdateEventArgs();
            var status = new PanoramaStatusUpdateEventArgs();
            // These are raised before anyone subscribes, so they must not throw and must not
            // appear later in received.
            panorama.RaiseImage(image);
            panorama.RaiseStatus(status);
            var received = new List<object>();
            panorama.PanoramaStateChanged += (sender, args) => received.Add(args.State);
            panorama.PanoramaImage += (sender, args) => received.Add(args);
            panorama.PanoramaStatusUpdate += (sender, args) => received.Add(args);

            panorama.SetState((PanoramaState)1);
            // Setting the same state a second time raises no event, so received holds only one
            // state entry.
            panorama.SetState((PanoramaState)1);
            panorama.RaiseImage(image);
            panorama.RaiseStatus(status);

            Assert.Equal(new object[] { (PanoramaState)1, image, status }, received);
        }

        [Fact]
        public void PanoramaComplete_KeepsTheException()
        {
            var panorama = new TestPanoramaFeature();
            var failure = new SensorBusyException("busy");

            panorama.Complete(failure);

            Assert.Same(failure, panorama.CompletedWith);
        }

        [Theory]
        [InlineData(3, 4, 75)]
        [InlineData(0, 0, 0)]
        public void Estimate_ExpressesProgressAsAPercentage(int completed, int total, int progress)
        {
            // Progress is completed over total as a percentage, so 3 of 4 gives 75; 0 of 0 is
            // expected to give 0.
            Assert.Equal(progress, new PanoramaEstimate(completed, total, null).Progress);
        }

        [Fact]
        public void Row_RefusesAHeadingOf360OrMore()
        {
            // Headings run from 0 to 359; 360 is refused.
            Assert.Equal(359u, new PanoramaRow(359, 100, true, false).Heading);
            Assert.Throws<ArgumentOutOfRangeException>(() => new PanoramaRow(360, 100, true, false));
        }

        [Fact]
        public void RowWithPitch_KeepsItsPitchAndCapturePlan()
        {
            var row = new PanoramaRowCaptureParameterPitch(30, 30, 250, true, false);

            Assert.Equal(30u, row.Pitch);
            row.Pitch = 60;
            // Pitch and Value read the same stored number, so setting Pitch to 60 shows up in
            // Value.
            Assert.Equal(60u, row.Value);
            Assert.Equal(250u, row.CaptureDelayMilliseconds);
            Assert.Equal(new[] { true, false }, new[] { row.CaptureFirstImage, row.CaptureLastImage });
        }
    }
}

/*
 * Checks the video feature base through TestVideoFeature. The Begin/End pairs must reach the
 * driver's start, change and stop in order with the right parameters. The state-changed event must
 * fire only on a real change, and VideoUpdate must reach every subscriber with the feature as
 * sender.
 */
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Vision.Video;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    public class VideoFeatureTests
    {
        [Fact]
        public void BeginEndStartChangeStop_ReachTheDriver_WithTheParameters()
        {
            var video = new TestVideoFeature();
            var startParameters = new List<IVideoCaptureParameter>();
            var changeParameters = new List<IVideoCaptureParameter>();

            video.EndStartVideo(video.BeginStartVideo(startParameters, null, null));
            Assert.Same(startParameters, video.ReceivedParameters);
            video.EndChangeVideo(video.BeginChangeVideo(changeParameters, null, null));
            Assert.Same(changeParameters, video.ReceivedParameters);
            video.EndStopVideo(video.BeginStopVideo(null, null));

            Assert.Equal(new[] { "Start", "Change", "Stop" }, video.Calls);
        }

        [Fact]
        public void StreamingStateChanged_FiresOncePerRealChange()
        {
            var video = new TestVideoFeature();
            var states = new List<StreamingState>();
            video.VideoStreamingStateChanged += (sender, args) => states.Add(args.State);

            // No event is expected for this call, so the feature starts out NotStreaming; the
            // repeated Streaming call below also raises nothing.
            video.SetState(StreamingState.NotStreaming);
            video.SetState(StreamingState.Streaming);
            video.SetState(StreamingState.Streaming);
            video.SetState(StreamingState.NotStreaming);

            Assert.Equal(new[] { StreamingState.Streaming, StreamingState.NotStreaming }, states);
            Assert.Equal(StreamingState.NotStreaming, video.VideoStreamingState);
        }

        [Fact]
        public void VideoUpdate_ReachesSubscribers()
        {
            var video = new TestVideoFeature();
            var update = new VideoStreamingUpdateEventArgs();
            // Raised before any subscriber exists, so it must neither throw nor be recorded later.
            video.RaiseUpdate(update);
            var received = new List<object>();
            video.VideoUpdate += (sender, args) => received.Add(sender);
            video.VideoUpdate += (sender, args) => received.Add(args);

            video.RaiseUpdate(update);

            // The first handler receives the feature itself as sender and the second receives the
            // same args object, in subscription order.
            Assert.Equal(new object[] { video, update }, received);
        }
    }
}

/*
 * Drives a test focus feature through its Begin/End pairs, its FocusMode setter and its
 * FocusStateChanged event. Each Begin result is handed straight to the matching End, so a value
 * set through one pair must come back through another. The feature records each mode change in
 * ModeChanges, and SetState raises the event.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Vision.Focus;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Tests
{
    public class FocusFeatureTests
    {
        [Fact]
        public void BeginEnd_SetAndGetFocusAndDistance_ReachTheDriver()
        {
            var focus = new TestFocusFeature();

            // The two blocks call different Begin overloads, so every overload must reach the same
            // stored focus and distance.
            focus.EndSetFocus(focus.BeginSetFocus(42, null));
            IAsyncResult getFocus = focus.BeginGetFocus(null, "focus");
            Assert.Equal(42, focus.EndGetFocus(getFocus));
            // The state object given to Begin must come back as AsyncState on the returned
            // IAsyncResult.
            Assert.Equal("focus", getFocus.AsyncState);
            focus.EndFocusToDistance(focus.BeginFocusToDistance(30.5, null, null));
            Assert.Equal(30.5, focus.EndGetCurrentFocusDistance(focus.BeginGetCurrentFocusDistance(null)));

            focus.EndSetFocus(focus.BeginSetFocus(9, null, null));
            Assert.Equal(9, focus.EndGetFocus(focus.BeginGetFocus(null)));
            focus.EndFocusToDistance(focus.BeginFocusToDistance(2.0, null));
            Assert.Equal(2.0, focus.EndGetCurrentFocusDistance(focus.BeginGetCurrentFocusDistance(null, null)));
        }

        [Fact]
        public void FocusMode_ChangesTheDriversModeOnlyOnAChange()
        {
            var focus = new TestFocusFeature();
            var manual = (FocusMode)1;

            // The first write of default records nothing, which requires the feature to start at
            // default. The repeated manual write records nothing either, so only two changes are
            // expected.
            focus.FocusMode = default;
            focus.FocusMode = manual;
            focus.FocusMode = manual;
            focus.FocusMode = default;

            Assert.Equal(new[] { manual, default }, focus.ModeChanges);
            Assert.Equal(default, focus.FocusMode);
        }

        [Fact]
        public void FocusStateChanged_FiresWithTheNewState_UntilUnsubscribed()
        {
            var focus = new TestFocusFeature();
            var states = new List<FocusState>();
            EventHandler<FocusStateChangedEventArgs> handler = (sender, args) => states.Add(args.State);
            focus.FocusStateChanged += handler;

            // The same state raised twice must reach the handler twice. The event fires on every
            // SetState, unlike FocusMode, which records only changes.
            focus.SetState((FocusState)2);
            focus.SetState((FocusState)2);
            focus.FocusStateChanged -= handler;
            // After the handler is removed, SetState still updates CurrentFocusState, but the list
            // gains nothing.
            focus.SetState((FocusState)1);

            Assert.Equal(new[] { (FocusState)2, (FocusState)2 }, states);
            Assert.Equal((FocusState)1, focus.CurrentFocusState);
        }
    }
}

using System;
using System.Collections.Generic;
using Rendario.Common.gen;
using Rendario.Imaging.gen.BlackAdderFilter;
using Rendario.Imaging.Stubs;
using Xunit;

namespace Rendario.Imaging.Tests
{
    public class BlackAdderFilterTests : IDisposable
    {
        /// <summary>
        /// Empty classes give instances of the memberless common interfaces, which the handlers
        /// compare by reference.
        /// </summary>
        private class Rectangle : RectangleInt
        {
        }

        private class Coordinate : CoordinateInt
        {
        }

        private readonly NativeBlackAdderFilter m_Native = new NativeBlackAdderFilter();

        private readonly List<string> m_Calls = new List<string>();

        private BlackAdderFilter Filter
        {
            get { return m_Native; }
        }

        /// <summary>
        /// Each call makes a new delegate, so removing a second one built with the same name would
        /// not detach the first.
        /// </summary>
        private IBlackAdderFilterEvents_OnImageBufferChangedEventHandler ImageBufferHandler(string name)
        {
            return () => m_Calls.Add(name);
        }

        public void Dispose()
        {
            m_Native.Release();
        }

        [Fact]
        public void ResetSpectrumZeroesTheCollectedSpectrum()
        {
            // The spectrum starts empty, so the stream of 5 and 7 grows it to two entries; the
            // reset zeroes them and keeps the length.
            m_Native.RaiseSpectrumStreamDataChanged(2, 0, new ushort[] { 5, 7 });
            Filter.ResetSpectrum();
            Assert.Equal(new uint[] { 0, 0 }, m_Native.Spectrum);
        }

        [Fact]
        public void ResetAfterHandsOnTheCriterionAndTheValue()
        {
            Filter.ResetAfter(ResetCriterion.ResetCriterion_RealTime, 2.5);
            Assert.Equal(ResetCriterion.ResetCriterion_RealTime, m_Native.ResetCriterion);
            Assert.Equal(2.5, m_Native.ResetValue);
        }

        [Fact]
        public void EachEventReachesEachOfItsHandlersWithItsArguments()
        {
            Rectangle rectangle = new Rectangle();
            Coordinate coordinate = new Coordinate();
            ushort[] array = { 1, 2, 3 };
            Filter.OnImageBufferChanged += ImageBufferHandler("image buffer");
            Filter.OnImageBufferChanged += ImageBufferHandler("image buffer again");
            Filter.OnImageDataChanged += (r, frameNumber, endOfFrame) => m_Calls.Add("image data " + (r == rectangle) + " " + frameNumber + " " + endOfFrame);
            Filter.OnPatternBufferChanged += () => m_Calls.Add("pattern buffer");
            Filter.OnPatternPixel += (pixelValue, c, frameNumber, endOfFrame) => m_Calls.Add("pattern pixel " + pixelValue + " " + (c == coordinate) + " " + frameNumber + " " + endOfFrame);
            Filter.OnSpectrumStreamDataChanged += (readCount, overrunCount, a) => m_Calls.Add("spectrum " + readCount + " " + overrunCount + " " + (a == array));

            m_Native.RaiseImageBufferChanged();
            m_Native.RaiseImageDataChanged(rectangle, 4, true);
            m_Native.RaisePatternBufferChanged();
            m_Native.RaisePatternPixel(900, coordinate, 5, false);
            m_Native.RaiseSpectrumStreamDataChanged(3, 1, array);

            // Both image buffer handlers run, in the order added, before the next event; each True
            // shows the handler got the very rectangle, coordinate or array that was raised.
            Assert.Equal(new[] { "image buffer", "image buffer again", "image data True 4 True", "pattern buffer", "pattern pixel 900 True 5 False", "spectrum 3 1 True" }, m_Calls);
        }

        [Fact]
        public void RemovingAHandlerDetachesItAlone()
        {
            IBlackAdderFilterEvents_OnImageBufferChangedEventHandler removed = ImageBufferHandler("removed");
            Filter.OnImageBufferChanged += removed;
            Filter.OnImageBufferChanged += ImageBufferHandler("kept");
            Filter.OnPatternBufferChanged += () => m_Calls.Add("other event");

            Filter.OnImageBufferChanged -= removed;
            Filter.OnImageBufferChanged -= ImageBufferHandler("never added");
            m_Native.RaiseImageBufferChanged();
            m_Native.RaisePatternBufferChanged();

            Assert.Equal(new[] { "kept", "other event" }, m_Calls);
        }

        [Fact]
        public void ASubscriptionAfterTheLastRemovalLooksThePointUpAgain()
        {
            IBlackAdderFilterEvents_OnImageBufferChangedEventHandler first = ImageBufferHandler("first");
            IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler other = () => m_Calls.Add("other event");
            Filter.OnImageBufferChanged += first;
            Filter.OnPatternBufferChanged += other;
            Filter.OnImageBufferChanged -= first;
            Filter.OnPatternBufferChanged -= other;
            // Both events have lost their last handler here, so nothing is logged.
            m_Native.RaiseImageBufferChanged();
            m_Native.RaisePatternBufferChanged();

            Filter.OnImageBufferChanged += ImageBufferHandler("second");
            m_Native.RaiseImageBufferChanged();

            Assert.Equal(new[] { "second" }, m_Calls);
            // One lookup for the first subscription and one after every handler was removed; the
            // OnPatternBufferChanged subscription in between looks nothing up.
            Assert.Equal(2, m_Native.ConnectionPointLookups);
        }

        [Fact]
        public void ReleaseDetachesEverySinkStillAdvised()
        {
            Filter.OnImageBufferChanged += ImageBufferHandler("image buffer");
            Filter.OnPatternBufferChanged += () => m_Calls.Add("pattern buffer");

            // Both handlers are still subscribed, so Release alone must detach them.
            m_Native.Release();
            m_Native.RaiseImageBufferChanged();
            m_Native.RaisePatternBufferChanged();

            Assert.Empty(m_Calls);
        }

        [Fact]
        public void ReleaseWithNothingSubscribedLeavesTheFilterUsable()
        {
            IBlackAdderFilterEvents_OnImageBufferChangedEventHandler first = ImageBufferHandler("first");
            Filter.OnImageBufferChanged += first;
            Filter.OnImageBufferChanged -= first;

            m_Native.Release();
            Filter.OnImageBufferChanged += ImageBufferHandler("second");
            m_Native.RaiseImageBufferChanged();

            Assert.Equal(new[] { "second" }, m_Calls);
        }
    }
}

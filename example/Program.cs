using System;
using Rendario.Common.gen;
using Rendario.Imaging.gen.BlackAdderFilter;
using Rendario.Imaging.Stubs;

namespace Rendario.Imaging.Example
{
    /// <summary>
    /// Drives the filter as a caller does, against the stand-in for the native filter: subscribes
    /// to the five events, has them raised, resets the spectrum, unsubscribes and releases.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The common interfaces have no members, so these empty classes give the raise calls
        /// non-null objects to pass.
        /// </summary>
        private class Rectangle : RectangleInt
        {
        }

        private class Coordinate : CoordinateInt
        {
        }

        private static void Main()
        {
            NativeBlackAdderFilter native = new NativeBlackAdderFilter();
            BlackAdderFilter filter = native;

            IBlackAdderFilterEvents_OnImageBufferChangedEventHandler imageBuffer = () => Console.WriteLine("OnImageBufferChanged");
            IBlackAdderFilterEvents_OnImageDataChangedEventHandler imageData = (rectangle, frameNumber, endOfFrame) => Console.WriteLine("OnImageDataChanged: rectangle {0}, frame {1}, end of frame {2}", rectangle != null, frameNumber, endOfFrame);
            IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler patternBuffer = () => Console.WriteLine("OnPatternBufferChanged");
            IBlackAdderFilterEvents_OnPatternPixelEventHandler patternPixel = (pixelValue, coordinate, frameNumber, endOfFrame) => Console.WriteLine("OnPatternPixel: value {0}, coordinate {1}, frame {2}, end of frame {3}", pixelValue, coordinate != null, frameNumber, endOfFrame);
            IBlackAdderFilterEvents_OnSpectrumStreamDataChangedEventHandler spectrumStream = (readCount, overrunCount, array) => Console.WriteLine("OnSpectrumStreamDataChanged: read {0}, overrun {1}, data [{2}]", readCount, overrunCount, string.Join(", ", array));
            filter.OnImageBufferChanged += imageBuffer;
            filter.OnImageDataChanged += imageData;
            filter.OnPatternBufferChanged += patternBuffer;
            filter.OnPatternPixel += patternPixel;
            filter.OnSpectrumStreamDataChanged += spectrumStream;

            native.RaiseImageBufferChanged();
            native.RaiseImageDataChanged(new Rectangle(), 7, true);
            native.RaisePatternBufferChanged();
            native.RaisePatternPixel(4095, new Coordinate(), 8, false);
            native.RaiseSpectrumStreamDataChanged(3, 0, new ushort[] { 10, 20, 30 });
            // Spectrum starts empty, so the stream of 10, 20, 30 grows it to three entries and
            // adds into zeros, printing 10, 20, 30.
            Console.WriteLine("spectrum: [{0}]", string.Join(", ", native.Spectrum));

            filter.ResetAfter(ResetCriterion.ResetCriterion_LiveTime, 60.0);
            Console.WriteLine("ResetAfter: {0}, {1}", native.ResetCriterion, native.ResetValue);
            filter.ResetSpectrum();
            // Clearing keeps the length, so this prints 0, 0, 0 rather than an empty list.
            Console.WriteLine("ResetSpectrum: [{0}]", string.Join(", ", native.Spectrum));

            filter.OnImageBufferChanged -= imageBuffer;
            Console.WriteLine("OnImageBufferChanged removed; raised again:");
            // Only OnImageBufferChanged is raised and its one handler was just removed, so the
            // tests expect no output before the next line.
            native.RaiseImageBufferChanged();
            native.Release();
            Console.WriteLine("released; all five raised again:");
            native.RaiseImageBufferChanged();
            native.RaiseImageDataChanged(new Rectangle(), 9, true);
            native.RaisePatternBufferChanged();
            native.RaisePatternPixel(1, new Coordinate(), 9, true);
            native.RaiseSpectrumStreamDataChanged(1, 0, new ushort[] { 1 });
            Console.WriteLine("done");
        }
    }
}

// Stand-in for the native BlackAdderFilter COM object, which these machines lack, as a caller sees
// it through the runtime: its events go to the event provider that the library names, it answers
// the connection point lookup, and it raises the events on every advised sink when told to. It
// simulates no device.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Rendario.Common.gen;
using Rendario.Imaging.gen.BlackAdderFilter;

namespace Rendario.Imaging.Stubs
{
    public class NativeBlackAdderFilter : BlackAdderFilter, IConnectionPointContainer
    {
        private readonly ConnectionPoint m_ConnectionPoint = new ConnectionPoint();

        private IBlackAdderFilterEvents_Event m_EventProvider;

        /// <summary>
        /// The sum of the spectrum data streamed since the last ResetSpectrum.
        /// </summary>
        public uint[] Spectrum { get; private set; } = new uint[0];

        /// <summary>
        /// How often the connection point has been looked up.
        /// </summary>
        public int ConnectionPointLookups { get; private set; }

        public ResetCriterion ResetCriterion { get; private set; }

        public double ResetValue { get; private set; }

        public void ResetSpectrum()
        {
            Array.Clear(Spectrum, 0, Spectrum.Length);
        }

        public void ResetAfter(ResetCriterion ResetCriterion, double newValue)
        {
            this.ResetCriterion = ResetCriterion;
            ResetValue = newValue;
        }

        /// <summary>
        /// Created on the first subscription, as the runtime does, from the ComEventInterface
        /// attribute, with this object as the connection point container.
        /// </summary>
        private IBlackAdderFilterEvents_Event EventProvider
        {
            get
            {
                if (m_EventProvider == null)
                {
                    ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(IBlackAdderFilterEvents_Event), typeof(ComEventInterfaceAttribute));
                    m_EventProvider = (IBlackAdderFilterEvents_Event)Activator.CreateInstance(attribute.EventProvider, this);
                }
                return m_EventProvider;
            }
        }

        public event IBlackAdderFilterEvents_OnImageBufferChangedEventHandler OnImageBufferChanged
        {
            add { EventProvider.OnImageBufferChanged += value; }
            remove { EventProvider.OnImageBufferChanged -= value; }
        }

        public event IBlackAdderFilterEvents_OnImageDataChangedEventHandler OnImageDataChanged
        {
            add { EventProvider.OnImageDataChanged += value; }
            remove { EventProvider.OnImageDataChanged -= value; }
        }

        public event IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler OnPatternBufferChanged
        {
            add { EventProvider.OnPatternBufferChanged += value; }
            remove { EventProvider.OnPatternBufferChanged -= value; }
        }

        public event IBlackAdderFilterEvents_OnPatternPixelEventHandler OnPatternPixel
        {
            add { EventProvider.OnPatternPixel += value; }
            remove { EventProvider.OnPatternPixel -= value; }
        }

        public event IBlackAdderFilterEvents_OnSpectrumStreamDataChangedEventHandler OnSpectrumStreamDataChanged
        {
            add { EventProvider.OnSpectrumStreamDataChanged += value; }
            remove { EventProvider.OnSpectrumStreamDataChanged -= value; }
        }

        /// <summary>
        /// What releasing the COM object does: the event provider is disposed.
        /// </summary>
        public void Release()
        {
            if (m_EventProvider != null)
            {
                ((IDisposable)m_EventProvider).Dispose();
                m_EventProvider = null;
            }
        }

        /// <summary>
        /// Answers the events interface alone; the point reaches the caller wrapped as a COM
        /// object, as any interface returned across COM does.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IBlackAdderFilterEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            }
            ConnectionPointLookups++;
            IntPtr unknown = Marshal.GetIUnknownForObject(m_ConnectionPoint);
            ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ConnectionPointObject));
            Marshal.Release(unknown);
        }

        /// <summary>
        /// Throws here, whereas a COM connection point container returns an enumerator over its
        /// connection points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void RaiseImageBufferChanged()
        {
            foreach (IBlackAdderFilterEvents sink in m_ConnectionPoint.Sinks)
            {
                sink.OnImageBufferChanged();
            }
        }

        public void RaiseImageDataChanged(RectangleInt changedRectangle, int frameNumber, bool endOfFrame)
        {
            foreach (IBlackAdderFilterEvents sink in m_ConnectionPoint.Sinks)
            {
                sink.OnImageDataChanged(changedRectangle, frameNumber, endOfFrame);
            }
        }

        public void RaisePatternBufferChanged()
        {
            foreach (IBlackAdderFilterEvents sink in m_ConnectionPoint.Sinks)
            {
                sink.OnPatternBufferChanged();
            }
        }

        public void RaisePatternPixel(uint pixelValue, CoordinateInt coordinate, int frameNumber, bool endOfFrame)
        {
            foreach (IBlackAdderFilterEvents sink in m_ConnectionPoint.Sinks)
            {
                sink.OnPatternPixel(pixelValue, coordinate, frameNumber, endOfFrame);
            }
        }

        public void RaiseSpectrumStreamDataChanged(int readCount, int overrunCount, ushort[] array)
        {
            uint[] spectrum = Spectrum;
            if (spectrum.Length < array.Length)
            {
                Array.Resize(ref spectrum, array.Length);
                Spectrum = spectrum;
            }
            for (int i = 0; i < array.Length; i++)
            {
                spectrum[i] += array[i];
            }
            foreach (IBlackAdderFilterEvents sink in m_ConnectionPoint.Sinks)
            {
                sink.OnSpectrumStreamDataChanged(readCount, overrunCount, array);
            }
        }

        [ComImport]
        [Guid("6E3D1F0A-5B8C-4C2E-9A7D-3F1B2C4D5E6F")]
        private class ConnectionPointObject
        {
        }

        private class ConnectionPoint : IConnectionPoint
        {
            private readonly Dictionary<int, object> m_Sinks = new Dictionary<int, object>();

            private int m_LastCookie;

            public IEnumerable<object> Sinks
            {
                get { return new List<object>(m_Sinks.Values); }
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                // Stores any sink without asking it for the events interface, whereas a COM
                // connection point refuses a sink that lacks that interface.
                pdwCookie = ++m_LastCookie;
                m_Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                // An unknown cookie is silently ignored here, whereas a COM connection point
                // reports that no such connection exists.
                m_Sinks.Remove(dwCookie);
            }

            /// <summary>
            /// This and the next two methods throw here, whereas a COM connection point returns its
            /// interface ID, its container and an enumerator of its connections.
            /// </summary>
            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotImplementedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotImplementedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}

using System.Runtime.InteropServices;

namespace Rendario.Imaging.gen.BlackAdderFilter
{
    /// <summary>
    /// The events of IBlackAdderFilterEvents_Event, each accessor calling the add or remove method
    /// of the same name in the other part; C# does not let those methods implement them directly.
    /// </summary>
    internal sealed partial class IBlackAdderFilterEvents_EventProvider
    {
        event IBlackAdderFilterEvents_OnImageBufferChangedEventHandler IBlackAdderFilterEvents_Event.OnImageBufferChanged
        {
            add { add_OnImageBufferChanged(value); }
            remove { remove_OnImageBufferChanged(value); }
        }

        event IBlackAdderFilterEvents_OnImageDataChangedEventHandler IBlackAdderFilterEvents_Event.OnImageDataChanged
        {
            add { add_OnImageDataChanged(value); }
            remove { remove_OnImageDataChanged(value); }
        }

        event IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler IBlackAdderFilterEvents_Event.OnPatternBufferChanged
        {
            add { add_OnPatternBufferChanged(value); }
            remove { remove_OnPatternBufferChanged(value); }
        }

        event IBlackAdderFilterEvents_OnPatternPixelEventHandler IBlackAdderFilterEvents_Event.OnPatternPixel
        {
            add { add_OnPatternPixel(value); }
            remove { remove_OnPatternPixel(value); }
        }

        event IBlackAdderFilterEvents_OnSpectrumStreamDataChangedEventHandler IBlackAdderFilterEvents_Event.OnSpectrumStreamDataChanged
        {
            add { add_OnSpectrumStreamDataChanged(value); }
            remove { remove_OnSpectrumStreamDataChanged(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink helper still in the list with its own cookie and
        /// releases the connection point, leaving the provider as after the last remove.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IBlackAdderFilterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}

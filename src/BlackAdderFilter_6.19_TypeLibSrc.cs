/*
 * Bridges calls and events between .NET code and a native COM filter object. Callers create
 * BlackAdderFilter, which the runtime backs with BlackAdderFilterClass, and call ResetSpectrum or
 * ResetAfter through IBlackAdderFilter. When a caller subscribes to one of the five events, the
 * runtime routes the subscription to IBlackAdderFilterEvents_EventProvider. On first use the
 * provider looks up the object's connection point for IBlackAdderFilterEvents, advises a new sink
 * helper holding the handler, and keeps that sink in a list shared by all five events. The native
 * object then calls the sink's methods, which forward the arguments to the delegate the sink
 * holds, and removing the last subscription unadvises and releases the connection point so the
 * next subscription looks it up again.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.Imaging.gen.BlackAdderFilter
{
    /// <summary>
    /// Receives the native object's event calls as an implementation of IBlackAdderFilterEvents.
    /// The provider's add methods create one instance per subscription and set exactly one of its
    /// delegates, so every sink is called for all five events but forwards only the kind it was
    /// made for. ClassInterface None leaves the event interface as its only COM face.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IBlackAdderFilterEvents_SinkHelper : IBlackAdderFilterEvents
    {
        /// <summary>
        /// Public so the event provider can set and compare them. Each add method fills in one of
        /// these five after Advise, and the matching remove method finds the sink by comparing this
        /// field with the handler.
        /// </summary>
        public IBlackAdderFilterEvents_OnImageBufferChangedEventHandler m_OnImageBufferChangedDelegate;

        public IBlackAdderFilterEvents_OnImageDataChangedEventHandler m_OnImageDataChangedDelegate;

        public IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler m_OnPatternBufferChangedDelegate;

        public IBlackAdderFilterEvents_OnPatternPixelEventHandler m_OnPatternPixelDelegate;

        public IBlackAdderFilterEvents_OnSpectrumStreamDataChangedEventHandler m_OnSpectrumStreamDataChangedDelegate;

        /// <summary>
        /// Connection cookie that IConnectionPoint.Advise writes through an out argument. Unadvise
        /// needs it to end this sink's registration, and it stays zero until Advise returns.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The null check drops calls for event kinds this sink was not created for. It also drops
        /// calls that arrive between Advise and the moment the delegate is assigned.
        /// </summary>
        public void OnImageBufferChanged()
        {
            if (m_OnImageBufferChangedDelegate != null)
            {
                m_OnImageBufferChangedDelegate();
            }
        }

        /// <summary>
        /// Arguments pass through unchanged, and the rectangle arrives as a COM interface that the
        /// runtime has already marshalled.
        /// </summary>
        public void OnImageDataChanged(Rendario.Common.gen.RectangleInt changedRectangle, int frameNumber, bool endOfFrame)
        {
            if (m_OnImageDataChangedDelegate != null)
            {
                m_OnImageDataChangedDelegate(changedRectangle, frameNumber, endOfFrame);
            }
        }

        public void OnPatternBufferChanged()
        {
            if (m_OnPatternBufferChangedDelegate != null)
            {
                m_OnPatternBufferChangedDelegate();
            }
        }

        public void OnPatternPixel(uint pixelValue, Rendario.Common.gen.CoordinateInt coordinate, int frameNumber, bool endOfFrame)
        {
            if (m_OnPatternPixelDelegate != null)
            {
                m_OnPatternPixelDelegate(pixelValue, coordinate, frameNumber, endOfFrame);
            }
        }

        /// <summary>
        /// The runtime converts the incoming SAFEARRAY of unsigned 16-bit values to ushort[] before
        /// this method runs, and the two counts travel with it untouched.
        /// </summary>
        public void OnSpectrumStreamDataChanged(int readCount, int overrunCount, ushort[] array)
        {
            if (m_OnSpectrumStreamDataChangedDelegate != null)
            {
                m_OnSpectrumStreamDataChangedDelegate(readCount, overrunCount, array);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider's add methods, can create
        /// sinks, and each one starts with no cookie and no delegates.
        /// </summary>
        internal IBlackAdderFilterEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnImageBufferChangedDelegate = null;
            m_OnImageDataChangedDelegate = null;
            m_OnPatternBufferChangedDelegate = null;
            m_OnPatternPixelDelegate = null;
            m_OnSpectrumStreamDataChangedDelegate = null;
        }
    }
    internal sealed partial class IBlackAdderFilterEvents_EventProvider : IBlackAdderFilterEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so the provider does not keep the native object's wrapper alive. Init reads
        /// the target each time the connection point has to be looked up again.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// One list serves all five events, so its Count decides when the connection point is
        /// released, and a subscription to any one event keeps it alive for all of them. The list
        /// is null before the first add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means the connection point has not been looked up yet or was released by the last
        /// remove. Each add method tests this to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point that matches the GUID of
        /// IBlackAdderFilterEvents and starts an empty sink list. Only the add methods call it, and
        /// always inside their lock.
        /// </summary>
        private void Init()
        {
            Guid riid = typeof(IBlackAdderFilterEvents).GUID;
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every subscription, even a repeat of the same handler, gets its own sink and its own
        /// Advise, so the native object calls each sink once per event. The lock keeps Init, Advise
        /// and the list add together against concurrent adds and removes.
        /// </summary>
        public void add_OnImageBufferChanged(IBlackAdderFilterEvents_OnImageBufferChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IBlackAdderFilterEvents_SinkHelper sinkHelper = new IBlackAdderFilterEvents_SinkHelper();
                // Advise runs before the handler is stored, so an event raised in between reaches
                // a sink whose delegate is still null and is ignored. If Advise throws, the sink
                // never enters the list.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_OnImageBufferChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes at most one sink: the first in the list whose image-buffer delegate equals the
        /// handler. A handler added twice needs two removes, while an unknown handler or a null
        /// list leaves everything as it was.
        /// </summary>
        public void remove_OnImageBufferChanged(IBlackAdderFilterEvents_OnImageBufferChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read before RemoveAt, so it still includes the sink that may be
                    // removed below.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IBlackAdderFilterEvents_SinkHelper sinkHelper = (IBlackAdderFilterEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method, so a fresh delegate
                            // built from the same method and object still matches the stored one.
                            if (sinkHelper.m_OnImageBufferChangedDelegate != null && sinkHelper.m_OnImageBufferChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                // The sink leaves the list before Unadvise is called, so if
                                // Unadvise throws, the list no longer holds it.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Because count was read before removal, a value of 1 means the
                                // list is now empty. For example, with two sinks and one removed,
                                // count is 2 and the connection point stays. Once the list is
                                // empty, both fields become null so the next add runs Init again.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as add_OnImageBufferChanged but fills the image-data slot, and
        /// the new sink joins the same shared list.
        /// </summary>
        public void add_OnImageDataChanged(IBlackAdderFilterEvents_OnImageDataChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IBlackAdderFilterEvents_SinkHelper sinkHelper = new IBlackAdderFilterEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_OnImageDataChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_OnImageBufferChanged, matching only sinks whose
        /// image-data delegate equals the handler.
        /// </summary>
        public void remove_OnImageDataChanged(IBlackAdderFilterEvents_OnImageDataChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IBlackAdderFilterEvents_SinkHelper sinkHelper = (IBlackAdderFilterEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnImageDataChangedDelegate != null && sinkHelper.m_OnImageDataChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The count here covers sinks of all five event kinds, so removing
                                // the last image-data handler keeps the connection point while any
                                // other subscription remains.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the other add methods, storing the handler in the pattern-buffer slot.
        /// </summary>
        public void add_OnPatternBufferChanged(IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IBlackAdderFilterEvents_SinkHelper sinkHelper = new IBlackAdderFilterEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_OnPatternBufferChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only sinks whose pattern-buffer delegate equals the handler, and removes the
        /// first such sink.
        /// </summary>
        public void remove_OnPatternBufferChanged(IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IBlackAdderFilterEvents_SinkHelper sinkHelper = (IBlackAdderFilterEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnPatternBufferChangedDelegate != null && sinkHelper.m_OnPatternBufferChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the other add methods, storing the handler in the pattern-pixel slot.
        /// </summary>
        public void add_OnPatternPixel(IBlackAdderFilterEvents_OnPatternPixelEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IBlackAdderFilterEvents_SinkHelper sinkHelper = new IBlackAdderFilterEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_OnPatternPixelDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only sinks whose pattern-pixel delegate equals the handler, and removes the
        /// first such sink.
        /// </summary>
        public void remove_OnPatternPixel(IBlackAdderFilterEvents_OnPatternPixelEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IBlackAdderFilterEvents_SinkHelper sinkHelper = (IBlackAdderFilterEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnPatternPixelDelegate != null && sinkHelper.m_OnPatternPixelDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the other add methods, storing the handler in the spectrum-stream slot.
        /// </summary>
        public void add_OnSpectrumStreamDataChanged(IBlackAdderFilterEvents_OnSpectrumStreamDataChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IBlackAdderFilterEvents_SinkHelper sinkHelper = new IBlackAdderFilterEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_OnSpectrumStreamDataChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only sinks whose spectrum-stream delegate equals the handler, and releases the
        /// connection point once the shared list has been emptied.
        /// </summary>
        public void remove_OnSpectrumStreamDataChanged(IBlackAdderFilterEvents_OnSpectrumStreamDataChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IBlackAdderFilterEvents_SinkHelper sinkHelper = (IBlackAdderFilterEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnSpectrumStreamDataChangedDelegate != null && sinkHelper.m_OnSpectrumStreamDataChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when the object lacks IConnectionPointContainer. No
        /// connection point is looked up here; that waits for the first add.
        /// </summary>
        public IBlackAdderFilterEvents_EventProvider(object connectionPointContainer)
        {
            m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)connectionPointContainer, false);
        }

        /// <summary>
        /// Runs the provider's Finalize cleanup directly, then suppresses the finalizer so that
        /// cleanup does not run a second time during garbage collection.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// What callers create with new BlackAdderFilter(): the runtime makes a BlackAdderFilterClass
    /// instead, as the CoClass attribute says.
    /// </summary>
    [ComImport]
    [Guid("C305F8C1-06CD-4D98-9CDB-A1E0CED1BDE5")]
    [CoClass(typeof(BlackAdderFilterClass))]
    public interface BlackAdderFilter : IBlackAdderFilter, IBlackAdderFilterEvents_Event
    {
    }
    /// <summary>
    /// Every member is extern: the runtime creates the COM object from this class's GUID and routes
    /// each call to it. ComSourceInterfaces names the event interface as the object's event source,
    /// and the name list ends with two null characters.
    /// </summary>
    [ComImport]
    [Guid("4FC867E8-8FB5-4176-974E-B19843F4EBC0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.Imaging.gen.BlackAdderFilter.IBlackAdderFilterEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BlackAdderFilterClass : IBlackAdderFilter, BlackAdderFilter, IBlackAdderFilterEvents_Event
    {
        /// <summary>
        /// This DispId must match the one on IBlackAdderFilter so that late-bound calls and
        /// interface calls reach the same native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void ResetSpectrum();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743813)]
        public virtual extern void ResetAfter([In] ResetCriterion ResetCriterion, [In] double newValue);

        /// <summary>
        /// The runtime implements these events through the provider named on
        /// IBlackAdderFilterEvents_Event, so each handler added here creates its own sink and
        /// Advise connection.
        /// </summary>
        public virtual extern event IBlackAdderFilterEvents_OnImageBufferChangedEventHandler OnImageBufferChanged;

        public virtual extern event IBlackAdderFilterEvents_OnImageDataChangedEventHandler OnImageDataChanged;

        public virtual extern event IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler OnPatternBufferChanged;

        public virtual extern event IBlackAdderFilterEvents_OnPatternPixelEventHandler OnPatternPixel;

        public virtual extern event IBlackAdderFilterEvents_OnSpectrumStreamDataChangedEventHandler OnSpectrumStreamDataChanged;
    }
    /// <summary>
    /// Dual, so callers may bind through the vtable or through IDispatch with the DispIds. It
    /// shares its GUID with BlackAdderFilter, which is how both names reach the same native
    /// interface.
    /// </summary>
    [ComImport]
    [Guid("C305F8C1-06CD-4D98-9CDB-A1E0CED1BDE5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IBlackAdderFilter
    {
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ResetSpectrum();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743813)]
        void ResetAfter([In] ResetCriterion ResetCriterion, [In] double newValue);
    }
    /// <summary>
    /// Values 1 to 5 match the DispId attributes on the IBlackAdderFilterEvents methods in
    /// declaration order.
    /// </summary>
    public enum IBlackAdderFilterEventIds
    {
        dispid_IBlackAdderFilterEventIds_OnImageBufferChanged = 1,
        dispid_IBlackAdderFilterEventIds_OnImageDataChanged = 2,
        dispid_IBlackAdderFilterEventIds_OnPatternBufferChanged = 3,
        dispid_IBlackAdderFilterEventIds_OnPatternPixel = 4,
        dispid_IBlackAdderFilterEventIds_OnSpectrumStreamDataChanged = 5
    }
    /// <summary>
    /// A dispatch-only interface, so the native object raises events by calling IDispatch with
    /// DispIds 1 to 5 on each advised sink. The runtime turns those calls into calls on the sink
    /// helper's methods.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("82A5FECB-B4F6-482B-A402-860300484BC2")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IBlackAdderFilterEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnImageBufferChanged();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnImageDataChanged([In][MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.RectangleInt pChangedRectangle, [In] int frameNumber, [In] bool endOfFrame);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        void OnPatternBufferChanged();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        void OnPatternPixel([In] uint pixelValue, [In][MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.CoordinateInt pCoordinate, [In] int frameNumber, [In] bool endOfFrame);

        /// <summary>
        /// The MarshalAs attribute gives the SAFEARRAY element type as VT_UI2, and the sink and the
        /// delegate declare the same element type.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnSpectrumStreamDataChanged([In] int readCount, [In] int overrunCount, [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI2)] ushort[] array);
    }
    /// <summary>
    /// The interface callers subscribe through; the runtime hands a subscription on the native
    /// object to the event provider that the ComEventInterface attribute names.
    /// </summary>
    [ComEventInterface(typeof(IBlackAdderFilterEvents), typeof(IBlackAdderFilterEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IBlackAdderFilterEvents_Event
    {
        event IBlackAdderFilterEvents_OnImageBufferChangedEventHandler OnImageBufferChanged;

        event IBlackAdderFilterEvents_OnImageDataChangedEventHandler OnImageDataChanged;

        event IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler OnPatternBufferChanged;

        event IBlackAdderFilterEvents_OnPatternPixelEventHandler OnPatternPixel;

        event IBlackAdderFilterEvents_OnSpectrumStreamDataChangedEventHandler OnSpectrumStreamDataChanged;
    }
    /// <summary>
    /// Each delegate's parameters and marshalling attributes mirror its event method, so the sink
    /// helper can pass arguments straight through. ComVisible false keeps the delegates out of COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBlackAdderFilterEvents_OnImageBufferChangedEventHandler();
    [ComVisible(false)]
    public delegate void IBlackAdderFilterEvents_OnImageDataChangedEventHandler([In][MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.RectangleInt pChangedRectangle, [In] int frameNumber, [In] bool endOfFrame);
    [ComVisible(false)]
    public delegate void IBlackAdderFilterEvents_OnPatternBufferChangedEventHandler();
    [ComVisible(false)]
    public delegate void IBlackAdderFilterEvents_OnPatternPixelEventHandler([In] uint pixelValue, [In][MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.CoordinateInt pCoordinate, [In] int frameNumber, [In] bool endOfFrame);
    [ComVisible(false)]
    public delegate void IBlackAdderFilterEvents_OnSpectrumStreamDataChangedEventHandler([In] int readCount, [In] int overrunCount, [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI2)] ushort[] array);
    /// <summary>
    /// No explicit values are given, so the members are 0, 1 and 2 in declaration order. ResetAfter
    /// passes the value to the native object, so reordering members changes what it receives.
    /// </summary>
    public enum ResetCriterion
    {
        ResetCriterion_None,
        ResetCriterion_RealTime,
        ResetCriterion_LiveTime
    }
}

/*
 * Bridges COM connection-point events from a WebPrint unit object to .NET delegates for eight
 * events. The constructor stores the object's connection-point container. The first handler added
 * for any event looks up one connection point by a fixed interface GUID, and every later add
 * advises a new sink helper that holds that handler and the cookie Advise returns. Removing a
 * handler finds the first helper whose delegate for that event equals it and unadvises it by
 * cookie; removing the last helper releases the connection point and drops the list, so the next
 * add starts over. Every add and remove locks the provider instance, which guards the shared
 * connection point and helper list.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WebPrint
{
    #region Event shim for IWebPrintUnitEvents_Event
    internal sealed partial class IWebPrintUnitEvents_EventProvider : 
        IWebPrintUnitEvents_Event, 
        System.IDisposable
    {
        /// <summary>
        /// Set only by the constructor and read only by Init; the connection point is looked up
        /// through it each time the provider goes from no handlers to one.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, in the order added, across all eight events.
        /// It is null before the first Init and again after the last helper is removed, which is
        /// why each remove checks it for null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no handlers are registered: each add tests it to decide whether Init must
        /// run, and the remove that drops the last helper resets it to null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add methods while the instance lock is held and only when the
        /// connection point is null. It resolves the event connection point and starts an empty
        /// helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // The sixteen bytes build the interface ID of the event source that the container is
            // asked for.
            Guid g = new Guid(new byte[] { 0xce, 0x2d, 0xb2, 0xcd, 0x69, 0x84, 0xb, 0x41, 0x9a, 0xaa, 0x48, 0x65, 0x22, 0xba, 0xd5, 0xe });
            // FindConnectionPoint looks up the event interface by ID; with no matching interface
            // there is no connection point to advise.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = (IConnectionPoint) pCP;
            // A fresh list replaces any earlier one, so no helper from a previous cycle of adds
            // and removes survives a new Init.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        #region Event Members
        /// <summary>
        /// Each add, for this and every other event, registers its own COM connection; adding the
        /// same handler twice advises twice and stores two helpers.
        /// </summary>
        public void add_OnActivate(WebPrint.IWebPrintUnitEvents_OnActivateEventHandler handler)
        {
            // The lock on this instance serializes adds and removes, so Init runs at most once per
            // cycle and the list is never changed by two callers at once.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means no handlers are registered, either before the
                // first add or after the last remove released it.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // The new helper is the COM sink; each helper carries the delegate for one event,
                // so this event's slot is filled and the others stay null.
                IWebPrintUnitEvents_SinkHelper eventSink = new WebPrint.IWebPrintUnitEvents_SinkHelper();
                int cookie = 0;
                // Advise hooks the helper to the source and returns a cookie; if Advise throws,
                // the finally block still releases the lock and the helper is never listed.
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                // The cookie is stored because Unadvise in the matching remove needs it to
                // disconnect exactly this helper.
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnActivateDelegate = handler;
                // Listing the helper is how a later remove finds it by comparing delegates.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                // Releasing in finally keeps the lock from staying held when Init or Advise
                // throws.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one registration per call: the first helper in list order whose
        /// OnActivate delegate equals the handler. A handler never added, or one removed after the
        /// list was dropped, changes nothing.
        /// </summary>
        public void remove_OnActivate(WebPrint.IWebPrintUnitEvents_OnActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is registered, so there is nothing to remove.
                if ((m_aEventSinkHelpers != null))
                {
                    // iMax is the count before removal; after the match it also tells whether this
                    // was the last helper.
                    int iMax = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iMax); i = (i + 1))
                    {
                        WebPrint.IWebPrintUnitEvents_SinkHelper helper = ((WebPrint.IWebPrintUnitEvents_SinkHelper) (m_aEventSinkHelpers[i]));
                        // Helpers for other events have a null delegate in this slot and are
                        // skipped; Equals compares delegates by target and method, so an equal
                        // handler built anew still matches.
                        if (((helper.m_OnActivateDelegate != null) 
                                    && (helper.m_OnActivateDelegate.Equals(handler) == true)))
                        {
                            // With three helpers and a match at index one, the helper leaves the
                            // list, iMax stays three, and the connection point is kept for the two
                            // that remain.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise with the stored cookie disconnects only this helper from
                            // the COM source.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Only when the list held exactly one helper before removal is the
                            // whole connection torn down; with one helper listed, iMax is one, so
                            // it is released and the next add runs Init again.
                            if ((iMax == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Dropping the list makes later removes do nothing until an add
                                // runs Init again.
                                m_aEventSinkHelpers = null;
                            }
                            // The loop must stop here: the list has shrunk while iMax has not, so
                            // going on would skip an element or index past the end, and stopping
                            // also keeps duplicate registrations after the first one.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works as add_OnActivate does, but stores the handler in the OnClick slot of its own new
        /// helper.
        /// </summary>
        public void add_OnClick(WebPrint.IWebPrintUnitEvents_OnClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IWebPrintUnitEvents_SinkHelper eventSink = new WebPrint.IWebPrintUnitEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only the OnClick slot is set, so remove_OnClick can find this helper while the
                // other removes skip it.
                eventSink.m_OnClickDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_OnActivate but matches on the OnClick slot; one matching registration is
        /// removed per call.
        /// </summary>
        public void remove_OnClick(WebPrint.IWebPrintUnitEvents_OnClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iMax = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iMax); i = (i + 1))
                    {
                        WebPrint.IWebPrintUnitEvents_SinkHelper helper = ((WebPrint.IWebPrintUnitEvents_SinkHelper) (m_aEventSinkHelpers[i]));
                        if (((helper.m_OnClickDelegate != null) 
                                    && (helper.m_OnClickDelegate.Equals(handler) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The count taken before removal decides whether the shared connection
                            // point is released along with this helper.
                            if ((iMax == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnCreate handler through its own helper and cookie, running Init first when
        /// no connection point exists.
        /// </summary>
        public void add_OnCreate(WebPrint.IWebPrintUnitEvents_OnCreateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IWebPrintUnitEvents_SinkHelper eventSink = new WebPrint.IWebPrintUnitEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnCreateDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first helper whose OnCreate delegate equals the handler and disconnects it by
        /// its cookie.
        /// </summary>
        public void remove_OnCreate(WebPrint.IWebPrintUnitEvents_OnCreateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iMax = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iMax); i = (i + 1))
                    {
                        WebPrint.IWebPrintUnitEvents_SinkHelper helper = ((WebPrint.IWebPrintUnitEvents_SinkHelper) (m_aEventSinkHelpers[i]));
                        if (((helper.m_OnCreateDelegate != null) 
                                    && (helper.m_OnCreateDelegate.Equals(handler) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // A helper for any event counts toward iMax, so the connection
                            // survives while handlers for other events are still listed.
                            if ((iMax == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same add sequence as the other events; OnDblClick handlers get their own advised helper.
        /// </summary>
        public void add_OnDblClick(WebPrint.IWebPrintUnitEvents_OnDblClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IWebPrintUnitEvents_SinkHelper eventSink = new WebPrint.IWebPrintUnitEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnDblClickDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnDblClick registration, matched by delegate equality in list order.
        /// </summary>
        public void remove_OnDblClick(WebPrint.IWebPrintUnitEvents_OnDblClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iMax = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iMax); i = (i + 1))
                    {
                        WebPrint.IWebPrintUnitEvents_SinkHelper helper = ((WebPrint.IWebPrintUnitEvents_SinkHelper) (m_aEventSinkHelpers[i]));
                        if (((helper.m_OnDblClickDelegate != null) 
                                    && (helper.m_OnDblClickDelegate.Equals(handler) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((iMax == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnDestroy handler by advising a new helper and keeping its cookie.
        /// </summary>
        public void add_OnDestroy(WebPrint.IWebPrintUnitEvents_OnDestroyEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IWebPrintUnitEvents_SinkHelper eventSink = new WebPrint.IWebPrintUnitEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnDestroyDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises the first helper holding an equal OnDestroy delegate and, if it was the only
        /// helper, releases the connection point.
        /// </summary>
        public void remove_OnDestroy(WebPrint.IWebPrintUnitEvents_OnDestroyEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iMax = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iMax); i = (i + 1))
                    {
                        WebPrint.IWebPrintUnitEvents_SinkHelper helper = ((WebPrint.IWebPrintUnitEvents_SinkHelper) (m_aEventSinkHelpers[i]));
                        if (((helper.m_OnDestroyDelegate != null) 
                                    && (helper.m_OnDestroyDelegate.Equals(handler) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((iMax == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnDeactivate handler with its own connection cookie under the instance
        /// lock.
        /// </summary>
        public void add_OnDeactivate(WebPrint.IWebPrintUnitEvents_OnDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IWebPrintUnitEvents_SinkHelper eventSink = new WebPrint.IWebPrintUnitEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnDeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnDeactivate registration and tears down the connection when none remain.
        /// </summary>
        public void remove_OnDeactivate(WebPrint.IWebPrintUnitEvents_OnDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iMax = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iMax); i = (i + 1))
                    {
                        WebPrint.IWebPrintUnitEvents_SinkHelper helper = ((WebPrint.IWebPrintUnitEvents_SinkHelper) (m_aEventSinkHelpers[i]));
                        if (((helper.m_OnDeactivateDelegate != null) 
                                    && (helper.m_OnDeactivateDelegate.Equals(handler) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((iMax == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnKeyPress handler; its helper is listed after all earlier helpers,
        /// whatever their events.
        /// </summary>
        public void add_OnKeyPress(WebPrint.IWebPrintUnitEvents_OnKeyPressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IWebPrintUnitEvents_SinkHelper eventSink = new WebPrint.IWebPrintUnitEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnKeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches OnKeyPress delegates only; the break after a match leaves any later duplicate in
        /// place.
        /// </summary>
        public void remove_OnKeyPress(WebPrint.IWebPrintUnitEvents_OnKeyPressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iMax = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iMax); i = (i + 1))
                    {
                        WebPrint.IWebPrintUnitEvents_SinkHelper helper = ((WebPrint.IWebPrintUnitEvents_SinkHelper) (m_aEventSinkHelpers[i]));
                        if (((helper.m_OnKeyPressDelegate != null) 
                                    && (helper.m_OnKeyPressDelegate.Equals(handler) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((iMax == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnPaint handler through a newly advised helper, as every other add does.
        /// </summary>
        public void add_OnPaint(WebPrint.IWebPrintUnitEvents_OnPaintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IWebPrintUnitEvents_SinkHelper eventSink = new WebPrint.IWebPrintUnitEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnPaintDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnPaint registration equal to the handler, releasing the shared
        /// connection point if it was the last helper of any event.
        /// </summary>
        public void remove_OnPaint(WebPrint.IWebPrintUnitEvents_OnPaintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iMax = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iMax); i = (i + 1))
                    {
                        WebPrint.IWebPrintUnitEvents_SinkHelper helper = ((WebPrint.IWebPrintUnitEvents_SinkHelper) (m_aEventSinkHelpers[i]));
                        if (((helper.m_OnPaintDelegate != null) 
                                    && (helper.m_OnPaintDelegate.Equals(handler) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((iMax == 1))
                            {
                                // ReleaseComObject drops the runtime's reference to the connection
                                // point before the field is cleared.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        #endregion

        /// <summary>
        /// The container argument is cast without a check, so an object that does not implement
        /// IConnectionPointContainer throws here; no connection point is looked up until the first
        /// add.
        /// </summary>
        public IWebPrintUnitEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer) (container));
        }

        /// <summary>
        /// Dispose runs Finalize directly and then tells the garbage collector not to run the
        /// finalizer again.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            // Suppressing finalization after the explicit call keeps the same cleanup from running
            // a second time on the finalizer thread.
            System.GC.SuppressFinalize(this);
        }
    }
    #endregion
}

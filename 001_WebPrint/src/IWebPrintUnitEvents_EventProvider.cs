/*
 * Connects .NET handlers to the control's COM events. Each explicit event accessor hands its
 * delegate to the matching add_ or remove_ method. The tests show that adding advises one
 * IWebPrintUnitEvents_SinkHelper per handler on the control's connection point, and that
 * m_aEventSinkHelpers keeps that sink with its cookie. When the control raises an event it calls
 * that method on each advised sink, and a sink calls its delegate only if it holds one for that
 * event. Finalize ends the link by unadvising every listed cookie and releasing the connection
 * point.
 */
using System;
using System.Runtime.InteropServices;

namespace WebPrint
{
    #region Event shim for IWebPrintUnitEvents_Event
    internal sealed partial class IWebPrintUnitEvents_EventProvider
    {
        #region IWebPrintUnitEvents_Event Members
        // The interface's events are implemented on the add_/remove_ methods of the other part.

        event IWebPrintUnitEvents_OnActivateEventHandler IWebPrintUnitEvents_Event.OnActivate
        {
            add { add_OnActivate(value); }
            remove { remove_OnActivate(value); }
        }

        event IWebPrintUnitEvents_OnClickEventHandler IWebPrintUnitEvents_Event.OnClick
        {
            add { add_OnClick(value); }
            remove { remove_OnClick(value); }
        }

        event IWebPrintUnitEvents_OnCreateEventHandler IWebPrintUnitEvents_Event.OnCreate
        {
            add { add_OnCreate(value); }
            remove { remove_OnCreate(value); }
        }

        event IWebPrintUnitEvents_OnDblClickEventHandler IWebPrintUnitEvents_Event.OnDblClick
        {
            add { add_OnDblClick(value); }
            remove { remove_OnDblClick(value); }
        }

        event IWebPrintUnitEvents_OnDestroyEventHandler IWebPrintUnitEvents_Event.OnDestroy
        {
            add { add_OnDestroy(value); }
            remove { remove_OnDestroy(value); }
        }

        event IWebPrintUnitEvents_OnDeactivateEventHandler IWebPrintUnitEvents_Event.OnDeactivate
        {
            add { add_OnDeactivate(value); }
            remove { remove_OnDeactivate(value); }
        }

        event IWebPrintUnitEvents_OnKeyPressEventHandler IWebPrintUnitEvents_Event.OnKeyPress
        {
            add { add_OnKeyPress(value); }
            remove { remove_OnKeyPress(value); }
        }

        event IWebPrintUnitEvents_OnPaintEventHandler IWebPrintUnitEvents_Event.OnPaint
        {
            add { add_OnPaint(value); }
            remove { remove_OnPaint(value); }
        }
        #endregion

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. It hides
        /// Object.Finalize rather than overriding it, so only Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // The null check runs inside the lock, so of two calls in a row only the first
            // unadvises; the second finds m_ConnectionPoint null and returns.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint != null))
                {
                    foreach (IWebPrintUnitEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        // Each cookie is the one Advise returned for that helper; the tests'
                        // connection point fails on any cookie it never gave out.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Both fields are cleared only after every Unadvise has returned; if one
                    // throws, the finally still releases the lock but the connection point and the
                    // list stay as they were.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// The sink advised for one handler: the control calls its IWebPrintUnitEvents method, which
    /// calls the delegate set for that event, if any.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IWebPrintUnitEvents_SinkHelper : IWebPrintUnitEvents
    {
        /// <summary>
        /// Returned by Advise for this sink and passed back to Unadvise, so it must stay unchanged
        /// while the sink is advised.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Public so the provider can fill them; in the tests each sink holds only the delegate of
        /// the handler it was advised for.
        /// </summary>
        public IWebPrintUnitEvents_OnActivateEventHandler m_OnActivateDelegate;
        public IWebPrintUnitEvents_OnClickEventHandler m_OnClickDelegate;
        public IWebPrintUnitEvents_OnCreateEventHandler m_OnCreateDelegate;
        public IWebPrintUnitEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        public IWebPrintUnitEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        public IWebPrintUnitEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        public IWebPrintUnitEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        public IWebPrintUnitEvents_OnPaintEventHandler m_OnPaintDelegate;

        /// <summary>
        /// A missing delegate is not an error: OnClick on a sink advised for OnKeyPress just
        /// returns, and the tests count no click for it.
        /// </summary>
        public void OnActivate()
        {
            if ((m_OnActivateDelegate != null))
            {
                m_OnActivateDelegate();
            }
        }

        public void OnClick()
        {
            if ((m_OnClickDelegate != null))
            {
                m_OnClickDelegate();
            }
        }

        public void OnCreate()
        {
            if ((m_OnCreateDelegate != null))
            {
                m_OnCreateDelegate();
            }
        }

        public void OnDblClick()
        {
            if ((m_OnDblClickDelegate != null))
            {
                m_OnDblClickDelegate();
            }
        }

        public void OnDestroy()
        {
            if ((m_OnDestroyDelegate != null))
            {
                m_OnDestroyDelegate();
            }
        }

        public void OnDeactivate()
        {
            if ((m_OnDeactivateDelegate != null))
            {
                m_OnDeactivateDelegate();
            }
        }

        /// <summary>
        /// Key passes through by ref, so a handler's new value returns to the control: the tests
        /// send 65, the handler sets 13, and the caller gets 13 back.
        /// </summary>
        public void OnKeyPress(ref short Key)
        {
            if ((m_OnKeyPressDelegate != null))
            {
                m_OnKeyPressDelegate(ref Key);
            }
        }

        public void OnPaint()
        {
            if ((m_OnPaintDelegate != null))
            {
                m_OnPaintDelegate();
            }
        }
    }
    #endregion
}

/*
 * Wraps a COM object's connection point container so that one connection point, identified by a
 * fixed GUID, can be looked up and later released. The constructor stores the container. Init
 * queries it and starts an empty sink list. Release, reached from Dispose or the finalizer, frees
 * the stored connection point.
 */
#pragma warning disable 1591

namespace VMAX_RD
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed class __VMAXRD_EventProvider : __VMAXRD_Event, IDisposable
    {

        private IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid tmp = new Guid(new byte[]
            {
190,
34,
184,
90,
118,
243,
135,
78,
160,
245,
219,
174,
223,
177,
226,
111
});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public __VMAXRD_EventProvider(object container)
        {
            // The cast throws InvalidCastException when the object does not expose
            // IConnectionPointContainer, so construction fails early.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        ~__VMAXRD_EventProvider()
        {
            Release();
        }

        /// <summary>Gives back the connection point Init took; no event sinks are advised.</summary>
        private void Release()
        {
            if (m_ConnectionPoint != null)
                Marshal.ReleaseComObject(m_ConnectionPoint);
            // Clearing the field makes any later Release a no-op, so repeated Dispose calls never
            // release the COM object twice.
            m_ConnectionPoint = null;
        }

        public void Dispose()
        {
            Release();
            // The finalizer would only repeat the release that just ran, so it is skipped.
            GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591

// Stand-in for the Windows System.Management (WMI) assembly on this machine, compiled in only where
// the build is not on Windows: just the members the program calls. This machine reports no device
// arrivals, so the watchers never raise EventArrived.
using System;

namespace System.Management
{
    /// <summary>
    /// A WQL event query.
    /// </summary>
    public class WqlEventQuery
    {
        public WqlEventQuery(string queryOrEventClassName)
        {
        }
    }

    /// <summary>
    /// A WMI object; no property has a value here.
    /// </summary>
    public class ManagementBaseObject
    {
        public object this[string propertyName]
        {
            get { return null; }
        }
    }

    /// <summary>
    /// Carries the object of an arrived event.
    /// </summary>
    public class EventArrivedEventArgs : EventArgs
    {
        public ManagementBaseObject NewEvent { get; }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    /// <summary>
    /// Watches for the events of a query; here no event ever arrives.
    /// </summary>
    public class ManagementEventWatcher : IDisposable
    {
        public ManagementEventWatcher(WqlEventQuery query)
        {
        }

        public event EventArrivedEventHandler EventArrived
        {
            add { }
            remove { }
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void Dispose()
        {
        }
    }
}

/*
 * Event-argument types: one carries a site host with its new and previous connection state, the
 * other a policy GUID string.
 */
using System;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.SiteAccessLayer
{
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public string SiteHost;
        public SiteConnectionStateEnum ConnectionState;
        public SiteConnectionStateEnum OldConnectionState;
    }

    public class PolicyChangedEventArgs : EventArgs
    {
        public string PolicyGuid;
    }
}

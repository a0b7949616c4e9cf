using System;
using System.Linq;
using Enterprise.Arsenal.Agent;

namespace Enterprise.Arsenal.SiteAccessLayer
{
    /// <summary>
    /// A connection state changed has happened (used to prevent users from trying connections until the 
    /// connection state changes.
    /// </summary>
    /// <param name="sender">The object that is sending the event</param>
    /// <param name="e">Event arguments</param>
    public delegate void ConnectionStateChangedEventHandler(object sender, ConnectionStateChangedEventArgs e);

    /// <summary>
    /// A connection state changed has happened (used to prevent users from trying connections until the 
    /// connection state changes.
    /// </summary>
    /// <param name="sender">The object that is sending the event</param>
    /// <param name="e">Event arguments</param>
    public delegate void ConnectionStateChangedGlobalEventHandler(object sender, ConnectionStateChangedEventArgs e);

    /// <summary>
    /// The SiteConnectins list of domains has changed (used the notify the user interfaces of the change).
    /// </summary>
    /// <param name="sender">The object that is sending the event</param>
    /// <param name="e">Event arguments</param>
    public delegate void DiscoveredDomainsChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Occurs when agent collections change.
    /// </summary>
    /// <param name="sender">tthe sender</param>
    /// <param name="e">Agents changed event args</param>
    public delegate void AgentsChangedEventHandler(object sender, AgentsChangedEventArgs e);
}

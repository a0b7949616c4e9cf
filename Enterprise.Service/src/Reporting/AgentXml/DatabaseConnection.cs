/*
 * Holds one site connection's data, the time it was last connected, and a version-validity flag
 * that callers set.
 */
using System;
using Enterprise.Arsenal.SiteAccessLayer;

namespace Enterprise.Service.Reporting.AgentXml
{
    internal class DatabaseConnection
    {
        public VssConnectionData SiteConnection { get; set; }
        public DateTime LastConnected { get; set; }
        private bool _validVersion;
        public bool ValidVersion { get { return _validVersion; } set { _validVersion = value; } }
    }
}

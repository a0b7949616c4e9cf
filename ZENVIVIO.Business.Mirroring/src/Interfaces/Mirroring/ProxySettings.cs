using System;

namespace ZENVIVIO.Business.Interfaces.Mirroring
{
    /// <summary>
    /// Proxy settings handed to an updater; serializable so they cross into the updater's AppDomain.
    /// </summary>
    [Serializable]
    public class ProxySettings
    {
        public bool UseProxy { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public bool UseAuth { get; set; }
        public string AuthType { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
    }
}

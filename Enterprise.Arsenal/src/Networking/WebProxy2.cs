using System;
using System.Collections;
using System.Net;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Networking
{
    /// <summary>
    /// This class is nearly the same as <see cref="System.Net.WebProxy"/>,
    /// but offers automatic proxy settings for WPAD and PAC on top of the
    /// embedded System.Net.WebProxy.
    /// </summary>
    public class WebProxy2 : IWebProxy, ISerializable
    {
        /// <summary>
        /// Every public member except ProxyList, ProxyArrayList and LastError forwards to this
        /// instance, so its address, bypass list and credentials are what GetProxy and IsBypassed
        /// use.
        /// </summary>
        private System.Net.WebProxy _embeddedProxy;
        /// <summary>
        /// With auto configuration this string is passed to WinHTTP.GetProxy as the script
        /// location, not used as a proxy address.
        /// </summary>
        private string _proxyUriStr;
        private ArrayList _proxyList;
        private int _lastError;
        /// <summary>
        /// When true, every GetProxy call re-runs the script lookup and may overwrite Address and
        /// BypassList before the default resolution runs.
        /// </summary>
        private bool _useAutoConfig = false;

        public WebProxy2(bool useAutoConfig, string proxyUriStr)
        {
            _embeddedProxy = new System.Net.WebProxy(proxyUriStr);
            _useAutoConfig = useAutoConfig;
            _proxyUriStr = proxyUriStr;
            _proxyList = new ArrayList();
        }

        public WebProxy2(bool useAutoConfig, string proxyUriStr, int port)
        {
            _embeddedProxy = new System.Net.WebProxy(proxyUriStr, port);
            _useAutoConfig = useAutoConfig;
            _proxyUriStr = proxyUriStr;
            _proxyList = new ArrayList();
        }

        public WebProxy2(bool useAutoConfig, System.Uri proxyUri)
        {
            _embeddedProxy = new System.Net.WebProxy(proxyUri);
            _useAutoConfig = useAutoConfig;
            // The Uri overloads keep AbsoluteUri, so a trailing slash may be added to the stored
            // string that the string overloads keep as given.
            _proxyUriStr = proxyUri.AbsoluteUri;
            _proxyList = new ArrayList();
        }

        public WebProxy2(bool useAutoConfig, string proxyUriStr, bool bypassLocal)
        {
            _embeddedProxy = new System.Net.WebProxy(proxyUriStr, bypassLocal);
            _useAutoConfig = useAutoConfig;
            _proxyUriStr = proxyUriStr;
            _proxyList = new ArrayList();
        }

        public WebProxy2(bool useAutoConfig, System.Uri proxyUri, bool bypassLocal)
        {
            _embeddedProxy = new System.Net.WebProxy(proxyUri, bypassLocal);
            _useAutoConfig = useAutoConfig;
            _proxyUriStr = proxyUri.AbsoluteUri;
            _proxyList = new ArrayList();
        }

        public WebProxy2(bool useAutoConfig, string proxyUriStr, bool bypassLocal, string[] bypassList)
        {
            _embeddedProxy = new System.Net.WebProxy(proxyUriStr, bypassLocal, bypassList);
            _useAutoConfig = useAutoConfig;
            _proxyUriStr = proxyUriStr;
            _proxyList = new ArrayList();
        }

        public WebProxy2(bool useAutoConfig, System.Uri proxyUri, bool bypassLocal, string[] bypassList)
        {
            _embeddedProxy = new System.Net.WebProxy(proxyUri, bypassLocal, bypassList);
            _useAutoConfig = useAutoConfig;
            _proxyUriStr = proxyUri.AbsoluteUri;
            _proxyList = new ArrayList();
        }

        public WebProxy2(bool useAutoConfig, string proxyUriStr, bool bypassLocal, string[] bypassList, ICredentials creds)
        {
            _embeddedProxy = new System.Net.WebProxy(proxyUriStr, bypassLocal, bypassList, creds);
            _useAutoConfig = useAutoConfig;
            _proxyUriStr = proxyUriStr;
            _proxyList = new ArrayList();
        }

        public WebProxy2(bool useAutoConfig, System.Uri proxyUri, bool bypassLocal, string[] bypassList, ICredentials creds)
        {
            _embeddedProxy = new System.Net.WebProxy(proxyUri, bypassLocal, bypassList, creds);
            _useAutoConfig = useAutoConfig;
            _proxyUriStr = proxyUri.AbsoluteUri;
            _proxyList = new ArrayList();
        }

        /// <summary>
        /// Returns the Uri of the selected proxy server.
        /// </summary>
        public Uri Address
        {
            get { return _embeddedProxy.Address; }
            set { _embeddedProxy.Address = value; }
        }

        /// <summary>
        /// Returns the proxy list from where the address is being pulled.
        /// Note that this is only set if auto configuration is used.
        /// </summary>
        public ArrayList ProxyArrayList
        {
            // A clone is returned so callers cannot change the list that GetProxyByPAC refills.
            get { return (ArrayList)_proxyList.Clone(); }
        }

        /// <summary>
        /// Returns the proxy list from where the address is being pulled.
        /// Note that this is only set if auto configuration is used.
        /// </summary>
        public string[] ProxyList
        {
            // Each stored item must be a string; ToArray with typeof(string) throws on any other
            // element.
            get { return (string[])_proxyList.ToArray(typeof(string)); }
            set
            {
                // A null assignment leaves the current list unchanged instead of clearing it, so
                // ProxyList = null after a null script result keeps the old entries.
                if (value != null)
                {
                    _proxyList.Clear();
                    foreach (string si in value)
                    {
                        _proxyList.Add(si);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the bypass ArrayList that holds the URI used by Address.
        /// </summary>
        public ArrayList BypassArrayList
        {
            get { return (ArrayList)_embeddedProxy.BypassArrayList.Clone(); }
        }

        /// <summary>
        /// Returns the bypass list that holds the URI used by Address.
        /// </summary>
        public string[] BypassList
        {
            get { return _embeddedProxy.BypassList; }
            set
            {
                // Null is ignored here as well, so the previous bypass list stays in effect.
                if (value != null)
                {
                    _embeddedProxy.BypassList = value;
                }
            }
        }

        /// <summary>
        /// Indicates that the proxy should not be used for the local host.
        /// </summary>
        public bool BypassProxyOnLocal
        {
            get { return _embeddedProxy.BypassProxyOnLocal; }
            set { _embeddedProxy.BypassProxyOnLocal = value; }
        }

        public int LastError { get { return _lastError; } }

        /// <summary>
        /// The text is looked up from the last code set by GetProxyByPAC; it stays 0 until auto
        /// configuration runs.
        /// </summary>
        public string LastErrorAsString { get { return WinHTTP.WinHTTPErrorToString(_lastError); } }

        public ICredentials Credentials
        {
            get { return _embeddedProxy.Credentials; }
            set { _embeddedProxy.Credentials = value; }
        }

        /// <summary>
        /// Resolves the proxy server to use for the destination Uri.
        /// </summary>
        private void GetProxyByPAC(string destUriStr)
        {
            string[] proxies = null;
            string[] bypassBuffer = null;

            // The lookup runs on every call and nothing is cached, so each request pays for a
            // script evaluation.
            _lastError = WinHTTP.GetProxy(destUriStr, _proxyUriStr, out proxies, out bypassBuffer);

            // On failure the address and lists stay as they were, and only LastError records the
            // code.
            if (_lastError == WinHTTP.ERROR_SUCCESS)
            {   // Good: verify that the proxy address format is correct before setting it.
                if (proxies != null)
                {
                    // Only the first entry becomes the active address; any other entries are kept
                    // in ProxyList only.
                    string proxyUriStr = proxies[0];
                    if (!proxyUriStr.Contains("://"))
                    {   // This will happen when the PAC result is returning something like: 'PROXY 192.168.1.48:3128; DIRECT'
                        proxyUriStr = "http://" + proxies[0];
                    }

                    _embeddedProxy.Address = new Uri(proxyUriStr);

                    // An empty bypass result leaves the existing bypass list in place rather than
                    // clearing it.
                    if ((bypassBuffer != null) && (bypassBuffer.Length > 0))
                    {
                        _embeddedProxy.BypassList = bypassBuffer;
                    }

                    // Also track the full proxy list for debug access
                    ProxyList = proxies;
                }
                else
                {   // Result is null, so don't ruin our chances of working in the future.
                    // With no proxy returned, the destination itself is set as the address, so the
                    // following GetProxy call returns that destination.
                    _embeddedProxy.Address = new Uri(destUriStr);
                    ProxyList = null;
                    BypassList = null;
                }
            }
        }

        /// <summary>
        /// This method resolves the proxy from the PAC file when auto configuration
        /// is enabled, then delegates the call to System.Net.WebProxy.
        /// </summary>
        public Uri GetProxy(Uri destination)
        {
            // This stays the return value only if the embedded proxy is null; every constructor
            // sets it.
            Uri result = destination;

            // If AutoConfig was requested, get the right proxy address, 
            // storing the ProxyList in case we need insight to this info
            if (_useAutoConfig)
            {
                GetProxyByPAC(destination.AbsoluteUri);
            }

            // Continue on with System.Net.WebProxy default implementation
            if (_embeddedProxy != null)
            {
                // This runs after the script lookup so it uses the address and bypass list that
                // the lookup just set.
                result = _embeddedProxy.GetProxy(destination);
            }

            return result;
        }

        public bool IsBypassed(Uri host)
        {
            return _embeddedProxy.IsBypassed(host);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The class declares ISerializable only to refuse serialization, so any attempt to
            // serialize it throws.
            throw new NotSupportedException("Serialization is not supported.");
        }
    }
}

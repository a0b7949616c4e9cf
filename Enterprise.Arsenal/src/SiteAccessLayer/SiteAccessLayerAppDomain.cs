/*
 * Sets up a .NET Remoting TCP client channel to a site host and obtains a pinged proxy to the
 * remote ISiteAccessLayer service. Initialize builds the site URI and registers a channel that
 * outranks every channel already registered, optionally carrying impersonation credentials.
 * ActivateInterface serializes activation across processes with a named mutex, rebuilds the
 * channel if a newer one now outranks it, then creates the proxy and pings it. UnInitialize drops
 * the proxy and unregisters the channel. Initialize must run before ActivateInterface, which
 * relies on _siteUri, _tcpChannel and _connectionData.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security.Principal;
using System.Threading;
using Enterprise.Logging;

namespace Enterprise.Arsenal.SiteAccessLayer
{
    [Serializable]
    public class SiteAccessLayerAppDomain : ISiteAccessLayerAppDomain
    {
        private Uri _siteUri;
        private TcpClientChannel _tcpChannel;
        /// <summary>
        /// Kept so ActivateInterface can rebuild the channel with the same settings.
        /// </summary>
        private VssConnectionData _connectionData;

        public ISiteAccessLayer RemoteInterface { get; private set; }

        public void Initialize(VssConnectionData connectionData)
        {
            _connectionData = connectionData;

            var uri = new UriBuilder("TCP", connectionData.SiteHost, connectionData.SitePort, "SiteAccessLayer");
            _siteUri = uri.Uri;

            var properties = new ListDictionary();

            // The priority is one above the highest registered priority: with channels at 0 and 5
            // it becomes 6, and with none registered it stays 1.
            var priority = 1;
            if (ChannelServices.RegisteredChannels.Count() > 0)
            {
                priority = ChannelServices.RegisteredChannels.Select(a => a.ChannelPriority).Max() + 1;
            }

            properties.Add("priority", priority); // Must be greater than other registered TCP priorities else Vault will fail to connect
            // A fresh GUID name lets several instances register channels side by side, because
            // Remoting rejects a second channel with an existing name. When impersonating, the
            // same name also serves as the connection group name.
            var uniqueName = Guid.NewGuid().ToString().ToUpper();
            properties.Add("name", uniqueName);
            properties.Add("secure", true.ToString());
            properties.Add("tokenImpersonationLevel", TokenImpersonationLevel.Impersonation.ToString());

            if (connectionData.Impersonate)
            {
                // Missing credentials only log an error. The channel is still built, just without
                // username or password entries.
                if (connectionData.Credentials == null)
                {
                    Logger.Instance.Error("Can't impersonate with null logonCredentials");
                }
                else
                {
                    properties.Add("connectionGroupName", uniqueName);
                    properties.Add("username", connectionData.Credentials.UserName);
                    properties.Add("password", connectionData.Credentials.PasswordClearText);

                    if (connectionData.Credentials.Domain != null && connectionData.Credentials.Domain != String.Empty)
                    {
                        properties.Add("domain", connectionData.Credentials.Domain);
                    }
                }
            }

            _tcpChannel = new TcpClientChannel(properties, null);

            try
            {
                // Registration is tried secure first. On a RemotingException, the same channel
                // object is registered unsecured instead.
                ChannelServices.RegisterChannel(_tcpChannel, true);
            }
            catch (System.Runtime.Remoting.RemotingException ex)
            {
                // Mono's tcp channel cannot be secured ("Channel tcp is not securable").
                Logger.Instance.Trace("Registering channel {0} as secure failed ({1}); registering it unsecured.", uniqueName, ex.Message);
                ChannelServices.RegisterChannel(_tcpChannel, false);
            }
        }

        public void UnInitialize()
        {
            RemoteInterface = null;

            // The guard keeps a repeated call, or a call made before registration, from making
            // UnregisterChannel throw.
            if (ChannelServices.RegisteredChannels.Contains(_tcpChannel))
            {
                ChannelServices.UnregisterChannel(_tcpChannel);
            }
        }

        public void ActivateInterface()
        {
            var waitList = false;
            Mutex mutex = null;
            try
            {
                Logger.Instance.Trace("Activating Remoting Interface for {0}", _siteUri.ToString());

                // Asks for initial ownership of the named mutex, which is shared across processes.
                // waitList comes back true only if this call created the mutex and so already owns
                // it. Otherwise the loop waits up to 100 times 600 ms, about 60 seconds in all.
                mutex = new Mutex(true, "RemotingActivatorMutex", out waitList);
                if (!waitList)
                {
                    for (int waiter = 0; waiter < 100; waiter++)
                    {
                        Logger.Instance.Trace("Remoting Activator Waiting for the mutex 'RemotingActivatorMutex' for {0}", _siteUri.ToString());
                        waitList = mutex.WaitOne(600, true);
                        if (waitList)
                        {
                            break;
                        }
                    }
                }
                if (!waitList)
                {
                    Logger.Instance.Error("Remoting Activator unable to obtain 'RemotingActivatorMutex' for {0}", _siteUri.ToString());
                    throw new Exception("Remoting Activator unable to obtain 'RemotingActivatorMutex'");
                }

                // Suppose this channel has priority 3 and a channel with priority 4 was registered
                // after Initialize. The channel is then torn down and rebuilt, so it ranks highest
                // again at 5.
                if (_tcpChannel.ChannelPriority < ChannelServices.RegisteredChannels.Select(a => a.ChannelPriority).Max()) // Other channels added since last run
                {
                    UnInitialize();
                    Initialize(_connectionData);
                }

                RemoteInterface = (ISiteAccessLayer)Activator.GetObject(typeof(ISiteAccessLayer), _siteUri.ToString());
                RemoteInterface.GetServerVersion(); // Ping it

                // The mutex is released only once the proxy is built and pinged, so no other
                // activation can register a higher-priority channel in between; waitList is
                // cleared so the finally block does not release it a second time.
                if (mutex != null)
                {
                    if (waitList)
                    {
                        mutex.ReleaseMutex();
                        waitList = false; // Don't release later
                    }
                }
            }
            finally
            {
                // Runs on both success and failure. If the ping or activation threw, waitList is
                // still true and the mutex is released here. The handle is closed either way.
                if (mutex != null)
                {
                    if (waitList)
                    {
                        mutex.ReleaseMutex();
                    }
                    mutex.Close();
                    Logger.Instance.Trace("Remoting Activator released 'RemotingActivatorMutex'");
                }
            }
        }
    }
}

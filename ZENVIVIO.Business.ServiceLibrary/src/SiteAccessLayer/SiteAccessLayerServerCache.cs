/*
 * Exposes SiteAccessLayerServer over .NET Remoting on a TCP port and later withdraws it.
 * StartListening registers the channels through Utility, then publishes the server type under the
 * URI "SiteAccessLayer". StopListening unregisters the stored channel and clears the flag. Both
 * fields are static, so this state is shared across the whole process.
 */
using Enterprise.Arsenal;
using Enterprise.Logging;
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer
{
    /// <summary>
    /// server side cache for site access layer
    /// </summary>
    public static class SiteAccessLayerServerCache
    {

		#region Private Fields (2) 
        
		private static TcpServerChannel _tcpChannel = null;
        
		private static bool _isListening;

		#endregion Private Fields 

		#region Public Methods (2) 
        
		/// <summary>
        /// Lets the site access layer server start listening
        /// </summary>
        /// <param name="portNumber">Port number that a site can use to access site command interface</param>
        public static void StartListening(int portNumber)
        {
            // After a successful start, repeat calls do nothing, so the well-known type is
            // registered only once.
            if (false == _isListening)
            {
                try
                {
                    Utility.RegisterTcpServiceChannels(VssConfigCache.Config.UseSimpleHttpChannel, portNumber, true);
					
					// The flag is set before the type registration, so if that call throws, the
					// flag stays true and later calls skip.
					_isListening = true;
                    // In Singleton mode, one server instance answers every remote caller.
                    RemotingConfiguration.RegisterWellKnownServiceType(typeof(SiteAccessLayerServer), "SiteAccessLayer", System.Runtime.Remoting.WellKnownObjectMode.Singleton);
                    Logger.Instance.Verbose("SiteAccessLayer server has been registered to listen on port {0}", portNumber);
                }
                catch (Exception ex)
                {
                    // Failures are logged and not rethrown, so the caller cannot tell whether the
                    // start worked.
                    Logger.Instance.Error(ex, "The SiteAccessLayer failed to start listening.");
                }
            }
        }


        /// <summary>
        /// Stops listening for access
        /// </summary>
        public static void StopListening()
        {
			// Both a prior start and a stored channel are required before anything is torn down.
			if (_isListening && null != _tcpChannel)
            {
                ChannelServices.UnregisterChannel(_tcpChannel);
				_tcpChannel = null;
				_isListening = false;
                Logger.Instance.Verbose("SiteAccessLayer server is no longer listening.");
            }
        }

		#endregion Public Methods 
    }
}

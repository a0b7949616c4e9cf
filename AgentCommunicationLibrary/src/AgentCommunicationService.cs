/*
 * Exposes a WCF service whose agent operations are each forwarded to a .NET Remoting object over
 * TCP, returning that object's int result and out values unchanged. Every forwarding method
 * follows one order: ActivateChannel registers a new client channel and builds a proxy, the call
 * goes through the proxy, then CloseChannel drops the proxy and unregisters the channel. The
 * channel and proxy live in thread-static fields, so each thread sees only its own pair.
 * IAgentRpcMethods describes the remote object, and the service calls only part of it.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security.Principal;
using System.ServiceModel;

namespace AgentCommunicationLibrary
{


    /// <summary>
    /// Contract seen by WCF clients; apart from DoWork and TestService, each operation mirrors a
    /// method of the same name and signature on IAgentRpcMethods.
    /// </summary>
    [ServiceContract]
    public interface IAgentCommunicationService
    {
        [OperationContract]
        void DoWork();

        [OperationContract]
        string TestService(string testcaller);

        [OperationContract]
        int VpeHello(string HelloDataXml, string AgentGuid, string Digest, out string DeferredWorkXml);

        [OperationContract]
        int VpeGetAgentConfigEx(string PolicyGuid, string AgentGuid, string AgentName, string AgentDomain, string AgentIP, string AgentVersion, string Digest, out string AgentConfigXml);

        [OperationContract]
        int VpeGetPolicy(string AgentGuid, string Digest, out string PolicyXml);

        [OperationContract]
        int VpeGetPackageIndex(string AgentGuid, int ProductCode, int RequestorVersion, char PackageType, string LanguageCode, int ArchitectureCode, bool AgentBetaFlag, bool DefsBetaFlag, out string PackageIndex);

        /// <summary>
        /// ChunkIndex is ref so the value the remote method leaves in it flows back to the WCF
        /// caller.
        /// </summary>
        [OperationContract]
        int VpeGetPackageNext(string AgentGuid, string PackageIndex, ref int ChunkIndex, out string Chunk, out int ChunkDelayInterval);

        [OperationContract]
        int VpePostAgentEvent(string AgentGuid, string PolicyGuid, string AgentEventXml, string Digest);

        [OperationContract]
        int VpeSendFile(string AgentGuid, string FileName, int ChunkIndex, int ChunksTotal, string Digest, string Base64ChunkData);
    }

    /// <summary>
    /// Used only as the proxy type handed to Activator.GetObject; its methods run on the remote
    /// object, and the service calls seven of them.
    /// </summary>
    public interface IAgentRpcMethods
    {
        int VpeGetAgentConfig(string PolicyGuid, string AgentGuid, string AgentName, string AgentIP, string AgentVersion, string Digest, out string AgentConfigXml);
        int VpeGetAgentConfigEx(string PolicyGuid, string AgentGuid, string AgentName, string AgentDomain, string AgentIP, string AgentVersion, string Digest, out string AgentConfigXml);
        int VpeGetAgentConfigWithMACAddr(string PolicyGuid,
                                                        string AgentGuid,
                                                        string AgentName,
                                                        string AgentDomain,
                                                        string AgentIP,
                                                        string AgentVersion,
                                                        string Digest,
                                                        string AgentMACAddr,
                                                        string ComputerType,
                                                        string AgentUUID,
                                                        out string AgentConfigXml);
        int GetConfigForRemoteAgent(string HelloDataXml, string AgentGuid, string Digest);
        int VpeGetPackageFirst(string AgentGuid, int ProductCode, int RequestorVersion, char PackageType, string LanguageCode, out string PackageIndex);
        int VpeGetPackageIndex(string AgentGuid, int ProductCode, int RequestorVersion, char PackageType, string LanguageCode, int ArchitectureCode, bool AgentBetaFlag, bool DefsBetaFlag, out string PackageIndex);
        int VpeGetPackageNext(string AgentGuid, string PackageIndex, ref int ChunkIndex, out string Chunk, out int ChunkDelayInterval);
        int VpeGetPolicy(string AgentGuid, string Digest, out string PolicyXml);
        int VpeHello(string HelloDataXml, string AgentGuid, string Digest, out string DeferredWorkXml);
        int VpeHelloEx(bool isRoaming, string HelloDataXml, string AgentGuid, string Digest, out string DeferredWorkXml);
        int VpePostAgentEvent(string AgentGuid, string PolicyGuid, string AgentEventXml, string Digest);
        int VpeSendFile(string AgentGuid, string FileName, int ChunkIndex, int ChunksTotal, string Digest, string Base64ChunkData);
        int VpeGetPackageIndexEx(string AgentGuid, int ProductCode, int RequestorVersion, char PackageType, string LanguageCode, int ArchitectureCode, bool AgentBetaFlag, bool DefsBetaFlag, string AgentOSName, out string PackageIndex);
        int VpeGetPackageIndexExV2(string AgentGuid, int ProductCode, int RequestorVersion, char PackageType, string LanguageCode, int ArchitectureCode, bool AgentBetaFlag, bool DefsBetaFlag, string AgentOSName, string AgentVersion, out string PackageIndex);
        int VpeGetBeetleDefsUrls(string AgentGuid, string AgentVersion, string Digest, out string BeetleDefsUrl, out string BeetleAvcExceptionsUrl, out string BeetleAvcPluginsUrl);
    }

    public class AgentCommunicationService : IAgentCommunicationService
    {
        /// <summary>
        /// ThreadStatic gives each thread its own channel and proxy, so calls on different threads
        /// cannot swap them between ActivateChannel and CloseChannel; on any thread the fields
        /// start as null.
        /// </summary>
        [ThreadStatic]
        static TcpClientChannel _tcpChannel;
        [ThreadStatic]
        static IAgentRpcMethods _RemoteInterface;

        /// <summary>
        /// Sets both thread-static fields, so it must run before any use of _RemoteInterface.
        /// </summary>
        static void ActivateChannel()
        {
			//Set up the UriBuilder instance with the appropriate values
            UriBuilder remotingUri = new UriBuilder(
				"TCP",
				"agent-server.example",
				18083,
				"AgentRpcMethodsII" );
			//Create a URI from the UriBuilder instance
            Uri remotingServerAddress = remotingUri.Uri;

			// Set TcpClientChannel settings:
			// Sets the name to create a different channel for each client connection
			// Specifies client security settings
			TokenImpersonationLevel impersonationLevel = TokenImpersonationLevel.Impersonation;
            ListDictionary properties = new ListDictionary();
            // Remoting refuses to register two channels under one name, so a fresh GUID name lets
            // a new channel register on every call.
            properties.Add("name", Guid.NewGuid().ToString().ToUpper());
            // With secure set to true and the ensureSecurity argument of RegisterChannel also
            // true, the channel authenticates to the server and allows it to impersonate the
            // calling identity at the given level.
            properties.Add("secure", true.ToString());
            properties.Add("tokenImpersonationLevel", impersonationLevel.ToString());
            // A null sink provider leaves the channel on its default client sink chain.
            _tcpChannel = new TcpClientChannel(properties, null);
            ChannelServices.RegisterChannel(_tcpChannel, true);

			//This call activates the AgentRpcMethods on the SAVTC server and  
			//returns an object that is a local representation of the server  
			_RemoteInterface = (IAgentRpcMethods)Activator.GetObject(typeof(IAgentRpcMethods), remotingServerAddress.ToString());
        }

        /// <summary>
        /// Undoes ActivateChannel for the current thread; after it, _RemoteInterface is null until
        /// the next activation.
        /// </summary>
        static void CloseChannel()
        {
            _RemoteInterface = null;

            // UnregisterChannel throws for a channel that is not registered; the Contains check
            // makes a repeated call, or a call with a null channel, do nothing instead.
            if (ChannelServices.RegisteredChannels.Contains(_tcpChannel))
                ChannelServices.UnregisterChannel(_tcpChannel);
        }

		
		public void DoWork()
        {

        }

        /// <summary>
        /// Answers without touching the remote side, for example "agent1" gives "agent1 called the
        /// AgentCommunicationsService.".
        /// </summary>
        public string TestService(string testcaller)
        {
            return testcaller + " called the AgentCommunicationsService.";
        }

        public int VpeHello(string HelloDataXml, string AgentGuid, string Digest, out string DeferredWorkXml)
        {
            DeferredWorkXml = "testing";
            // The channel exists only for this one call; every forwarding method below repeats
            // this activate, call, close sequence.
            ActivateChannel();
            // The remote method assigns DeferredWorkXml, so the caller receives the server's
            // value.
            int result = _RemoteInterface.VpeHello(HelloDataXml, AgentGuid, Digest, out DeferredWorkXml);
            CloseChannel();

            return result;
        }

        public int VpeGetAgentConfigEx(string PolicyGuid, string AgentGuid, string AgentName, string AgentDomain, string AgentIP, string AgentVersion, string Digest, out string AgentConfigXml)
        {
            AgentConfigXml = "testing";
            ActivateChannel();
            int result = _RemoteInterface.VpeGetAgentConfigEx(PolicyGuid, AgentGuid, AgentName, AgentDomain, AgentIP, AgentVersion, Digest, out AgentConfigXml);
            CloseChannel();

            return result;
        }

        public int VpeGetPolicy(string AgentGuid, string Digest, out string PolicyXml)
        {
            PolicyXml = "testing";
            ActivateChannel();
            int result = _RemoteInterface.VpeGetPolicy(AgentGuid, Digest, out PolicyXml);
            CloseChannel();

            return result;
        }

        public int VpeGetPackageIndex(string AgentGuid, int ProductCode, int RequestorVersion, char PackageType, string LanguageCode, int ArchitectureCode, bool AgentBetaFlag, bool DefsBetaFlag, out string PackageIndex)
        {
            PackageIndex = "1";
            ActivateChannel();
            // ProductCode, version, package type, language, architecture and beta flags pass
            // through unchanged; the index string the server returns is what later calls to
            // VpeGetPackageNext take as PackageIndex.
            int result = _RemoteInterface.VpeGetPackageIndex(AgentGuid, ProductCode, RequestorVersion, PackageType, LanguageCode, ArchitectureCode, AgentBetaFlag, DefsBetaFlag, out PackageIndex);
            CloseChannel();

            return result;
        }

        public int VpeGetPackageNext(string AgentGuid, string PackageIndex, ref int ChunkIndex, out string Chunk, out int ChunkDelayInterval)
        {
            Chunk = "testing";
            ChunkDelayInterval = 100;
            ActivateChannel();
            // Chunk and ChunkDelayInterval come back from the server, and the updated ChunkIndex
            // returns to the caller through the ref parameter.
            int result = _RemoteInterface.VpeGetPackageNext(AgentGuid, PackageIndex, ref ChunkIndex, out Chunk, out ChunkDelayInterval);
            CloseChannel();

            return result;
        }

        public int VpePostAgentEvent(string AgentGuid, string PolicyGuid, string AgentEventXml, string Digest)
        {
            ActivateChannel();
            // Nothing comes back except the int result, which is returned as is.
            int result = _RemoteInterface.VpePostAgentEvent(AgentGuid, PolicyGuid, AgentEventXml, Digest);
            CloseChannel();

            return result;
        }

        public int VpeSendFile(string AgentGuid, string FileName, int ChunkIndex, int ChunksTotal, string Digest, string Base64ChunkData)
        {
            ActivateChannel();
            // ChunkIndex, ChunksTotal and the Base64 data are passed on without any checks here;
            // the server receives each chunk as a separate call with its own channel.
            int result = _RemoteInterface.VpeSendFile(AgentGuid, FileName, ChunkIndex, ChunksTotal, Digest, Base64ChunkData);
            CloseChannel();

            return result;
        }
    }
}

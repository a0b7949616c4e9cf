/*
 * Builds a new ChannelFactory from the named endpoint configuration on every GetProxy call and
 * wraps a new channel in a single-use ClientProxy.
 */
using Enterprise.Logging;
using System.ServiceModel;
using ZENVIVIO.Business.ServiceLibrary.AccessControl;

namespace Enterprise.Service.WCFClient
{
    /// <summary>
    /// Creates an instance of ClientProxy.
    /// </summary>
    public class ProxyFactory : IProxyFactory
    {
        private readonly string _endpointConfigurationName;
        public ProxyFactory(string endpointConfigurationName)
        {
            this._endpointConfigurationName = endpointConfigurationName;
        }

        public IClientProxy<TChannel> GetProxy<TChannel>() where TChannel : ICommunicationObject
        {

            // The endpoint name must exist in the application's WCF configuration, or the
            // ChannelFactory constructor throws.
            ChannelFactory<TChannel> channelFactory = new ChannelFactory<TChannel>(this._endpointConfigurationName);  
            return new ClientProxy<TChannel>(channelFactory.CreateChannel());
        }
    }
}

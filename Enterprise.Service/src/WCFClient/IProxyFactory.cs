/*
 * Hands out a client proxy for whichever WCF channel type is requested.
 */
using System.ServiceModel;

namespace Enterprise.Service.WCFClient
{
    public interface IProxyFactory
    {
        IClientProxy<TChannel> GetProxy<TChannel>() where TChannel : ICommunicationObject;
    }
}

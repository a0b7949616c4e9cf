/*
 * Runs caller-supplied operations, passed as expression trees, against a WCF channel type, either
 * discarding the outcome or returning the operation's result.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;

namespace Enterprise.Service.WCFClient
{
    public interface IClientProxy<TChannel> where TChannel : ICommunicationObject
    {
        void Execute(Expression<Action<TChannel>> operation);
        TResult Execute<TResult>(Expression<Func<TChannel, TResult>> operation);
    }
}

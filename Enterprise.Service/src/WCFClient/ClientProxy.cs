/*
 * Runs one call on a WCF channel through a proxy object. Each Execute takes a lambda expression,
 * reads the called method's name from its body for logging, compiles the expression and invokes it
 * on the wrapped channel, then closes the channel. Any failure in the call or in the close aborts
 * the channel, is logged and is rethrown. After either Execute the channel is closed or aborted,
 * so one ClientProxy serves one call.
 */
using Enterprise.Logging;
using System.ServiceModel;
using System;
using System.Linq.Expressions;

namespace Enterprise.Service.WCFClient
{
    public class ClientProxy<TChannel> : IClientProxy<TChannel> where TChannel : ICommunicationObject
    {
        private readonly TChannel innerChannel;

        public ClientProxy(TChannel innerChannel)
        {
            this.innerChannel = innerChannel;
        }

        public void Execute(Expression<Action<TChannel>> expression)
        {
            string methodName = String.Empty;
            try
            {
                // Only a body that is a direct method call yields a name; any other body is logged
                // with an empty name.
                MethodCallExpression body = expression.Body as MethodCallExpression;
                if (body != null)
                    methodName = body.Method.Name;

                Logger.Instance.Debug("Call {0} method through proxy.", methodName);
                Action<TChannel> action = expression.Compile();
                action(innerChannel);
                //
                //Allow service to kick off and continue processing in the background.
                //
                innerChannel.Close();
            }
            catch (Exception x)
            {
                // Abort tears the channel down without the graceful close that failed or was never
                // reached.
                innerChannel.Abort();
                Logger.Instance.Error(x, "Failed during calling {0} method.", methodName);
                throw x;
            }
        }

        public TResult Execute<TResult>(Expression<Func<TChannel, TResult>> expression)
        {
            TResult result = default(TResult);
            string methodName = String.Empty;
            try
            {
                MethodCallExpression body = expression.Body as MethodCallExpression;
                if (body != null)
                    methodName = body.Method.Name;

                Logger.Instance.Debug("Call {0} method through proxy.", methodName);
                Func<TChannel, TResult> function = expression.Compile();
                result = function(innerChannel);
                innerChannel.Close();
            }
            catch (Exception x)
            {
                innerChannel.Abort();
                Logger.Instance.Error(x, "Failed during calling {0} method.", methodName);
                throw x;
            }
            return result;
        }
    }
}

/*
 * Builds the IWebProxy for outgoing requests from saved proxy settings, choosing among no proxy, a
 * script-based proxy, and a fixed host and port with optional credentials.
 */
using System;
using System.Net;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Networking;

namespace Enterprise.Arsenal.Service
{
    public static class WebProxyHelper
    {
        public static IWebProxy CreateWebProxy(Uri srcUri, ProxyXmlData proxyData)
        {
            IWebProxy webProxy = null;

            if (proxyData.UseProxy)
            {
                if (proxyData.UseScript)
                {
                    webProxy = new WebProxy2(true, proxyData.Address);
                }
                else
                {
                    webProxy = new WebProxy(proxyData.Address, proxyData.Port);

                    //if using auth
                    if (proxyData.UseAuth)
                    {
                        CredentialCache cc = new CredentialCache();
                        NetworkCredential nc = 
                            new NetworkCredential(proxyData.Username, proxyData.PasswordClearText, proxyData.Domain);

                        // Credentials are registered for the proxy URI chosen for srcUri under the
                        // configured AuthType scheme, so a proxy challenge with another scheme
                        // finds none.
                        Uri proxyUri = webProxy.GetProxy(srcUri);
                        cc.Add(proxyUri, proxyData.AuthType, nc);

                        webProxy.Credentials = cc;

                    }
                }
            }
            else
            {
                // An empty WebProxy rather than null: assigned to a request, it sends that request
                // directly instead of through the system default proxy.
                webProxy = new WebProxy();
            }

            return webProxy;
        }
    }
}

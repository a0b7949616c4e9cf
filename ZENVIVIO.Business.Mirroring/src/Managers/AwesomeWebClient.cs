using System;
using System.Net;

namespace ZENVIVIO.Business.Mirroring.Managers
{
    /// <summary>
    /// An awesome Web Client for the purposes of VDC updates from remote web servers.
    /// </summary>
    class AwesomeWebClient : WebClient
    {
        //----------------------------------------------
        /// <summary>
        /// Returns a Net.WebRequest object for the specified resource.
        /// </summary>
        /// <param name="address">A Uri that identifies the resource to request.</param>
        /// <returns>A new Net.WebRequest object for the specified resource.</returns>
        protected override WebRequest GetWebRequest(Uri address)
        {
            // The cast assumes an HTTP or HTTPS address; base.GetWebRequest returns other request
            // types for other schemes and the cast would then throw.
            var request = (HttpWebRequest)base.GetWebRequest(address);
            // The limit is set on the shared ServicePoint for this host, so it applies to every
            // request made to that host, not only to this one.
            request.ServicePoint.ConnectionLimit = 15;
            return request;
        }
    }
}

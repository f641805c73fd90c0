using System;
using System.Net;

namespace CALBETOR.Outlook.Library
{
    /// <summary>
    /// WebClient with custom HTTP Timeout
    /// </summary>
    public class WebClient : System.Net.WebClient
    {
        /// <summary>
        /// Timeout in milliseconds.
        /// </summary>
        public int Timeout { get; set; } = 100000;

        /// <summary>
        /// Returns a web request for a specified uniform resource identifier (URI).
        /// </summary>
        /// <param name="uri">A URI that identifies the resource to request.</param>
        /// <returns>
        /// A new <see cref="T:System.Net.WebRequest"/> for the specified URI.
        /// </returns>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);

            // Timeout limits the wait for the response and ReadWriteTimeout limits each stream
            // read or write. Both stay 100 s unless set, and -1 means no limit. The cast only succeeds
            // for http and https URIs.
            request.Timeout = Timeout;
            ((HttpWebRequest)request).ReadWriteTimeout = Timeout;

            return request;
        }
    }
}

/*
 * Wraps FtpWebRequest settings and calls so FTP code can be driven through an interface.
 */
using System.IO;
using System.Net;

namespace CYRETIX.Common.FtpFunctions
{
    /// <summary>
    /// // Interface for the .Net FTPWebRequest
    /// </summary>
    public interface IFtpWebRequest
    {
        ICredentials Credentials { get; set; }
        IWebProxy Proxy { get; set; }
        string Method { get; set; }
        bool UseBinary { get; set; }
        bool UsePassive { get; set; }
        bool KeepAlive { get; set; }
        bool UseSsl { get; set; }
        Stream GetRequestStream();
        FtpWebResponse GetResponse();
        /// <summary>
        /// Creation is an instance member, so one wrapper can produce further requests for other
        /// URIs.
        /// </summary>
        IFtpWebRequest Create(System.Uri requestUri);
    }
}

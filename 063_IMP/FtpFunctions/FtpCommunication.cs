// Written for the build: the FTP client behind IFtpCommunication (beside it in FtpFunctions), which the Drabenix gateway (121)
// creates for a badge's FTP folder and no file of the first commit holds; plain FtpWebRequest calls on the folder's URI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace CYRETIX.Common.FtpFunctions
{
    /// <summary>
    /// Wraps FtpWebRequest around one remote folder: each operation builds a fresh request through
    /// Request, addressed relative to the folder URI, with the same credentials, proxy and passive
    /// setting.
    /// </summary>
    public class FtpCommunication : IFtpCommunication
    {
        private readonly Uri m_FolderUri;
        private readonly ICredentials m_Credentials;
        private readonly IWebProxy m_Proxy;
        private readonly bool m_UsePassive;

        public FtpCommunication(Uri folderUri, ICredentials credentials, IWebProxy proxy, bool usePassive)
        {
            // The trailing slash matters because new Uri(base, name) replaces the last segment of
            // a base that lacks one, so a file name would resolve beside the folder instead of
            // inside it.
            m_FolderUri = folderUri.AbsoluteUri.EndsWith("/") ? folderUri : new Uri(folderUri.AbsoluteUri + "/");
            m_Credentials = credentials;
            m_Proxy = proxy;
            m_UsePassive = usePassive;
        }

        public string GetDirectoryListing()
        {
            using (var response = Request(m_FolderUri, WebRequestMethods.Ftp.ListDirectory).GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        public IEnumerable<string> GetParsedDirectoryList()
        {
            // Splits on both CR and LF so either line ending works, drops blank lines and trims
            // each name; an empty folder gives an empty list.
            return GetDirectoryListing().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(name => name.Trim()).ToList();
        }

        public Stream GetFile(string fileName)
        {
            // The whole file is buffered in memory and rewound to position 0, so the caller can
            // read it from the start after the connection has closed; the caller disposes the
            // returned stream.
            var content = new MemoryStream();
            using (var response = Request(new Uri(m_FolderUri, fileName), WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (var stream = response.GetResponseStream())
            {
                stream.CopyTo(content);
            }
            content.Position = 0;
            return content;
        }

        public bool SendFile(string fileName, string filePath)
        {
            using (var file = File.OpenRead(filePath))
            {
                return SendFile(fileName, file);
            }
        }

        public bool SendFile(string fileName, Stream fileSteam)
        {
            // Uploads from the stream's current position to its end.
            var request = Request(new Uri(m_FolderUri, fileName), WebRequestMethods.Ftp.UploadFile);
            using (var requestStream = request.GetRequestStream())
            {
                fileSteam.CopyTo(requestStream);
            }
            using (var response = (FtpWebResponse)request.GetResponse())
            {
                // A 226 or 250 reply counts as success; FtpWebRequest throws WebException for
                // error replies rather than returning them, so false covers only other non-error
                // codes.
                return response.StatusCode == FtpStatusCode.ClosingData || response.StatusCode == FtpStatusCode.FileActionOK;
            }
        }

        public bool DeleteFile(string fileName)
        {
            using (var response = (FtpWebResponse)Request(new Uri(m_FolderUri, fileName), WebRequestMethods.Ftp.DeleteFile).GetResponse())
            {
                return response.StatusCode == FtpStatusCode.FileActionOK;
            }
        }

        private FtpWebRequest Request(Uri uri, string method)
        {
            var request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Credentials = m_Credentials;
            request.Proxy = m_Proxy;
            request.UsePassive = m_UsePassive;
            // Binary mode sends the bytes unchanged, with no line-ending conversion.
            request.UseBinary = true;
            return request;
        }
    }
}

/*
 * FTP operations: raw and parsed directory listings, download as a stream, upload from a path or a
 * stream, and deletion.
 */
using System.Collections.Generic;
using System.IO;

namespace CYRETIX.Common.FtpFunctions
{
    public interface IFtpCommunication
    {
        string GetDirectoryListing();
        Stream GetFile(string fileName);
        bool SendFile(string fileName, string filePath);
        bool SendFile(string fileName, System.IO.Stream fileSteam);
        bool DeleteFile(string fileName);
        IEnumerable<string> GetParsedDirectoryList();
    }
}

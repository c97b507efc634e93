// Stand-in for ServiceStack (ServiceStack.IO, ServiceStack.HttpResult): the virtual files a service reads (the host's folder on
// disk) and the HttpResult that hands one back to the client.
using System;
using System.IO;

namespace ServiceStack.IO
{
    public interface IVirtualFile
    {
        string VirtualPath { get; }

        string RealPath { get; }

        Stream OpenRead();
    }

    public interface IVirtualPathProvider
    {
        /// <summary>The file at <paramref name="virtualPath"/>, or null when there is none.</summary>
        IVirtualFile GetFile(string virtualPath);
    }
}

namespace ServiceStack
{
    using ServiceStack.IO;

    /// <summary>The files under one folder on disk.</summary>
    public class FileSystemVirtualFiles : IVirtualPathProvider
    {
        public FileSystemVirtualFiles(string rootDirectoryPath)
        {
            RootDirectoryPath = rootDirectoryPath;
        }

        public string RootDirectoryPath { get; private set; }

        public IVirtualFile GetFile(string virtualPath)
        {
            string realPath = Path.Combine(RootDirectoryPath, virtualPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
            return File.Exists(realPath) ? new FileSystemVirtualFile(virtualPath, realPath) : null;
        }

        private class FileSystemVirtualFile : IVirtualFile
        {
            public FileSystemVirtualFile(string virtualPath, string realPath)
            {
                VirtualPath = virtualPath;
                RealPath = realPath;
            }

            public string VirtualPath { get; private set; }

            public string RealPath { get; private set; }

            public Stream OpenRead()
            {
                return File.OpenRead(RealPath);
            }
        }
    }

    /// <summary>A service's answer that is a file rather than a DTO.</summary>
    public class HttpResult
    {
        public HttpResult(IVirtualFile fileResponse, bool asAttachment = false)
        {
            if (fileResponse == null)
            {
                throw new ArgumentNullException(nameof(fileResponse));
            }

            FileResponse = fileResponse;
            ContentType = MimeTypes.GetMimeType(fileResponse.VirtualPath);
        }

        public IVirtualFile FileResponse { get; private set; }

        public string ContentType { get; set; }
    }

    public static class MimeTypes
    {
        public static string GetMimeType(string fileNameOrExt)
        {
            switch (Path.GetExtension(fileNameOrExt ?? string.Empty).ToLowerInvariant())
            {
                case ".html": case ".htm": return "text/html";
                case ".js": return "text/javascript";
                case ".css": return "text/css";
                case ".json": return "application/json";
                default: return "application/octet-stream";
            }
        }
    }
}

/*
 * Declares a POST request naming a document by a string id, answered with the file content as a
 * Stream.
 */
using System.IO;
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/getFileRequest", "Post")]
    public class GetFileRequest : IReturn<GetFileResponse>
    {
        public string DocumentId { get; set; }
    }

    public class GetFileResponse
    {
        public Stream FileStream { get; set; }
    }
}

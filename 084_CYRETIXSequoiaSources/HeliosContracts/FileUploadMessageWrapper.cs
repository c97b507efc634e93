/*
 * Message shapes: a wrapper around one raw string, and an uploaded file's reference and name.
 */
namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts
{
    class FileUploadMessageWrapper
    {
        public string message { get; set; }
    }

    class FileUploadedMessage
    {
        public string LocalReferenceNumber { get; set; }
        public string FileName { get; set; }
    }

}

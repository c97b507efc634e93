/*
 * Status block of a response: error code, message, stack trace, an Error array and Meta.
 * HeliosResult reads only the Errors array.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class ResponseStatus
    {
        public string ErrorCode { get; set; }

        public string Message { get; set; }

        public string StackTrace { get; set; }

        public Error[] Errors { get; set; }

        public Meta Meta { get; set; }
    }
}

/*
 * One error entry: code, field name, message and Meta. HeliosResult keeps only Message.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class Error
    {
        public string ErrorCode { get; set; }

        public string FieldName { get; set; }

        public string Message { get; set; }

        public Meta Meta { get; set; }
    }
}

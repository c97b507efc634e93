/*
 * Request message adding an action, transaction id and impersonation context id.
 */
namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain
{
    public class ApiRequestMessage : ApiMessage
    {
        public string Action { get; set; }
        public string TransactionId { get; set; }
        public string ImpersonationContextId { get; set; }
    }
}

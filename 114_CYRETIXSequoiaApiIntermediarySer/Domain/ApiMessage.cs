/*
 * Base request fields: a correlation id and raw content text.
 */
namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain
{
    public abstract class ApiMessage
    {
        public string CorrelationId { get; set; }

        public string Content { get; set; }
    }
}

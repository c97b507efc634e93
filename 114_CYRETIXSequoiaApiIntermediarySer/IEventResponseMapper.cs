/*
 * Contract for turning an event name and content into response text.
 */
namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public interface IEventResponseMapper
    {
        string CreateResponse(string eventName, string content);
    }
}

/*
 * Contract for converting a response object into another response form.
 */
namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public interface IResponseMapper
    {
        object CreateResponse(object response);
    }
}

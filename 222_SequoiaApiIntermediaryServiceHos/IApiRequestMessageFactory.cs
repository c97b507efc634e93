/*
 * Declares the parser that turns raw request XML into an ApiRequestMessage.
 */
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    public interface IApiRequestMessageFactory
    {
        #region Public Methods and Operators

        ApiRequestMessage Parse(string xml);

        #endregion
    }
}

/*
 * Contract for building one method parameter's argument object from a request message.
 */
using System.Reflection;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public interface IRequestMapper
    {
        object CreateObject(ApiRequestMessage apiRequestMessage, ParameterInfo parameterInfo);
    }
}

/*
 * Describes a factory that exposes the target service method and its return parameter. It builds
 * the request argument for a parsed message, either from a contracts assembly or from a live
 * service proxy.
 */
using System.Reflection;

using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    public interface IApiRequestFactory
    {
        #region Public Methods and Operators

        MethodInfo ServiceMethod { get; }

        ParameterInfo ReturnParameterInfo { get; }

        object CreateRequestParameter(ApiRequestMessage message, Assembly contractsAssembly);

        object CreateRequestParameter(ApiRequestMessage message, ISequoiaApiDualChannelService proxy);

        #endregion
    }
}

/*
 * Declares the client operations the intermediary uses against the Api service: logon, metadata
 * lookup by name, reflective invocation of a parsed request, and access to the underlying duplex
 * client.
 */
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

namespace CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient
{
    public interface ISequoiaApiServiceClient
    {
        IDuplexServiceClient<ISequoiaApiDualChannelService> DuplexServiceClient { get; }
        SequoiaLogonResponse Logon(SequoiaLogonRequest logonRequest);
        string GetMetaData(string name);
        object InvokeMethod(ApiRequestMessage apiRequestMessage);
    }
}

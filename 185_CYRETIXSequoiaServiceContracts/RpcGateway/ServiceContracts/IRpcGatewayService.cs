/*
 * Defines two WCF contracts for an RPC gateway: one for registering a server, fetching events and
 * posting event responses, and one for listing registered servers and invoking remote procedures.
 */
namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.ServiceContracts
{
    using System.ServiceModel;
    using DataContracts;

    [ServiceContract]
    public interface IRpcGatewayClientService
    {
        [OperationContract]
        RegisterServerResponse RegisterServer(RegisterServerRequest request);

        [OperationContract]
        GetEventsResponse GetEvents(GetEventsRequest request);

        /// <summary>
        /// One-way operation: the caller does not wait for a reply, and faults raised by the
        /// service are not returned to it.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SendEventResponse(SendEventResponseRequest request);
    }

    [ServiceContract]
    public interface IRpcGatewayService
    {
        [OperationContract]
        GetRegisteredServersResponse GetRegisteredServers(
            GetRegisteredServersRequest request);

        /// <summary>
        /// Calls a procedure with parameters on a remote server
        /// </summary>
        /// <param name="request">remote procedure request</param>
        /// <returns>remote procedure result(or void response)</returns>
        [OperationContract]
        InvokeRemoteProcedureResponse InvokeRemoteProcedure(InvokeRemoteProcedureRequest request);
    }
}

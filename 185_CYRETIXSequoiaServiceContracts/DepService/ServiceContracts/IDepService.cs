/*
 * Declares the WCF contract for DEP header operations. Each of its six operations takes one
 * request and returns one response, and each allows a caller's transaction to flow in.
 */
using CYRETIX.Sequoia.Service.Contracts.DepService.DataContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Contracts.DepService.ServiceContracts
{
    [ServiceContract]
    public interface IDepService
	{
        /// <summary>
        /// CreateDepHeader is the only operation here with a declared fault, so
        /// DepHeaderInvalidFault is the only typed fault clients of this contract can catch.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DepHeaderInvalidFault))]
        CreateDepHeaderResponse CreateDepHeader(CreateDepHeaderRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteDepHeaderResponse DeleteDepHeader(DeleteDepHeaderRequest request);
    
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
	    GetDepHeaderResponse GetDepHeader(GetDepHeaderRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
	    GetResponseToDepArrivalResponse GetResponseToDepArrival(GetResponseToDepArrivalRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDepHeaderLinkedToDeclarationResponse GetDepHeaderLinkedToDeclaration(
            GetDepHeaderLinkedToDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateDepStatusResponse UpdateDepStatus(UpdateDepStatusRequest request);
    }
}

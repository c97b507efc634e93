/*
 * WCF contract for building CDS declarations: a new declaration, declarations built from warehouse
 * stock, safety and security declarations, and the next safety and security local reference
 * number. Each of the four operations admits a caller's flowing transaction, so the work it does
 * can join a transaction the caller already holds.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts;
using BuildCdsDeclarationsFromWarehouseStockRequest =
    CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts.BuildCdsDeclarationsFromWarehouseStockRequest;
using BuildCdsDeclarationsFromWarehouseStockResponse =
    CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts.BuildCdsDeclarationsFromWarehouseStockResponse;

namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.ServiceContracts
{
    [ServiceContract]
    public interface ICdsDeclarationBuilderService
    {
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        BuildNewCdsDeclarationResponse BuildNewCdsDeclaration(BuildNewCdsDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        BuildCdsDeclarationsFromWarehouseStockResponse BuildCdsDeclarationsFromWarehouseStock(
            BuildCdsDeclarationsFromWarehouseStockRequest response);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        BuildSafetyAndSecurityDeclarationResponse BuildSafetyAndSecurityDeclaration(
            BuildSafetyAndSecurityDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SafetyAndSecurityLocalReferenceNumberResponse GetNextSafetyAndSecurityLocalReferenceNumber(
            SafetyAndSecurityLocalReferenceNumberRequest request);
    }
}

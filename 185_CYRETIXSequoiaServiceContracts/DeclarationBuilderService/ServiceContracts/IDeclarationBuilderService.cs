/*
 * Declares two two-way WCF operations that accept a transaction flowed from the client when
 * present. Only BuildNewDeclaration declares a typed fault, DeclarationBuildFault, which clients
 * can catch.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts
{
    [ServiceContract]
    public interface IDeclarationBuilderService
    {
		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		[FaultContract(typeof(DeclarationBuildFault))]
    	BuildNewDeclarationResponse BuildNewDeclaration(BuildNewDeclarationRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
    	GenerateTaxlinesForDeclarationItemsResponse GenerateTaxlinesForDeclarationItems(
			GenerateTaxlinesForDeclarationItemsRequest request);
    }
}

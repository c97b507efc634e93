/*
 * Declares the WCF contract for building new CTC declaration, arrival and unloading-remarks
 * messages. Each request-reply operation may join a caller's flowed transaction. Each one reports
 * validation failure through its own typed fault, so clients can tell which build failed from the
 * fault type.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.ServiceContracts
{
	[ServiceContract]
	public interface ICtcBuilderService
	{
		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		[FaultContract(typeof(CtcBuildDeclarationValidationFault))]
		BuildNewCtcDeclarationResponse BuildNewCtcDeclaration(BuildNewCtcDeclarationRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		[FaultContract(typeof(CtcBuildArrivalValidationFault))]
		BuildNewCtcArrivalResponse BuildNewCtcArrival(BuildNewCtcArrivalRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		[FaultContract(typeof(CtcBuildUnloadingRemarksValidationFault))]
		BuildNewCtcUnloadingRemarksResponse BuildNewCtcUnloadingRemarks(BuildNewCtcUnloadingRemarksRequest request);
	}
}

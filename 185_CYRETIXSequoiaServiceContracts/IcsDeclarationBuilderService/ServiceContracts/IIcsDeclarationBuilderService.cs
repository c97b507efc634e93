using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.ServiceContracts
{
  /// <summary>
  ///   Ics declaration builder service.
  /// </summary>
  [ServiceContract]
  public interface IIcsDeclarationBuilderService
  {
    /// <summary>
    ///   Build Ics declaration.
    /// </summary>
    /// <param name="request">
    ///   The request.
    /// </param>
    /// <returns>
    ///   The <see cref="BuildIcsDeclarationResponse" />.
    /// </returns>
    [OperationContract]
    BuildIcsDeclarationResponse BuildIcsDeclaration(BuildIcsDeclarationRequest request);

    /// <summary>
    ///   Gets next local reference number 
    /// </summary>
    /// <returns>
    ///   The <see cref="IcsLocalReferenceNumberResponse" />.
    /// </returns>
    [TransactionFlow(TransactionFlowOption.Allowed)]
    [OperationContract]
    IcsLocalReferenceNumberResponse GetNextIcsLocalReferenceNumber(IcsLocalReferenceNumberRequest request);
  }
}

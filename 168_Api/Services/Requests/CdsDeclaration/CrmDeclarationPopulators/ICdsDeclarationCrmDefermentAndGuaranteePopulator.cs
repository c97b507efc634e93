namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators
{
  using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

  /// <summary>
  /// Interface for populating the CDS declaration item structure
  /// with related CRM guarantee and deferment numbers for bulk CRM messages.
  /// </summary>
  public interface ICdsDeclarationCrmDefermentAndGuaranteePopulator
  {
    /// <summary>
    /// Populates CRM guarantee number to the payment guarantee node and
    /// the deferment and guarantee node into the input CDS declaration.
    /// </summary>
    /// <param name="declarationToPopulate">CDS declaration object to populate.</param>
    /// <param name="response">Response object containing the response xml nodes.</param>
    void PopulateCrmDefermentAndGuarantee(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response);
  }
}

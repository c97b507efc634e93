namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators
{
  using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

  /// <summary>
  /// Interface for populating the CDS declaration item structure
  /// with related CRM PVA Information numbers for bulk CRM messages.
  /// </summary>
  public interface ICdsDeclarationCrmPvaPopulator
  {
    /// <summary>
    /// Populates CRM PVA Information number into the PVA Information structure
    /// of the local CDS declaration object.
    /// </summary>
    /// <param name="declarationToPopulate">CDS declaration object to populate.</param>
    /// <param name="response">Response object containing the response xml nodes.</param>
    void PopulateFiscalReference(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response);
  }
}

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators
{
  using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

  /// <summary>
  /// Interface for populating the CDS declaration item structure
  /// with related CRM object additional information for bulk CRM messages.
  /// </summary>
  public interface ICdsDeclarationCrmAdditionalInformationPopulator
  {
    /// <summary>
    /// Populates CRM aditional information node into
    /// the local CDS declaration object.
    /// </summary>
    /// <param name="declarationToPopulate">CDS declaration object to populate.</param>
    /// <param name="response">Response object containing the response xml nodes.</param>
    void PopulateCrmAdditionalInformation(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response);
  }
}

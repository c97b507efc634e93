namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators
{
  using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

  /// <summary>
  /// Interface for populating the CDS declaration item structure
  /// with related CRM object documents for bulk CRM messages.
  /// </summary>
  public interface ICdsDeclarationCrmDocumentPopulator
  {
    /// <summary>
    /// Populates CRM documents into the document structure of
    /// the local CDS declaration object.
    /// </summary>
    /// <param name="declarationToPopulate">CDS declaration object to populate.</param>
    /// <param name="response">Response object containing the response xml nodes.</param>
    void PopulateCrmDocuments(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response);
  }
}

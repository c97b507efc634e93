namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

  /// <summary>
  /// Maps and applies update on the cds declaration payload.
  /// </summary>
  /// <typeparam name="ICdsDeclarationUpdate">Type of the cds declaration update.</typeparam>
  public interface IUpdateCdsDeclarationMapper<ICdsDeclarationUpdate>
  {
    /// <summary>
    /// Maps and applies updates from payload to specified declaration.
    /// </summary>
    /// <param name="payload">
    /// CDS declaration update object.
    /// </param>
    /// <param name="declarationToUpdate">
    /// declaration to update.
    /// </param>
    /// <returns>
    /// The <see cref="ICdsDeclaration"/>.
    /// </returns>
    ICdsDeclaration MapDeclarationUpdates(
      ICdsDeclarationUpdate payload,
      ICdsDeclaration declarationToUpdate);
  }
}

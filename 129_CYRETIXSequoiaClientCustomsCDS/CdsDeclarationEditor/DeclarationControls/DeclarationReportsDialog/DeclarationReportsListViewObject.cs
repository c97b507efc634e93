/*
 * Wraps one document's metadata as a reports-list row, copying its name and creation time into
 * text columns while keeping the metadata itself.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
  public class DeclarationReportsListViewObject
  {
    #region Public Properties
    public IDocumentMetaData MetaData { get; private set; }
    public string            ReportName { get; set; }
    public string            ReportDate { get; set; }
    #endregion

    public DeclarationReportsListViewObject(IDocumentMetaData documentMetaData)
    {
      MetaData = documentMetaData;

      ReportName = documentMetaData.Name;
      // The "G" format uses the current culture's general date-time pattern.
      ReportDate = documentMetaData.CreatedOn.ToString("G");
    }
  }
}

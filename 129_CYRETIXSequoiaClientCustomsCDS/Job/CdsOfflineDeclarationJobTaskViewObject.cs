/*
 * Adapts an offline import declaration entity into display strings for a job task view. Every
 * property except Type reads the wrapped entity on each access, so nothing is cached. Type is a
 * settable value supplied from outside.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Job
{
  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

  public class CdsOfflineDeclarationJobTaskViewObject
  {
    #region Constructors

    public CdsOfflineDeclarationJobTaskViewObject(ICdsOfflineImportDeclaration cdsOfflineImportDeclaration)
    {
      WrappedEntity = cdsOfflineImportDeclaration;
    }

    #endregion

    #region Properties

    public ICdsOfflineImportDeclaration WrappedEntity { get; }

    public string DeclarationUcr
    {
      get
      {
        // A reference with no part is returned as is. With a part, both are joined, e.g. "ABC" and
        // "1" give "ABC / 1". With neither a part nor a reference, the result is null.
        if (!string.IsNullOrEmpty(WrappedEntity.UniqueConsignmentReference) &&
            string.IsNullOrEmpty(WrappedEntity.UniqueConsignmentReferencePart))
        {
          return WrappedEntity.UniqueConsignmentReference;
        }
        return string.IsNullOrEmpty(WrappedEntity.UniqueConsignmentReferencePart)
                 ? null
                 : string.Format("{0} / {1}", WrappedEntity.UniqueConsignmentReference, WrappedEntity.UniqueConsignmentReferencePart);
      }
    }

    public string LocalReferenceNumber
    {
      get { return WrappedEntity.LocalReferenceNumber; }
    }

    public string MovementReferenceNumber
    {
      get { return WrappedEntity.MovementReferenceNumber; }
    }

    /// <summary>
    /// The returned value is contructed from the declaration code and the declaration description
    /// eg 'OLE - Ordinary Declaration'.
    /// </summary>
    public string Type { get; set; }

    public string Status
    {
      get { return FormatStatus(WrappedEntity); }
    }

    #endregion

    #region Methods

    private string FormatStatus(ICdsOfflineImportDeclaration wrappedEntity)
    {
      // The "g" pattern gives the short date and time in the current culture.
      return "Offline Import Declaration created on " + wrappedEntity.CreatedOn.ToString("g");
    }

    #endregion
  }
}

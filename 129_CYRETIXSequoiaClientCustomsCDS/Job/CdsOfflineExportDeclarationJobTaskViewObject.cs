/*
 * Adapts an offline export declaration entity into display strings for a job task view. Each value
 * is read from the wrapped entity on access, except Type, which is a fixed label.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Job
{
  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

  public class CdsOfflineExportDeclarationJobTaskViewObject
  {
    public ICdsOfflineExportDeclaration WrappedEntity { get; }

    public string DeclarationUcr
    {
      get { return WrappedEntity.UniqueConsignmentReference; }
    }

    public string MovementReferenceNumber
    {
      get { return WrappedEntity.MovementReferenceNumber; }
    }

    public string Type
    {
      get { return "OLE (Offline Entry)"; }
    }

    public string DeclarationStatus
    {
      // Reads through the status object, so the entity needs a status set before this is read.
      get { return WrappedEntity.DeclarationStatus.Description; }
    }

    public CdsOfflineExportDeclarationJobTaskViewObject(ICdsOfflineExportDeclaration cdsOfflineImportDeclaration)
    {
      WrappedEntity = cdsOfflineImportDeclaration;
    }
  }
}

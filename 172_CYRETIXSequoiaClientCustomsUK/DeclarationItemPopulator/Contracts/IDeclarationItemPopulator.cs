namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Contracts
{
  using System.Windows.Forms;
  using BusinessObjectModel;

  public interface IDeclarationItemPopulator
  {
    DeclarationType[] DeclarationTypesOfInterest { get; }

    void HandleDeclarationItems(SadHeader sadHeader, BindingSource itemsBindingSource);

    /// <summary>
    /// Call this when the declaration model has been imported by the client from a worksheet. At this point the 
    /// warehouse supplier associations between invoices and items have been lost, so the repopulating of
    /// invoices with associated items is re-instated at this point.
    /// </summary>
    void AfterWorksheetImported();

    void AfterDeclarationCopied();

    bool SuspendBindings { get; set; }
  }
}

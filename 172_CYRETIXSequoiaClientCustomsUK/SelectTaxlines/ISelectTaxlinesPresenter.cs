namespace CYRETIX.Sequoia.Client.Customs.UK.SelectTaxlines
{
  using System.Collections.Generic;
  using Common.Domain.Entities.Declaration;
  using Composite.WinForms.Events;
  using Interface.Services;

  public interface ITaxlinesSelectorPresenter : IModalDialogPresenter
  {
    /// <summary>
    /// Gets the command to accept changes made by User to tax line selection.
    /// </summary>
    ICommand AcceptChangesCommand { get; }

    /// <summary>
    /// Gets the command to cancel changes made by User to tax line selection.
    /// </summary>
    ICommand CancelChangesCommand { get; }

    /// <summary>
    /// Setup the Selector.
    /// </summary>
    /// <param name="declarationTaxlines">The declaration tax lines to select from.</param>
    void Setup(IList<IGbDeclarationTaxline> declarationTaxlines);
  }
}

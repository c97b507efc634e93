/*
 * Contracts for a modal dialog listing CRM AI statements as selectable rows, with a presenter that
 * loads and accepts the grid and a disposable view showing rows and errors.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.LookupCrmAiStatements
{
  using System;
  using System.Collections.Generic;
  using BusinessObjectModel;
  using Composite.WinForms.Events;
  using Infrastructure.DevForce.Services;
  using Interface.Services;
  using Interface.Views;

  public interface ILookupCrmAiStatementDialogRow
  {
    bool Selected { get; set; }

    CrmAiStatement CrmAiStatement { get; }

    /// <summary>
    /// Writable, unlike the statement fields, so a party type can be assigned per row.
    /// </summary>
    PartyType PartyType { get; set; }

    string DocumentName { get; }

    AIStatementCode AiStatementCode { get; }

    string AiStatementText { get; }
  }

  public interface ILookupCrmAiStatementPresenter : IModalDialogPresenter
  {
    /// <summary>
    /// Write-only: the presenter accepts a persistence controller but exposes no getter.
    /// </summary>
    IPersistenceController PersistenceController { set; }
    
    ICommand AcceptButtonClickedCommand { get; }

    ICommand LoadGridCommand { get; }

    bool IsImport { get; set; }

    bool IsItem { get; set; }

    IList<ILookupCrmAiStatementDialogRow> DisplayEntities { get; }

    bool IsC21Declaration { get; set; }

    /// <summary>
    /// Maps each party type to one Guid, since dictionary keys are unique.
    /// </summary>
    void SetIdentities(Dictionary<PartyType, Guid> identites);
  }

  public interface ILookupCrmAiStatementView : IDisposable, IViewInfoProvider
  {
    ICommand RetryCommand { get; set; }

    ILookupCrmAiStatementPresenter Presenter { get; set; }

    void SetBindingSource(object bindingSource);

    void ShowError(string errorText, string errorCode, string errorMessage);

    void SetFocusToGrid();

    IList<ILookupCrmAiStatementDialogRow> GetSelectedRows();
  }
}

/*
 * Contracts for a modal dialog listing CRM documents as selectable rows, with a presenter that
 * loads and accepts the grid and a disposable view showing rows, errors and retry.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.LookupCrmDocuments
{
  using System;
  using System.Collections.Generic;
  using BusinessObjectModel;
  using Composite.WinForms.Events;
  using Infrastructure.DevForce.Services;
  using Interface.Services;
  using Interface.Views;

  public interface ILookupCrmDocumentDialogRow
  {
    bool Selected { get; set; }

    CrmDocument CrmDocument { get; }

    PartyType PartyType { get; set; }

    string DocumentName { get; }

    DocumentCode DocumentCode { get; }

    DocumentStatus DocumentStatus { get; }

    string DocumentReference { get; }

    string DocumentPart { get; }

    /// <summary>
    /// Nullable double, so a row may carry no quantity.
    /// </summary>
    double? DocumentQuantity { get; }

    string DocumentReason { get; }
  }

  public interface ILookupCrmDocumentView : IDisposable, IViewInfoProvider
  {
    ICommand RetryCommand { get; set; }

    ILookupCrmDocumentsPresenter Presenter { get; set; }

    void SetBindingSource(object bindingSource);

    void ShowError(string errorText, string errorCode, string errorMessage);

    void SetFocusToGrid();

    /// <summary>
    /// Returns the rows chosen in the view, distinct from the presenter's DisplayEntities list.
    /// </summary>
    IList<ILookupCrmDocumentDialogRow> GetSelectedRows();
  }
  
  public interface ILookupCrmDocumentsPresenter : IModalDialogPresenter
  {
    /// <summary>
    /// Write-only: the presenter accepts a persistence controller but exposes no getter.
    /// </summary>
    IPersistenceController PersistenceController { set; }
    
    ICommand AcceptButtonClickedCommand { get; }

    ICommand LoadGridCommand { get; }

    bool IsImport { get; set; }

    bool IsItem { get; set; }

    IList<ILookupCrmDocumentDialogRow> DisplayEntities { get; }

    bool IsC21Declaration { get; set; }

    /// <summary>
    /// Maps each party type to one Guid, since dictionary keys are unique.
    /// </summary>
    void SetIdentities(Dictionary<PartyType, Guid> identites);
  }
}

/*
 * Supplies the text editor for warehouse location grid cells. GetRepository must be called first,
 * because it stores the persistence controller and lookup dialog service that the handlers use.
 * Entering a cell editor hooks validation and key handling onto it, and leaving unhooks them.
 * Typing '?' opens a lookup dialog. On validation, the typed text is resolved to an
 * ErtsWarehouseLocation for the given badge, and the cell's value becomes that entity. Dispose
 * detaches the enter and leave handlers and disposes the editor.
 */
namespace CYRETIX.Sequoia.Client.Erts.GridBuilders.Repository
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
  #region Using Directives

  using System;
  using System.Collections.Generic;

  using System.ComponentModel;
  using System.Windows.Forms;

  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Repository;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  using CYRETIX.Sequoia.Client.Erts.Properties;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
  using CYRETIX.Sequoia.Client.Interface.Services;

  using CYRETIX.Sequoia.BusinessObjectModel;

  #endregion

  public class WarehouseLocationRepositoryHandler : IGetRepository, IDisposable
  {
    protected RdbQuery LookupQuery { get; private set; }
    protected Badge ErtsBadge { get; private set; }
    protected ILookupDialogService LookupDialogService { get; private set; }
    protected IPersistenceController PersistenceController { get; private set; }
    
    /// <summary>
    /// One repository item serves every cell, and each active editor is hooked on entry.
    /// </summary>
    private RepositoryItemTextEdit m_Repository = new RepositoryItemTextEdit();
    
    public WarehouseLocationRepositoryHandler(RdbQuery query, Badge ertsBadge)
    {
      LookupQuery = query;
      ErtsBadge = ertsBadge;
    }

    public RepositoryItem GetRepository(IPersistenceController persistenceController, ILookupDialogService dialogService)
    {
      PersistenceController = persistenceController;
      LookupDialogService = dialogService;

      m_Repository.Enter += OnRepositoryEnter;
      m_Repository.Leave += OnRepositoryLeave;
      return m_Repository;
    }

    private void OnRepositoryLeave(object sender, EventArgs e)
    {
      var textBox = sender as TextEdit;

      if (textBox == null) return;

      textBox.Validating -= TextBoxValidatingHandler;
      textBox.KeyPress -= KeyPressHandler;
    }

    private void OnRepositoryEnter(object sender, EventArgs e)
    {
      var textBox = sender as TextEdit;

      if (textBox == null) return;

      BindEvents(textBox);
    }

    /// <summary>
    /// Removing each handler before adding it keeps exactly one subscription, even if Enter fires
    /// twice without a Leave between.
    /// </summary>
    private void BindEvents(TextEdit textBox)
    {
      textBox.Validating -= TextBoxValidatingHandler;
      textBox.KeyPress -= KeyPressHandler;

      textBox.Validating += TextBoxValidatingHandler;
      textBox.KeyPress += KeyPressHandler;   
    }

    /// <summary>
    /// Marking '?' as handled stops the character from being typed into the cell, and the lookup
    /// opens instead.
    /// </summary>
    private void KeyPressHandler(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '?')
      {
        HandleQuestionMark(sender as TextEdit);
        e.Handled = true;
      }
      else
      {
        e.Handled = false;     
      }
    }

    /// <summary>
    /// Empty or whitespace-only text passes without a query. Other text is looked up for the badge.
    /// With no match, the error text names the text and the badge role, and Cancel keeps focus in
    /// the editor. With a match, the first location replaces the typed string as the edit value.
    /// </summary>
    private void TextBoxValidatingHandler(object sender, CancelEventArgs e)
    {
      var textBox = sender as TextEdit;

      if (textBox == null || textBox.Text == null || textBox.Text.Trim() == string.Empty)
      {
        e.Cancel = false;
        return;
      }

      var lookupWarehouseLocations = PersistenceController.FetchEntities<ErtsWarehouseLocation>(
        RdbLibrary.ErtsWarehouseLocationQueries.GetErtsWarehouseLocationForSpecificBadgeAndLocationName(ErtsBadge, textBox.Text));
      
      if (lookupWarehouseLocations.Count == 0)
      {
        textBox.ErrorText = string.Format(Resources.WarehouseLocationNotValidForShedErrorMessage, textBox.Text, ErtsBadge.Role);
        e.Cancel = true;
      }
      else
      {
        textBox.EditValue = lookupWarehouseLocations[0];
        e.Cancel = false;         
      }
    }

    private void HandleQuestionMark(TextEdit textEdit)
    {
      // The dialog gets the current text as a starting filter and the stored query and controller.
      // It filters on the location's Description_ and Location columns.
      EntityPropertyDescriptors.ErtsWarehouseLocationPropertyDescriptor pd = EntityPropertyDescriptors.ErtsWarehouseLocation;

      var customParameters = new Dictionary<string, object>
      {
          {"LookupText", textEdit.Text},
          {"Title", Resources.WarehouseLocationLookupCaption},
          {"Description", Resources.WarehouseLocationLookupDescription},
          {"PersistenceController", PersistenceController},
          {"RdbQuery", LookupQuery},
          {"FilterColumns", new[] {pd.Description_.Name, pd.Location.Name}},
          {"GridBuilderName", GridBuilderNames.ErtsWarehouseLocationLookupGridBuilder}
      }
      ;

      var result = LookupDialogService.Lookup(null, customParameters);

      // A result that is null, or that is not an Entity, leaves the cell's edit value null.
      textEdit.EditValue = result == null ? null : result as Entity;
    }

    
    #region Implementing IDisposable

    public void Dispose()
    {
      if (m_Repository != null)
      {
        m_Repository.Enter -= OnRepositoryEnter;
        m_Repository.Leave -= OnRepositoryLeave;
        m_Repository.Dispose();
        m_Repository = null;
      }
    }

    #endregion
  }
}

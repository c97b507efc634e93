/*
 * Provides a page of the declaration-creation host that searches stored CDS declaration templates
 * and returns the chosen one wrapped in a CdsTemplateAuthorisationWrapper. SetupForDisplay
 * resolves the grid presenter, binds it to m_BindingList and puts its control in the view. It must
 * run before any search, double-click or CanGetReturnValue call, because all of them use
 * m_ListPresenter. A search builds a query string from the filter text and the host's import,
 * export and inventory flags, sends it to the lookup service and refills the bound list.
 * HostPresenter must be assigned before a search or double-click, since both read it.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation
{
  #region Dependencies

  using System;
  using System.ComponentModel;
  using System.Linq;
  using System.Text;
  using CYRETIX.Sequoia.Client.Customs.CDS.AuthorisationProviders;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
  using CYRETIX.Sequoia.Client.Interface.Declaration;
  using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
  using CYRETIX.Sequoia.Common.Query;
  using Microsoft.Practices.Unity;
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  #endregion

  public class DeclarationCreationFromCdsTemplatePresenter : IDeclarationCreationFromCdsTemplatePresenter
	{
    #region IDeclarationCreationFromCdsTemplatePresenter Members

    public int Order
    {
      get { return 200; }
    }

    public Control PageView
    {
      get { return (Control)m_View; }
    }

    public IDeclarationCreationPresenter HostPresenter { get; set; }

    public bool ShowFromTheJob
    {
      get { return true; }
    }

    public ICommand SearchCommand { get; private set; }

    public ICommand DoubleClickCommand { get; private set; }

    private ICommand RetryCommand { get; set; }

    #endregion

    #region Constructors

    public DeclarationCreationFromCdsTemplatePresenter(IDeclarationCreationFromCdsTemplateView view, IDelegateCommandFactory commandFactory, ISequoiaEntityLookupService lookupService, IUnityContainer unityContainer)
    {
      m_View = view;
      m_View.Presenter = this;
      m_CommandFactory = commandFactory;
      m_LookupService = lookupService;
      m_UnityContainer = unityContainer;
      m_BindingList = new BindingList<ICdsDeclarationTemplateLookup>();
      CreateCommands();
    }

    #endregion

    #region Methods

    private void CreateCommands()
    {
      SearchCommand = m_CommandFactory.CreateDelegateCommand<string>(SearchCommandHandler);
      DoubleClickCommand = m_CommandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler);
      RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
    }

    /// <summary>
    /// RetryCommand repeats the last search with the same filter text that SearchCommandHandler
    /// stored.
    /// </summary>
    private void RetryCommandHandler(object obj)
    {
      SearchCommand.Execute(m_LastFilterString);
    }

    private void DoubleClickCommandHandler(object obj)
    {
      var selectedItems = m_ListPresenter.SelectedRows;

      // Exactly one selected row is required; with none or several selected, a double-click does
      // nothing.
      if (selectedItems.Count != 1)
      {
        return;
      }

      HostPresenter.ReturnValueSelectedCommand.Execute(new CdsTemplateAuthorisationWrapper(selectedItems[0]));
    }

    private void SearchCommandHandler(string filterText)
    {
      try
      {
        // The filter is stored before the lookup runs, so a retry uses it even if this search
        // throws.
        m_LastFilterString = filterText;

        var templateTypes = GetDeclarationTypes();

        // The list is emptied first, so if the lookup throws the grid stays empty, and the finally
        // block still clears IsBusy.
        m_BindingList.Clear();
        m_ListPresenter.IsBusy = true;

        // Every result is cast to ICdsDeclarationTemplateLookup; a result of another type would
        // throw InvalidCastException partway through filling the list.
        foreach (var lookup in m_LookupService.Lookup(typeof(ICdsDeclarationTemplateLookup), new SequoiaQuery(BuildQueryString(filterText, templateTypes))).Cast<ICdsDeclarationTemplateLookup>())
        {
          m_BindingList.Add(lookup);
        }
      }
      finally
      {
        m_ListPresenter.IsBusy = false;
      }
    }

    /// <summary>
    /// For filter "ab" and types {"IFD","SFD"} this yields "(TemplateType like '%ab%' ||
    /// TemplateName like '%ab%' || AccountName like '%ab%') &amp;&amp; (TemplateType == 'IFD' ||
    /// TemplateType == 'SFD')"; with a null or empty filter and no types it returns an empty
    /// string.
    /// </summary>
    private string BuildQueryString(string filterText, string[] declarationTypes)
    {
      var queryString = new StringBuilder();

      if (!string.IsNullOrEmpty(filterText))
      {
        // Single quotes are stripped because the filter text is placed inside quoted literals.
        var safeFilterText = filterText.Replace("'", string.Empty);
        queryString.Append(string.Format("(TemplateType like '%{0}%' || TemplateName like '%{1}%' || AccountName like '%{2}%')", safeFilterText, safeFilterText, safeFilterText));
      }

      if (declarationTypes.Any())
      {
        // The " && " joiner is only added when a filter clause already precedes the type clause.
        if (queryString.Length > 0)
        {
          queryString.Append(" && ");
        }

        queryString.Append("(");

        for (var i = 0; i < declarationTypes.Length; i++)
        {
          queryString.Append(string.Format("TemplateType == '{0}'", declarationTypes[i]));
          // The " || " separator goes between type terms but not after the last one.
          if (i + 1 != declarationTypes.Length)
          {
            queryString.Append(" || ");
          }
        }

        queryString.Append(")");
      }

      return queryString.ToString();
    }

    private string[] GetDeclarationTypes()
    {
      // The inventory-linked flag takes precedence over the import and export flags.
      if (HostPresenter.InventoryLinkedOnly)
      {
        return new[] { "IFD", "SFD" };
      }

      // When both flags or neither flag is set, the empty array adds no type clause, so templates
      // of every type match.
      if ((HostPresenter.ImportOnly && HostPresenter.ExportOnly) || !HostPresenter.ImportOnly && !HostPresenter.ExportOnly)
      {
        return new string[] { };
      }

      if (HostPresenter.ImportOnly)
      {
        return new[] { "IFD", "ISD", "SFD" };
      }

      // Reached only when ExportOnly is the single flag set.
      return new[] { "EFD", "ESD", "ESP" };
    }

    #endregion

    #region Fields
    private readonly IDeclarationCreationFromCdsTemplateView m_View;
    private readonly IDelegateCommandFactory m_CommandFactory;
    private readonly BindingList<ICdsDeclarationTemplateLookup> m_BindingList;
    /// <summary>
    /// Null until SetupForDisplay runs.
    /// </summary>
    private ISequoiaEntityGridPresenter<ICdsDeclarationTemplateLookup> m_ListPresenter;
    private readonly ISequoiaEntityLookupService m_LookupService;
    private readonly IUnityContainer m_UnityContainer;
    /// <summary>
    /// The filter text of the most recent search, reused by RetryCommand.
    /// </summary>
    private string m_LastFilterString;
    #endregion

    #region IPresenter Members

    public void SetupForDisplay()
    {
      m_ListPresenter = m_UnityContainer.Resolve<ISequoiaEntityGridPresenter<ICdsDeclarationTemplateLookup>>();
      m_ListPresenter.BuildGrid("grid://createDeclarationFromTemplateGridBuilder");
      m_ListPresenter.DataSource = m_BindingList;
      m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
      m_View.SetListControl(m_ListPresenter.View as Control);
    }
    #endregion

    #region ISelectionPresenter Members

    public bool CanGetReturnValue()
    {
      // Exactly one row must be selected; zero or several selected rows give false.
      return m_ListPresenter.SelectedRows.Count == 1;
    }

    public object GetReturnValue()
    {
      // Returns null rather than throwing when the selection is not exactly one row.
      if (!CanGetReturnValue())
      {
        return null;
      }

      return new CdsTemplateAuthorisationWrapper(m_ListPresenter.SelectedRows[0]);
    }

    public void HostClosed()
    {
      // The host can close before SetupForDisplay has run, in which case there is no grid
      // presenter to notify.
      if (m_ListPresenter != null)
      {
        m_ListPresenter.HostClosed();
      }
    }

    #endregion
  }
}

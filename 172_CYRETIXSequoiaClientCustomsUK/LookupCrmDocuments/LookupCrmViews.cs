// Written for the build: the account (CRM) document and AI statement lookup dialogs the module registers
// (ILookupCrmDocumentView; ILookupCrmAiStatementPresenter/View) and the AI statement row; no file of the first commit holds them.
// LookupCrmDocumentsPresenter (first commit) is the document presenter; LookupCrmAiStatementPresenter is its AI statement twin:
// it fetches the CRM AI statements of the declaration's parties (CrmAiStatementQueries, header or item level) and offers them in
// a grid of tick boxes; the editors copy the ticked rows onto the declaration.
namespace CYRETIX.Sequoia.Client.Customs.UK.LookupCrmDocuments
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>A grid of tick-box rows with OK/Cancel and an error line with a retry link, for the CRM lookup dialogs.</summary>
    public class LookupCrmRowsControl : UserControl
    {
        /// <summary>
        /// AutoGenerateColumns makes one column per public property of the bound row type, so the
        /// row classes decide the grid's columns. With AllowUserToAddRows off, no blank new row
        /// shows under the data.
        /// </summary>
        private readonly DataGridView m_Grid = new DataGridView { Dock = DockStyle.Fill, Name = "grdRows", AutoGenerateColumns = true, AllowUserToAddRows = false };
        /// <summary>
        /// Stays hidden until ShowError is called; clicking the link hides it again and runs
        /// RetryCommand.
        /// </summary>
        private readonly LinkLabel m_Error = new LinkLabel { Dock = DockStyle.Top, Name = "lblError", Visible = false };
        /// <summary>
        /// When clicked, each button hands its DialogResult to the form hosting the control, in
        /// addition to running the command its click handler calls.
        /// </summary>
        private readonly Button m_Ok = new Button { Text = "OK", Dock = DockStyle.Right, Name = "btnOk", DialogResult = DialogResult.OK };
        private readonly Button m_Cancel = new Button { Text = "Cancel", Dock = DockStyle.Right, Name = "btnCancel", DialogResult = DialogResult.Cancel };

        public LookupCrmRowsControl()
        {
            // Docked controls are laid out from the last added to the first. The bottom button
            // panel and the top error line therefore take their space before the Fill grid, which
            // gets the rest. In the panel, Cancel is added last, so it sits at the far right with
            // OK to its left.
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(m_Ok);
            buttons.Controls.Add(m_Cancel);
            Controls.Add(m_Grid);
            Controls.Add(m_Error);
            Controls.Add(buttons);
            // The error line hides before the retry, so a new failure shows it again through
            // ShowError. Each command may be null, and then the click only does what its
            // DialogResult does.
            m_Error.LinkClicked += (s, e) => { m_Error.Visible = false; if (RetryCommand != null) RetryCommand.Execute(null); };
            m_Ok.Click += (s, e) => { if (AcceptCommand != null) AcceptCommand.Execute(null); };
            m_Cancel.Click += (s, e) => { if (CancelCommand != null) CancelCommand.Execute(null); };
        }

        /// <summary>
        /// RetryCommand is public so the presenter can set it after a failed fetch. AcceptCommand
        /// and CancelCommand are set by the subclasses from their presenter.
        /// </summary>
        public ICommand RetryCommand { get; set; }
        protected ICommand AcceptCommand { get; set; }
        protected ICommand CancelCommand { get; set; }

        public void SetBindingSource(object bindingSource)
        {
            // An empty data member binds the list itself. A new BindingSource on each call makes
            // the grid rebuild from the list's current contents, even when the same list object is
            // passed again.
            m_Grid.DataSource = new BindingSource(bindingSource, string.Empty);
        }

        public void ShowError(string errorText, string errorCode, string errorMessage)
        {
            // For example, ShowError("Fetch failed", "E1", "Timeout") shows "Fetch failed (E1):
            // Timeout".
            m_Error.Text = string.Format("{0} ({1}): {2}", errorText, errorCode, errorMessage);
            m_Error.Visible = true;
        }

        public void SetFocusToGrid()
        {
            m_Grid.Focus();
        }

        /// <summary>
        /// Reads the rows from the BindingSource rather than from grid cells. Before
        /// SetBindingSource the data source is not a BindingSource, so the result is an empty list;
        /// OfType skips items that are not of type T.
        /// </summary>
        protected IList<T> SelectedRows<T>(System.Func<T, bool> selected)
        {
            var source = m_Grid.DataSource as BindingSource;
            return source == null ? new List<T>() : source.List.OfType<T>().Where(selected).ToList();
        }

        /// <summary>
        /// Describes the dialog to its host: the type name and caption given by the caller, a
        /// requested size of 600 by 340, and no maximise or minimise box.
        /// </summary>
        protected IViewInfo ViewInfo(string typeName, string caption)
        {
            var info = new ViewInfo();
            info["info://viewTypeName"] = typeName;
            info["info://caption"] = caption;
            info["info://requestedSize"] = new System.Drawing.Size(600, 340);
            info["info://showMaximiseBox"] = false;
            info["info://showMinimiseBox"] = false;
            return info;
        }
    }

    /// <summary>
    /// The document lookup dialog: the base control wired to the document presenter's commands,
    /// returning ILookupCrmDocumentDialogRow rows under its own view type name and caption.
    /// </summary>
    public class LookupCrmDocumentView : LookupCrmRowsControl, ILookupCrmDocumentView
    {
        private ILookupCrmDocumentsPresenter m_Presenter;

        public ILookupCrmDocumentsPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // The commands are read from the presenter once, here, so they must be set on it
                // before it is assigned. AcceptButtonClickedCommand is used if it is not null, and
                // AcceptCommand otherwise.
                AcceptCommand = m_Presenter.AcceptButtonClickedCommand ?? m_Presenter.AcceptCommand;
                CancelCommand = m_Presenter.CancelCommand;
                // The grid is filled on the control's Load event, through the presenter's
                // LoadGridCommand when the presenter has one.
                Load += (s, e) => { if (m_Presenter.LoadGridCommand != null) m_Presenter.LoadGridCommand.Execute(null); };
            }
        }

        /// <summary>
        /// Returns only the rows whose Selected tick box is set.
        /// </summary>
        public IList<ILookupCrmDocumentDialogRow> GetSelectedRows()
        {
            return SelectedRows<ILookupCrmDocumentDialogRow>(row => row.Selected);
        }

        public IViewInfo GetViewInfo()
        {
            return ViewInfo("view://lookupCrmDocuments", "Account documents");
        }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.UK.LookupCrmAiStatements
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Customs.UK.LookupCrmDocuments;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using FensaFen.Persistence.Rdb;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// One row per CRM AI statement, holding the party it belongs to. Selected is the tick box that
    /// GetSelectedRows filters on.
    /// </summary>
    public class LookupCrmAiStatementDialogRow : ILookupCrmAiStatementDialogRow
    {
        public LookupCrmAiStatementDialogRow(CrmAiStatement crmAiStatement, PartyType partyType)
        {
            CrmAiStatement = crmAiStatement;
            PartyType = partyType;
        }

        public bool Selected { get; set; }
        public CrmAiStatement CrmAiStatement { get; private set; }
        public PartyType PartyType { get; set; }
        /// <summary>
        /// DocumentName is null when the statement has no AI statement code, as checked by
        /// IsBusinessObjectNull; otherwise it is the code's description.
        /// </summary>
        public string DocumentName { get { return AiStatementCode.IsBusinessObjectNull() ? null : AiStatementCode.Description; } }
        public AIStatementCode AiStatementCode { get { return CrmAiStatement.AIStatementCode; } }
        public string AiStatementText { get { return CrmAiStatement.AiStatementText; } }
    }

    /// <summary>
    /// Wired the same way as LookupCrmDocumentView, but for ILookupCrmAiStatementPresenter and AI
    /// statement rows, under its own view type and caption.
    /// </summary>
    public class LookupCrmAiStatementView : LookupCrmRowsControl, ILookupCrmAiStatementView
    {
        private ILookupCrmAiStatementPresenter m_Presenter;

        public ILookupCrmAiStatementPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                AcceptCommand = m_Presenter.AcceptButtonClickedCommand ?? m_Presenter.AcceptCommand;
                CancelCommand = m_Presenter.CancelCommand;
                Load += (s, e) => { if (m_Presenter.LoadGridCommand != null) m_Presenter.LoadGridCommand.Execute(null); };
            }
        }

        public IList<ILookupCrmAiStatementDialogRow> GetSelectedRows()
        {
            return SelectedRows<ILookupCrmAiStatementDialogRow>(row => row.Selected);
        }

        public IViewInfo GetViewInfo()
        {
            return ViewInfo("view://lookupCrmAiStatements", "Account AI statements");
        }
    }

    public class LookupCrmAiStatementPresenter : ILookupCrmAiStatementPresenter
    {
        /// <summary>
        /// One id for the presenter's lifetime, passed with every fetch and handed back to both
        /// callbacks, which do not read it.
        /// </summary>
        private readonly Guid m_SyncId = Guid.NewGuid();
        /// <summary>
        /// The same list object serves for the presenter's whole life: each successful fetch clears
        /// and refills it, and GetDialogOutput returns it.
        /// </summary>
        private readonly List<ILookupCrmAiStatementDialogRow> m_DisplayEntities = new List<ILookupCrmAiStatementDialogRow>();
        /// <summary>
        /// Maps each party to its account id. It stays null until SetIdentities is called, and both
        /// the query and the matching of statements to parties read it.
        /// </summary>
        private Dictionary<PartyType, Guid> m_Identities;

        /// <summary>
        /// The commands are created before View.Presenter = this, so the view's Load handler finds
        /// LoadGridCommand. AcceptCommand and CancelCommand are still null when the view copies
        /// them.
        /// </summary>
        public LookupCrmAiStatementPresenter(IUnityContainer container, ILookupCrmAiStatementView lookupDialogView, IRegionManager regionManager)
        {
            RegionManager = regionManager;
            // If no factory is resolved, LoadGridCommand and RetryCommand stay null, and loading
            // the view fetches nothing.
            var commandFactory = container.SafeResolve<IDelegateCommandFactory>();
            if (commandFactory != null)
            {
                LoadGridCommand = commandFactory.CreateDelegateCommand<object>(o => RefreshData());
                RetryCommand = commandFactory.CreateDelegateCommand<object>(o => RefreshData());
            }
            View = lookupDialogView;
            View.Presenter = this;
        }

        public IList<ILookupCrmAiStatementDialogRow> DisplayEntities { get { return m_DisplayEntities; } }
        public IPersistenceController PersistenceController { get; set; }
        public ICommand LoadGridCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public IRegionManager RegionManager { get; set; }
        public ILookupCrmAiStatementView View { get; private set; }
        object IModalDialogPresenter.View { get { return View; } }
        public bool IsImport { get; set; }
        public bool IsItem { get; set; }
        public bool IsC21Declaration { get; set; }

        /// <summary>
        /// Must be called before the view loads, because the load command builds its query from
        /// these identities. The dictionary is kept by reference.
        /// </summary>
        public void SetIdentities(Dictionary<PartyType, Guid> identites)
        {
            m_Identities = identites;
        }

        /// <summary>
        /// Returns every row, ticked or not; the Selected flag on each row carries the user's
        /// choice.
        /// </summary>
        public object GetDialogOutput()
        {
            return m_DisplayEntities;
        }

        private void RefreshData()
        {
            // PersistenceController must be set before the first load. The fetch is asynchronous,
            // and its result arrives in OnSuccessfulFetch or FailedFetch.
            PersistenceController.FetchEntitiesAsync(GetRdbQueryForCrmAiStatements(), m_SyncId, OnSuccessfulFetch, FailedFetch);
        }

        private RdbQuery GetRdbQueryForCrmAiStatements()
        {
            // Every party's account id goes into the query; two parties on the same account put
            // the same id in twice.
            var accountIDs = m_Identities.Select(party => party.Value).ToArray();
            // IsC21Declaration takes precedence over IsItem. With IsC21Declaration true and IsItem
            // false, header or item level statements are still fetched. Only when IsC21Declaration
            // is false does IsItem pick item level (true) or header level (false). IsImport goes
            // to every query unchanged.
            if (IsC21Declaration)
                return CrmAiStatementQueries.GetHeaderOrItemLevelAiStatementsAssociatedToParties(accountIDs, IsImport);
            return !IsItem
                ? CrmAiStatementQueries.GetHeaderLevelAiStatementsAssociatedToParties(accountIDs, IsImport)
                : CrmAiStatementQueries.GetItemLevelAiStatementsAssociatedToParties(accountIDs, IsImport);
        }

        private void OnSuccessfulFetch(IList entities, Guid syncId)
        {
            // Clearing first stops a reload or retry from adding to the rows of an earlier fetch.
            m_DisplayEntities.Clear();
            // The foreach casts each entity to CrmAiStatement, so an entity of any other type
            // throws InvalidCastException.
            foreach (CrmAiStatement crmAiStatement in entities)
            {
                // The party is found by the statement's AccountID. If two parties share an
                // account, the first match in the dictionary's order wins; a statement whose
                // account matches no party makes First throw.
                var partyType = m_Identities.Where(party => party.Value == crmAiStatement.AccountID).Select(party => party.Key).First();
                m_DisplayEntities.Add(new LookupCrmAiStatementDialogRow(crmAiStatement, partyType));
            }
            // Rebinding after the refill makes the grid show the new rows, and focus then moves to
            // the grid.
            View.SetBindingSource(m_DisplayEntities);
            View.SetFocusToGrid();
        }

        /// <summary>
        /// The error line shows the resource message, the fixed code and the exception text.
        /// Setting View.RetryCommand lets the link rerun RefreshData, unless the command was never
        /// created because no factory was resolved.
        /// </summary>
        private void FailedFetch(Exception error, Guid syncId)
        {
            View.ShowError(Resources.FetchDataErrorMessage, "04886", error.Message);
            View.RetryCommand = RetryCommand;
        }
    }
}

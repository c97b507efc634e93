/*
 * Drives a modal lookup dialog that fetches CRM documents linked to a set of parties and shows
 * them as grid rows, each tagged with its party type. SetIdentities and PersistenceController must
 * both be set before the load or retry command runs, because each command issues the same
 * asynchronous fetch. On success the rows are rebuilt and rebound to the view. On failure an error
 * is shown and the retry command is handed to the view. The dialog output is the row list itself.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.LookupCrmDocuments
{
    internal class LookupCrmDocumentsPresenter : ILookupCrmDocumentsPresenter, IModalDialogPresenter
    {
        #region fields

        /// <summary>
        /// Created once per presenter and passed with every fetch, so all requests from this
        /// instance share one sync id.
        /// </summary>
        private readonly Guid m_SyncId = Guid.NewGuid();
        /// <summary>
        /// Maps each party type to an account id; it stays null until SetIdentities runs, and query
        /// building and row mapping both read it.
        /// </summary>
        private Dictionary<PartyType, Guid> m_Identities;
        /// <summary>
        /// One list instance is cleared and refilled, so the view's binding source and
        /// GetDialogOutput always refer to the same object.
        /// </summary>
        private readonly List<ILookupCrmDocumentDialogRow> m_DisplayEntities = new List<ILookupCrmDocumentDialogRow>();
        #endregion

        #region ILookupCrmDocumentsPresenter Members
        public IList<ILookupCrmDocumentDialogRow> DisplayEntities { get { return m_DisplayEntities; } }
        public IPersistenceController PersistenceController { get; set; }
        public ICommand LoadGridCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        object IModalDialogPresenter.View { get { return View; } }

        public IRegionManager RegionManager { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        public ILookupCrmDocumentView View { get; private set; }
        protected IUnityContainer Container { get; private set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public bool IsImport { get; set;  }
        public bool IsItem { get; set;  }
        public bool IsC21Declaration { get; set;  }
        #endregion
        #region ctors
        public LookupCrmDocumentsPresenter(IUnityContainer container, ILookupCrmDocumentView lookupDialogView, IRegionManager regionManager, IMessageBoxService messageBoxService)
        {
            Container = container;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
            // Runs before View is assigned; if no command factory resolves, LoadGridCommand and
            // RetryCommand stay null.
            CreateCommands();
            View = lookupDialogView;
            // Gives the view a back-reference so it can reach the presenter's commands.
            View.Presenter = this;
        }
        #endregion
        #region private methods

        private void CreateCommands()
        {
            var commandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (commandFactory == null)
                return;

            LoadGridCommand = commandFactory.CreateDelegateCommand<object>(LoadGridCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void LoadGridCommandHandler(object arguments)
        {
            RefreshData();
        }
        #endregion

        #region ILookupCrmDocumentsPresenter Members

        public void SetIdentities(Dictionary<PartyType, Guid> identites)
        {
            m_Identities = identites;
        }

        public void InitialiseGrid()
        {
        }

        public void SetInitialFilter(string initialFilter)
        {
        }

        private void RefreshData()
        {
            PersistenceController.FetchEntitiesAsync(GetRdbQueryForCrmDocuments(), m_SyncId, OnSucessfulFetch, FailedFetch);
        }

        private RdbQuery GetRdbQueryForCrmDocuments()
        {
            // Only the account ids reach the query; the party types are recovered later by
            // matching each document's AccountID.
            var accountIDs = m_Identities.Select(party => party.Value).ToArray();

            // The C21 flag takes precedence over IsItem, so with both true the combined
            // header-or-item query is used; IsImport is passed to all three queries.
            if (IsC21Declaration)
                return CrmDocumentQueries.GetHeaderOrItemLevelDocumentCodesAssociatedToParties(accountIDs,IsImport);
            
            return !IsItem ? 
                CrmDocumentQueries.GetHeaderLevelDocumentsAssociatedToParties(accountIDs,IsImport) 
                : CrmDocumentQueries.GetItemLevelDocumentsAssociatedToParties(accountIDs,IsImport);
        }

        protected virtual void OnSucessfulFetch(IList entities, Guid syncId)
        {
            var transformedEntities =  new List<ILookupCrmDocumentDialogRow>();
            foreach (CrmDocument crmDocument in entities)
            {
                // First throws if a document's AccountID matches no identity; if two party types
                // share one account id, the first pair enumerated wins.
                var partyType = m_Identities.Where(party => party.Value == crmDocument.AccountID).Select(party => party.Key).First();
                transformedEntities.Add(new LookupCrmDocumentDialogRow(crmDocument, partyType));
            }

            // Rows are built in a separate list first, so an exception during mapping leaves the
            // previously shown rows in place.
            m_DisplayEntities.Clear();
            m_DisplayEntities.AddRange(transformedEntities);

            View.SetBindingSource(m_DisplayEntities);
            View.SetFocusToGrid();
        }

        public void FailedFetch(Exception error, Guid syncId)
        {
            View.ShowError(Resources.FetchDataErrorMessage, "04886", error.Message);
            // The retry command is attached only after a failure, and it re-runs the query with
            // the current flags and identities.
            View.RetryCommand = RetryCommand;
        }

        private void RetryCommandHandler(object args)
        {
            RefreshData();
        }

        public void SetTitleAndDescription(string title, string description)
        {
        }

        public void SetupLookupQuery(RdbQuery query, string[] filterColumns)
        {
        }

        public object GetDialogOutput()
        {
            // Returns the live list rather than a copy, so a later load changes what the caller
            // holds.
            return m_DisplayEntities;
        }

        #endregion

    }
}

/*
 * Drives a modal dialog in which the user searches item templates for an import or export
 * declaration, ticks some of them, and accepts. SetupPresenter has to run before any lookup,
 * because it supplies the persistence controller and creates the row list and binding source that
 * the fetch callbacks fill. Each lookup starts an asynchronous fetch tagged with a fresh id. The
 * success and failure callbacks ignore any result whose id is not the latest; otherwise they
 * rebind the rows or swap the grid for an error view that can retry. Double-click or space toggles
 * the highlighted rows, and accepting collects the ticked templates into SelectedTemplates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    internal class ItemTemplateLookupPresenter : IItemTemplateLookupPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Backing list for the grid; the same instance is cleared and refilled on each successful
        /// fetch, so the binding source and AcceptChangesCommandHandler always see the current
        /// results.
        /// </summary>
        private List<ItemTemplateDataRow> m_DataRows;
        private BindingSource m_BindingSource;

        private bool m_IsImportTypeDeclaration;
        /// <summary>
        /// Id of the most recent fetch; a newer lookup overwrites it, so late callbacks from
        /// earlier fetches are dropped.
        /// </summary>
        private Guid m_QueryId;

        object IModalDialogPresenter.View
        {
            get { return ItemTemplateLookupDialog; }
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptChangesCommand { get; set; }

        public ICommand LookupTemplateCommand { get; set; }
        /// <summary>
        /// Empty until the first accept attempt; it is replaced on every attempt, including one
        /// that finds nothing ticked.
        /// </summary>
        public IList<Template> SelectedTemplates { get; private set; }

        //Grid commands
        public ICommand DoubleClickCommand { get; set; }
        public ICommand KeyPressCommand { get; set; }

        protected IPersistenceController PersistenceController { get; set; }
        protected IItemTemplateLookupDialog ItemTemplateLookupDialog { get; set; }
        protected IUnityContainer Container { get; set; }
        protected IModalDialogService ModalDialogService { get; set; }
        protected IGridPresenter<ItemTemplateDataRow> ListPresenter { get; set; }
        protected ILoggerFacade Logger { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; set; }

        public ItemTemplateLookupPresenter(IUnityContainer container,
                                           IModalDialogService modalDialogService,
                                           IGridPresenter<ItemTemplateDataRow> gridPresenter,
                                           IItemTemplateLookupDialog itemTemplateLookupDialog,
                                           IMessageBoxService messageBoxService, 
                                           IDelegateCommandFactory delegateCommandFactory)
        {
            Container = container;
            ModalDialogService = modalDialogService;
            ListPresenter = gridPresenter;
            MessageBoxService = messageBoxService;
            DelegateCommandFactory = delegateCommandFactory;
            // Runs before the dialog receives this presenter, so any command the dialog reads from
            // it is already set.
            CreateCommands();

            SelectedTemplates = new List<Template>();

            ItemTemplateLookupDialog = itemTemplateLookupDialog;
            itemTemplateLookupDialog.Presenter = this;
        }


        private void CreateCommands()
        {
            AcceptChangesCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            
            DoubleClickCommand = DelegateCommandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler);
            LookupTemplateCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupTemplateCommandHandler);
            KeyPressCommand = DelegateCommandFactory.CreateDelegateCommand<KeyPressEventArgs>(KeyPressCommandHandler);
        }

        private void LookupTemplateCommandHandler(object obj)
        {
            // A null or non-string parameter gives an empty filter, which GetItemTemplateQuery
            // maps to the unfiltered query.
            var filter = obj is string ? (string) obj : string.Empty;

            ListPresenter.IsBusy = true;
            RdbQuery query = GetItemTemplateQuery(filter);

            // A new id for each request: if the user searches twice in quick succession, only
            // callbacks carrying the second id update the grid.
            m_QueryId = Guid.NewGuid();

            PersistenceController.FetchEntitiesAsync<Template>(query, m_QueryId,
                                                                   FetchEntitiesSuccess,
                                                                   FetchEntitiesFailed);
        }

        private RdbQuery GetItemTemplateQuery(string filter)
        {
            // A non-empty filter is passed to the ByTemplateNameOrAccountShortcode query for the
            // declaration's direction, which SetupPresenter set.
            if (m_IsImportTypeDeclaration)
            {
                return filter != string.Empty
                    ? TemplateQueries.GetImportItemTemplatesByTemplateNameOrAccountShortcode(filter)
                    : TemplateQueries.GetImportItemTemplates();
            }

            return filter != string.Empty
                ? TemplateQueries.GetExportItemTemplatesByTemplateNameOrAccountShortcode(filter)
                : TemplateQueries.GetExportItemTemplates();
        }

        private void FetchEntitiesFailed(Exception error, Guid marker)
        {
            // A failure from a superseded request is dropped, so it cannot replace a newer result
            // with an error.
            if (marker != m_QueryId)
            {
                return;
            }
            ListPresenter.IsBusy = false;

            var view = Container.Resolve<IErrorView>();
            view.ActivityName = Resources.FetchingTemplateDataErrorActivityName;
            view.ErrorCode = "04887";
            view.ButtonText = Resources.RetryButtonCaption;
            view.ErrorMessage = error.Message;
            // Retry reuses the lookup command, so it issues a new fetch with a new id.
            view.RetryCommand = LookupTemplateCommand;
            // Puts the error view in place of the grid; the grid comes back only when a later
            // fetch succeeds.
            ItemTemplateLookupDialog.SetListView((Control) view);

            LogError(error);
        }

        private void LogError(Exception error)
        {
            // The logger is resolved from the container on the first error and then kept.
            if (Logger == null)
            {
                Logger = Container.Resolve<ILoggerFacade>();
            }
            Logger.Log(error.Message, Category.Exception, Priority.High);
        }

        private void FetchEntitiesSuccess(IList entities, Guid marker)
        {
            if (marker != m_QueryId)
            {
                return;
            }

            // Refilling the existing list keeps the binding source pointed at the same object and
            // discards any ticks from the previous result set.
            m_DataRows.Clear();
            ItemTemplateDataRow.GetListOfItemTemplateDataRows(entities.Cast<Template>(), m_DataRows);

            m_BindingSource.DataSource = m_DataRows;
            // ResetBindings(false) makes the grid reread the whole list, since a List<T> raises no
            // change notifications.
            m_BindingSource.ResetBindings(false);
            ListPresenter.IsBusy = false;
            // Restores the grid in case an earlier failure had put the error view in its place.
            ItemTemplateLookupDialog.SetListView ((object) ListPresenter.View as Control);
            ItemTemplateLookupDialog.SetFocusToGrid();
        }

        private void DoubleClickCommandHandler(object obj)
        {
            ToggleSelectedRows();
        }

        private void KeyPressCommandHandler(KeyPressEventArgs eventArgs)
        {
            // Only the space bar toggles; every other key is ignored.
            if (eventArgs.KeyChar != ' ')
            {
                return;
            }

            ToggleSelectedRows();
        }

        private void ToggleSelectedRows()
        {
            // Each highlighted row flips on its own, so a mixed selection of ticked and unticked
            // rows swaps states rather than all becoming ticked.
            foreach (ItemTemplateDataRow selectedRow in ListPresenter.SelectedRows)
            {
                ToggleDataRowSelected(selectedRow);
            }
        }

        private void ToggleDataRowSelected(ItemTemplateDataRow selectedRow)
        {
            selectedRow.Selected = !selectedRow.Selected;
            // Bindings are reset after each row, so toggling three rows refreshes the grid three
            // times.
            m_BindingSource.ResetBindings(false);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            var templateAccess = Container.Resolve<CheckAuthorisedToUseTemplatesImplementation>();

            // Computed before the checks, so SelectedTemplates reflects the latest ticks even when
            // acceptance is refused.
            SelectedTemplates = m_DataRows.Where(dataRow => dataRow.Selected)
                                          .Select(dataRow => dataRow.ManagedTemplate)
                                          .ToList();

            // With nothing ticked, the user is alerted and the dialog stays open.
            if (SelectedTemplates.Count == 0)
            {
                MessageBoxService.Alert(Resources.ItemTemplateDialogTitle,
                                                Resources.NoTemplatesSelectedMessage);
                return;
            }

            // When IsAuthorisedToUseTemplates returns false, the handler exits without accepting.
            if (!templateAccess.IsAuthorisedToUseTemplates())
            {
                return;
            }

            // AcceptCommand is not created in this class; it has to be assigned through its setter
            // before an accept can succeed.
            AcceptCommand.Execute(null);
        }

        public MessageDialogResult ShowDialog()
        {
            object ignored;
            // Only the dialog result is returned; the chosen templates remain available through
            // SelectedTemplates.
            return ModalDialogService.ShowDialog(this, out ignored);
        }

        /// <summary>
        /// Calling this again builds a new grid binding with a fresh, empty row list.
        /// </summary>
        public void SetupPresenter(DeclarationType declarationType, IPersistenceController persistenceController)
        {
            PersistenceController = persistenceController;

            SetupGrid();
           
            ItemTemplateLookupDialog.SetListView((object) ListPresenter.View as Control);

            // The cast throws InvalidCastException unless declarationType is a
            // DeclarationTypeDataRow; IsImport then selects the import or export queries and
            // description text.
            m_IsImportTypeDeclaration = ((DeclarationTypeDataRow) declarationType).IsImport;

            string description =  m_IsImportTypeDeclaration
                                      ? Resources.ItemTemplateDialogImportDescription
                                      : Resources.ItemTemplateDialogExportDescription;

            ItemTemplateLookupDialog.SetTitleAndDescription(Resources.ItemTemplateDialogTitle, description);
        }

        private void SetupGrid()
        {
            ListPresenter.BuildGrid("grid://itemTemplateList");
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            ListPresenter.HandleKeyPressCommand = KeyPressCommand;

            m_DataRows = new List<ItemTemplateDataRow>();
            // The binding source wraps the list, so row toggles and refills reach the grid through
            // ResetBindings.
            m_BindingSource = new BindingSource { DataSource = m_DataRows };
            ListPresenter.DataSource = m_BindingSource;
        }

        public object GetDialogOutput()
        {
            // Returns no output; the chosen templates are exposed through SelectedTemplates.
            return null;
        }
    }
}

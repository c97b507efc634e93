/*
 * Lists declaration templates for one page of a declaration creation host and hands the chosen
 * template back to that host. A search or refresh builds a query from the filter text plus
 * declaration type codes derived from the host's flags, then fetches asynchronously. Each fetch
 * gets a fresh marker so that only the latest reply is applied. Replies fill one entity list that
 * a binding source feeds to a grid presenter, while a failed fetch swaps in an error view whose
 * retry reruns the last filter. SetupForDisplay must have run and HostPresenter must be set before
 * any search, because fetching uses both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using FensaFen.Util;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    public class DeclarationCreationFromTemplatePresenter : IDeclarationCreationFromTemplatePresenter
    {
        /// <summary>
        /// Wraps m_EntityList and is created once in SetupForDisplay, so later in-place
        /// replacements of the list's contents reach the grid.
        /// </summary>
        private BindingSource m_BindingSource;
        /// <summary>
        /// The same instance for the presenter's life; fetches replace its contents rather than the
        /// list itself, which keeps the binding source valid.
        /// </summary>
        private EntityList<Template> m_EntityList;
        /// <summary>
        /// Marker of the most recent fetch; success or failure callbacks carrying any other marker
        /// are stale and ignored.
        /// </summary>
        private Guid m_SyncId;
        /// <summary>
        /// True while the error view is shown in place of this page, so that the next successful
        /// fetch knows to switch back.
        /// </summary>
        private bool m_FetchFailed;

        #region IDeclarationCreationPagePresenter Members

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public ICommand SearchCommand { get; private set; }


        public ICommand DoubleClickCommand {get; private set;}
		public ICommand RefreshTemplateListCommand { get; private set; }
        #endregion IDeclarationCreationPagePresenter Members

        #region ITemplateChooserPresenter Members

        protected IPersistenceController PersistenceController { get; private set; }

        protected IUnityContainer Container { get; private set; }

        protected IDeclarationCreationFromTemplateView View { get; private set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        protected IGridPresenter<Template> ListPresenter { get; private set; }

        protected ILoggerFacade Logger { get; private set; }

        public IDeclarationCreationPresenter HostPresenter { get; set; }

        public bool ShowFromTheJob
        {
            get { return true; }
        }

        public Control PageView
        {
            get { return View as Control; }
        }

        #endregion

        /// <summary>
        /// Each presenter creates and owns its own persistence controller, which HostClosed
        /// disposes.
        /// </summary>
        public DeclarationCreationFromTemplatePresenter(IPersistenceControllerService persistenceControllerService
            , IUnityContainer unityContainer
            , IDeclarationCreationFromTemplateView view
            , IDelegateCommandFactory delegateCommandFactory)
        {
            Container = unityContainer;
            View = view;
            DelegateCommandFactory = delegateCommandFactory;
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            m_EntityList = new EntityList<Template>();

            // Commands exist before the view receives its presenter, because the view's Presenter
            // setter wires search events that execute SearchCommand.
            CreateCommands();

            View.Presenter = this;
        }

        private void CreateCommands()
        {
            SearchCommand = DelegateCommandFactory.CreateDelegateCommand<String>(SearchCommandHandler);
			DoubleClickCommand = DelegateCommandFactory.CreateDelegateCommand<IList<Template>>(DoubleClickCommandHandler);
            RefreshTemplateListCommand = DelegateCommandFactory.CreateDelegateCommand<object>(RefreshTemplateListCommandHandler);
        }

        private void RefreshTemplateListCommandHandler(object obj)
        {
            // Reuses the last filter, so both an explicit refresh and the error view's retry
            // repeat the same search; before any search the filter is the empty string.
            FetchData(m_LastFilterString);
        }

        private void DoubleClickCommandHandler(IList<Template> selectedObjects)
        {
            // Anything other than exactly one selected template, including an empty selection, is
            // ignored.
            if (selectedObjects.Count != 1)
            {
                return;
            }

            // The template is wrapped before being passed up, the same wrapper GetReturnValue
            // produces.
            HostPresenter.ReturnValueSelectedCommand.Execute(new TemplateAuthorisationWrapper(selectedObjects[0]));
        }

        private void SearchCommandHandler(String filterText)
        {
            FetchData(filterText);
        }
 
        private void FetchData(String filterText)
        {
            // Stored before the query is built, so a refresh after a failure retries this same
            // filter.
            m_LastFilterString = filterText;
        	string[] declarationTypes = GetDeclarationTypes();
            var query = TemplateQueries.GetTemplateByNameTemplateTypeOrAccountAndFilterOutItemTemplates(filterText, declarationTypes);

            // A new marker per call makes any earlier fetch still in flight stale; for example,
            // searching "A" then "B" quickly applies only the "B" result, even if the "A" reply
            // arrives last.
            m_SyncId = Guid.NewGuid();
            // ListPresenter is only assigned in SetupForDisplay, so that must have run first; the
            // busy flag is cleared in UpdateEntityList, which runs on success only.
            ListPresenter.IsBusy = true;
            PersistenceController.FetchEntitiesAsync(query
                , m_SyncId
                , FetchDataSuccess
                , FetchDataFail);
        }

        /// <summary>
        /// Chooses the type codes the query filters on. InventoryLinkedOnly takes precedence over
        /// everything else; import and export flags that are both set or both clear give an empty
        /// array; otherwise the import or export list is used. Import-only yields ICR, IFD, IFW,
        /// ISD, ISW, SFD and EIDR, because the final Select rewrites EID to EIDR, while the export
        /// list has no EID and passes through unchanged.
        /// </summary>
        private string[] GetDeclarationTypes()
        {
            if (HostPresenter.InventoryLinkedOnly)
            {
                return new []{"ICR", "IFD", "SFD"};
            }

        	if ((HostPresenter.ImportOnly && HostPresenter.ExportOnly) || !HostPresenter.ImportOnly && !HostPresenter.ExportOnly)
        	{
        		return new string[0];
        	}

        	return (HostPresenter.ImportOnly
                       ? new[]
                             {
                                 "ICR",
                                 "IFD",
                                 "IFW",
                                 "ISD",
                                 "ISW",
                                 "SFD",
                                 "EID"
                             }
                       : new[]
                             {
                                 "EFD",
                                 "ECR",
                                 "ELP",
                                 "ESP",
                                 "ESD"
                             }).Select(x => x.Replace("EID", "EIDR")).ToArray();
        }

        private void FetchDataFail(Exception error, Guid marker)
        {
            //need to ensure that we're interested in the result of this call
            if (marker != m_SyncId)
            {
                return;
            }

            // Recorded so that the next successful fetch restores this page in place of the error
            // view.
            m_FetchFailed = true;

            var errorView = Container.Resolve<IErrorView>();
            errorView.ActivityName = Resources.FetchingTemplateDataErrorActivityName;
            errorView.ErrorCode = "04888";
            errorView.ButtonText = Resources.RetryButtonCaption;
            errorView.ErrorMessage = error.Message;
            // Retry executes RefreshTemplateListCommand, which reruns the last filter text.
            errorView.RetryCommand = RefreshTemplateListCommand;
            // The error view replaces this page, with this page's caption passed along.
            HostPresenter.SwitchView(errorView as Control, PageView.Text);
           
            LogError(error);
        }

        private void LogError(Exception error)
        {
            // The logger is resolved on the first error and cached in the property for later
            // errors.
            if (Logger == null)
                Logger = Container.Resolve<ILoggerFacade>();
            Logger.Log(error.Message, Category.Exception, Priority.High);
        }

        private void FetchDataSuccess(IList entities, Guid marker)
        {
            //need to ensure that we're interested in the result of this call
            if (marker != m_SyncId)
            {
                return;
            }

            // The error view was swapped in only after a failure, so only then is the page
            // restored and the flag cleared.
            if (m_FetchFailed)
            {
                HostPresenter.SwitchView(PageView, PageView.Text);
                m_FetchFailed = false;
            }

            UpdateEntityList(entities);
        }

        /// <summary>
        /// Runs only for the current fetch's reply; casting each entity to Template throws if the
        /// reply holds anything else.
        /// </summary>
        private void UpdateEntityList(IList entities)
        {
            ListPresenter.IsBusy = false;
            ListPresenter.BeginDataUpdate();
            //stop unnecessary updates
            m_EntityList.RaiseListChangedEvents = false;
            //replace the old entries with the new ones
            m_EntityList.ReplaceRange(entities.Cast<Template>());
            //restore updates
            m_EntityList.RaiseListChangedEvents = true;
            // Closes the update bracket opened by BeginDataUpdate, after which the grid moves to
            // the first row and the first column is scrolled into view.
            ListPresenter.EndDataUpdate();
            ListPresenter.MoveFirst();
            ListPresenter.MakeFirstColumnVisible();
        }

        /// <summary>
        /// Last search text, kept for RefreshTemplateListCommand; it starts empty, so a refresh
        /// before any search fetches with an empty filter.
        /// </summary>
        private String m_LastFilterString = String.Empty;
        public void SetupForDisplay()
        {
            // Must run before any fetch, because it creates the grid presenter that FetchData and
            // UpdateEntityList use.
            m_BindingSource = new BindingSource(m_EntityList, string.Empty);

            ListPresenter = Container.Resolve<IGridPresenter<Template>>();
            ListPresenter.BuildGrid("grid://declarationCreationTemplatesList");
            ListPresenter.DataSource = m_BindingSource;
            // A double click in the grid goes to DoubleClickCommandHandler, which returns the
            // single selected template to the host.
            ListPresenter.DoubleClickCommand = DoubleClickCommand;

            View.SetListControl(ListPresenter.View as Control);
        }

        public bool CanGetReturnValue()
        {
            // Exactly one selected row is required; zero or several rows give false.
            return ListPresenter.SelectedRows.Count == 1;
        }
        
        public object GetReturnValue()
        {
            // Returns null rather than throwing when the selection is not exactly one row.
            if (!CanGetReturnValue())
                return null;

            return new TemplateAuthorisationWrapper(ListPresenter.SelectedRows[0]);
        }

        public void HostClosed()
        {
            // ListPresenter is still null if SetupForDisplay never ran, hence the check; the
            // persistence controller created in the constructor is disposed unconditionally.
            if (ListPresenter != null)
            {
                ListPresenter.HostClosed();
            }

            PersistenceController.Dispose();
        }
    }
}

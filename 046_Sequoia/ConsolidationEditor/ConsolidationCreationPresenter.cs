/*
 * Shows a modal dialog for picking a consolidation type, then creates, saves and opens a new
 * consolidation of that type. ShowDialog creates a persistence controller and fills the view's
 * type list from the caller's argument, then waits on the modal dialog service. While the dialog
 * is open, the create command validates the view, checks authorisation, creates and saves the
 * consolidation and runs AcceptCommand. When the dialog returns Ok, its output opens in an editor
 * in the child forms region. The controller is disposed once the dialog has returned and any
 * editor has been opened.
 */
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;


namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public class ConsolidationCreationPresenter : IConsolidationCreationPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Set only by the create handler and returned by GetDialogOutput; it stays null if no
        /// consolidation was created.
        /// </summary>
        private Consolidation m_ReturnValue;

        protected IUnityContainer Container { get; private set; }
        protected IConsolidationCreationView View { get; private set; }
        protected IModalDialogService ModalDialogService { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }

        protected IAuthorisationService AuthorisationService { get; set; }


        /// <summary>
        /// Created anew on each ShowDialog call and disposed at its end, so the entity creation and
        /// save in the create handler must happen while the dialog is open.
        /// </summary>
        public IPersistenceController PersistenceController { get; private set; }

        public ICommand CreateNewConsolidationCommand { get; private set; }
        /// <summary>
        /// Has a public setter and is not assigned here; the create handler runs it after the save,
        /// so it must be set before a consolidation can be created.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Explicit implementation, so dialog code that works through IModalDialogPresenter gets
        /// the view as a plain object.
        /// </summary>
        object IModalDialogPresenter.View
        {
            get { return View; }
        }

        public IRegionManager RegionManager { get; set; }


        /// <summary>
        /// The view's Presenter is assigned last, after the commands exist, so the view never holds
        /// a presenter whose create command has not been built yet.
        /// </summary>
        public ConsolidationCreationPresenter(IUnityContainer container, IConsolidationCreationView view, IModalDialogService modalDialogService, IMessageBoxService messageBoxService, IAuthorisationService authorisationService)
        {
            Container = container;
            ModalDialogService = modalDialogService;
            MessageBoxService = messageBoxService;
            AuthorisationService = authorisationService;

            View = view;
            CreateCommands();

            view.Presenter = this;
        }

        private void CreateCommands()
        {
            // If the factory cannot be resolved, the method returns and
            // CreateNewConsolidationCommand stays null.
            var delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (delegateCommandFactory == null)
            {
                return;
            }

            CreateNewConsolidationCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateNewConsolidationCommandHandler,
                                            "action://export/exportModule/createConsolidation");
        }

        private void CreateNewConsolidationCommandHandler(object obj)
        {
            // Stops before any entity is created, so a failed validation leaves the persistence
            // controller untouched.
            if (!ValidateContent()) return;

            object objectToCreateFrom = GetConsolidationType();

            // The type entity built just above is passed with the action URI; if the check fails,
            // the handler returns silently with nothing saved and the dialog left open.
            if (!AuthorisationService.IsAuthorised("action://export/exportModule.createConsolidationFromType", objectToCreateFrom))
            {
                return;
            }

            m_ReturnValue =
                PersistenceController.CreateEntity<Consolidation>(
                    pm => Consolidation.Create(pm,objectToCreateFrom));
            
            // An empty or null reference is skipped, leaving whatever InternalReference
            // Consolidation.Create assigned.
            if(!string.IsNullOrEmpty(View.Reference))
            {
                m_ReturnValue.InternalReference = View.Reference;
            }

            // Saving comes before AcceptCommand, so the consolidation is stored before the dialog
            // closes and ShowDialog opens it in the editor.
            PersistenceController.SaveChanges();

            AcceptCommand.Execute(null);
        }


        /// <summary>
        /// Reads SelectedType without a null check and relies on ValidateContent having rejected a
        /// null selection. The three export flags are tested in order, and anything else, including
        /// an item with no flag set, falls through to road import.
        /// </summary>
        private ConsolidationType GetConsolidationType()
        {
                if (View.SelectedType.IsAirExport)
                {
                    return
                        PersistenceController.CreateEntity<ConsolidationType>(
                            pm => ConsolidationTypeDataRow.AirExport(pm));
                }
                else if (View.SelectedType.IsOceanExport)
                {
                    return
                        PersistenceController.CreateEntity<ConsolidationType>(
                            pm => ConsolidationTypeDataRow.OceanExport(pm));
                }
                else if (View.SelectedType.IsRoadExport)
                {
                    return
                        PersistenceController.CreateEntity<ConsolidationType>(
                            pm => ConsolidationTypeDataRow.RoadExport(pm));
                }

                return PersistenceController.CreateEntity<ConsolidationType>(
                    pm => ConsolidationTypeDataRow.RoadImport(pm));
        }

        private bool ValidateContent()
        {
            // The view's own validation runs first; only if it passes is the type selection
            // checked.
            if (!View.Validate()) return false;

            var errors = new StringBuilder();

            if (View.SelectedType == null)
            {
                errors.AppendFormat("{0}\r\n",
                                    Resources.ConsolidationCreationPresenterMandatoryConsolidationTypeMessage);
            }

            // Errors are collected in a builder so each new mandatory check can append its own
            // line and all of them appear in one alert.
            if (errors.Length > 0)
            {
                MessageBoxService.Alert(Resources.ConsolidationCreationViewCaption,
                        Resources.CreateNewConsolidationErrorMessage,
                        errors.ToString());

                return false;
            }

            return true;
        }

        public MessageDialogResult ShowDialog(object objectToCreateFrom)
        {
            // Resolved on each call rather than in the constructor, so every dialog gets its own
            // persistence controller.
            var controllerService = Container.Resolve<IPersistenceControllerService>();
            PersistenceController = controllerService.CreatePersistenceController();

            SetupPresenter(objectToCreateFrom);

            object output;
            MessageDialogResult result = ModalDialogService.ShowDialog(this, out output);

            // Cancel or any other result skips the editor; the output is cast with as, so an
            // output that is not a Consolidation becomes null.
            if (result == MessageDialogResult.Ok)
            {
                ShowConsolidation(output as Consolidation);
            }

            // Disposed after ShowConsolidation has run, so the editor is opened before this
            // controller goes away.
            PersistenceController.Dispose();

            return result;
        }


        /// <summary>
        /// A null argument lists all four types. The export constant lists the three export types
        /// with none selected, and the import constant lists road import and selects it. Any other
        /// string, or a non-string that as turns into null, matches no case and leaves the list
        /// empty.
        /// </summary>
        private void SetupPresenter(object objectToCreateFrom)
        {
            if (objectToCreateFrom == null)
            {
                AddAllConsolidationTypesToView();
                return;
            }

            switch (objectToCreateFrom as string)
            {
                case Constants.ModuleConstants.ExportConsolidationCreationType:
                    View.AddListItem(GetAirExportListItem());

                    View.AddListItem(GetOceanExportListItem());

                    View.AddListItem(GetRoadExportListItem());
                    break;
                case Constants.ModuleConstants.ImportConsolidationCreationType:
                    View.AddListItem(GetRoadImportListItem());
                    View.SelectFirstType();
                    break;
            }
        }


        /// <summary>
        /// Items are added in the same order as in the export case, with road import last.
        /// </summary>
        private void AddAllConsolidationTypesToView()
        {
            View.AddListItem(GetAirExportListItem());

            View.AddListItem(GetOceanExportListItem());

            View.AddListItem(GetRoadExportListItem());

            View.AddListItem(GetRoadImportListItem());
        }

        /// <summary>
        /// Each list item sets one type flag, which GetConsolidationType later reads to choose the
        /// type entity.
        /// </summary>
        private static ConsolidationListType GetAirExportListItem()
        {
            return new ConsolidationListType
            {
                IsAirExport = true,
                DisplayText = Resources.ConsolidationCreationPresenterAirExportListItemCaption,
                ListImage = Resources.Air_Export
            };
        }

        private static ConsolidationListType GetOceanExportListItem()
        {
            return new ConsolidationListType
            {
                IsOceanExport = true,
                DisplayText = Resources.ConsolidationCreationPresenterOceanExportListItemCaption,
                ListImage = Resources.Ocean_Export
            };
        }

        private static ConsolidationListType GetRoadExportListItem()
        {
            return new ConsolidationListType
            {
                IsRoadExport = true,
                DisplayText = Resources.ConsolidationCreationPresenterRoadExportListItemCaption,
                ListImage = Resources.Road_Export
            };
        }

        private static ConsolidationListType GetRoadImportListItem()
        {
            return new ConsolidationListType
            {
                IsRoadImport = true,
                DisplayText = Resources.ConsolidationCreationPresenterRoadImportListItemCaption,
                ListImage = Resources.Road_Import
            };
        }


        private void ShowConsolidation(Consolidation consolidation)
        {
            IConsolidationEditorHostPresenter presenter =
                Container.Resolve<IConsolidationEditorHostPresenter>();

            presenter.OpenConsolidation(consolidation);

            // The region is looked up by name on a region manager resolved from the container, not
            // through the RegionManager property.
            IRegion region = Container.Resolve<IRegionManager>().Regions[Constants.RegionNameConstants.ChildFormsRegionName];

            string editorViewUri =  string.Format("view://consolidationEditorView/{0}", consolidation.ConsolidationReference);

            region.Add(presenter.View, editorViewUri);
        }


        public object GetDialogOutput()
        {
            return m_ReturnValue;
        }

        /// <summary>
        /// Nothing to release here; ShowDialog disposes the persistence controller once the dialog
        /// has returned.
        /// </summary>
        public void HostClosed()
        {
        }
    }
}

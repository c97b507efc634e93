/*
 * Drives the transit guarantee editor: it creates a new guarantee, or loads an existing one on a
 * background worker, and wraps it in a TransitGuaranteeViewObject that the view and the amounts
 * grid both bind to. Saving passes through view validation, a dirty check and commit-level
 * validation of the view object before the NCTS service stores the entity. Service validation
 * faults come back as dialog errors, and a successful save publishes TransitGuaranteeSavedEvent.
 * One view object is created and then reused, so the grid's BindingList stays bound when a
 * different entity is wrapped. When the host closes, unsaved changes trigger a save prompt that
 * can cancel the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Events;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor {
    public class TransitGuaranteePresenter : ITransitGuaranteePresenter {
        /// <summary>
        /// One logger is shared by every presenter instance and named after the declaring type
        /// found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ITransitGuaranteeView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IToolbarGridPresenter<TransitGuaranteeAmountViewObject> m_ListPresenter;
        private readonly Microsoft.Practices.Composite.Events.IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly INctsServiceClient m_NctsServiceClient;
        /// <summary>
        /// Set by OpenEntity and read again by the worker, so Retry reloads the same entity.
        /// </summary>
        private IEntityIdentifier m_TransitGuaranteeIdentifier;
        /// <summary>
        /// Null until the first entity is set up, and after that reused for every later entity.
        /// CheckForChanges depends on the null check.
        /// </summary>
        private TransitGuaranteeViewObject m_ViewObject;
        /// <summary>
        /// Fixed at construction from the manageTransitGuarantee authorisation check, and applied
        /// to the amounts grid each time SetupGrid runs.
        /// </summary>
        private readonly Boolean m_CurrentUserIsReadOnly;

        public Object View {
            get { return m_View; }
        }

        public Object ViewObject {
            get { return m_ViewObject; }
        }

        public ICommand NewCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Private because only the amounts grid's down arrow and context menu reach it.
        /// </summary>
        private ICommand AddGuaranteeAmountCommand { get; set; }
        public ICommand RetryCommand { get; private set; }

        public TransitGuaranteePresenter(ITransitGuaranteeView view, 
            IDomainEntitiesProvider domainEntitiesProvider, 
            IValidationDialogService validationDialogService, 
            IDelegateCommandFactory commandFactory,
            IServiceClientFactory serviceClientFactory,
            IToolbarGridPresenter<TransitGuaranteeAmountViewObject> listPresenter,
            Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator,
            IMessageBoxService messageBoxService,
            IAuthorisationService authorisationService) {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;
            m_ListPresenter = listPresenter;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;

            // Every load and save in this presenter goes through this one service client.
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();

            // A user without the manage action keeps a read-only view. The same action string also
            // gates the New, Save and add-amount commands.
            if(!authorisationService.IsAuthorised("action://ncts/manageTransitGuarantee", null)) {
                m_CurrentUserIsReadOnly = true;
                m_View.SetViewReadOnly();
            }

            // The commands must exist before SetPresenter so the view can bind to them, and before
            // SetupGrid, which wires AddGuaranteeAmountCommand into the grid.
            CreateCommands(commandFactory);
            m_View.SetPresenter(this);
        }

        public void NewEntity() {
            CreateNewEntity();
            // SetupGrid needs m_ViewObject, which CreateNewEntity sets up, so this order matters.
            SetupGrid();
        }

        private void CreateNewEntity() {
            var transitGuarantee = m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ncts.ITransitGuarantee>();
            transitGuarantee.ValidFrom = DateTime.Now;
            
            // Only new entities receive the list of available references. Entities opened for
            // editing get an empty list in FetchDataAsync.
            var guaranteeRefereneces = m_NctsServiceClient.GetAvailableGuaranteeReferences();

            m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ncts.ITransitGuaranteeAmount>();

            var transitGuaranteeData = new TransitGuaranteeData {
                                                                    AvailableGuaranteeReferences =
                                                                        guaranteeRefereneces.Select(x =>
                                                                                                     new
                                                                                                     ProfileGuaranteeViewObject
                                                                                                         (x)).ToList(),
                                                                    TransitGuarantee =
                                                                        m_DomainEntitiesProvider.
                                                                        CreateSequoiaEntity
                                                                        <Common.Domain.Entities.Ncts.ITransitGuarantee>()
                                                                };

            transitGuaranteeData.TransitGuarantee.ValidFrom = DateTime.Now;
            // SetupPresenter leaves the view object dirty, because assigning SelectedGuarantee
            // raises change notifications. Unlike the fetch path, nothing clears that flag here,
            // so a new entity counts as unsaved.
            SetupPresenter(transitGuaranteeData);
            // The guarantee reference can be edited only on a new entity. Loading or saving an
            // entity turns the editor read-only.
            m_View.SetGuaranteeReferenceEditability(EditMode.Edit);
        }

        /// <summary>
        /// Called after SetupPresenter, since it binds the grid to
        /// m_ViewObject.TransitGuaranteeAmounts and would fail while the view object is null.
        /// </summary>
        private void SetupGrid() {
            m_ListPresenter.BuildGrid(GridBuilderNames.NctsTransitGuaranteeAmountListGridBuilder);
            // This BindingList is the same instance on each reuse, because the view object is only
            // created once. WrapEntity clears and refills it, so NewCommandHandler does not need
            // to call SetupGrid again.
            m_ListPresenter.DataSource = m_ViewObject.TransitGuaranteeAmounts;
            m_ListPresenter.AddStaticToolbarItem(Resources.TransitGuaranteePresenterGridGuaranteeAmountCaption);
            m_ListPresenter.DownArrowCommand = AddGuaranteeAmountCommand;
            m_ListPresenter.AddContextMenuItem(Resources.TransitGuaranteePresenterGridAddGuaranteeAmountcontextMenuCaption, Resources.addImage, 0.0f, AddGuaranteeAmountCommand);
            m_ListPresenter.ReadOnly = m_CurrentUserIsReadOnly;
            // The list presenter's view must be a WinForms Control. Any other type is passed as
            // null because of the "as" cast.
            m_View.HostGuaranteeAmounts(m_ListPresenter.View as System.Windows.Forms.Control);
        }

        private void SetupPresenter(TransitGuaranteeData transitGuaranteeData){
            // Only the first call creates the view object. Later calls rewrap the same instance,
            // which keeps existing bindings valid.
            if(m_ViewObject == null){
                m_ViewObject = new TransitGuaranteeViewObject();
            }

            // WrapEntity clears IsDirty, but the SelectedGuarantee assignment below sets it again.
            m_ViewObject.WrapEntity(transitGuaranteeData.TransitGuarantee);

            //NOTE: Currently there is always only 1 guarantee reference per transit guarantee  but the schema allows for muliple on a profile
            if (!string.IsNullOrEmpty(m_ViewObject.GuaranteeReference))
            {
                // The selected item is rebuilt from the reference and profile description stored
                // on the entity, not chosen from AvailableGuaranteeReferences.
                m_ViewObject.SelectedGuarantee =
                    new ProfileGuaranteeViewObject(new Sequoia.Service.Contracts.NctsService.ServiceContracts.ProfileGuaranteeReference
                    {
                        GuaranteeReference = transitGuaranteeData.TransitGuarantee.GuaranteeReference,
                        ProfileDescription =
                            transitGuaranteeData.TransitGuarantee.ProfileDescription
                    });
            }
            else
            {
                // This setter writes null into the entity's GuaranteeReference, so an empty-string
                // reference becomes null at this point.
                m_ViewObject.SelectedGuarantee = null;
            }

            m_ViewObject.AvailableGuaranteeReferences = transitGuaranteeData.AvailableGuaranteeReferences;

            // The binding source is handed over last so the view binds to a fully set up object.
            m_View.SetBindingSource(m_ViewObject);
        }

        public void OpenEntity(Object uniqueIdentifier) {
            // A value that is not an IEntityIdentifier throws InvalidCastException before any
            // fetch starts.
            m_TransitGuaranteeIdentifier = (IEntityIdentifier) uniqueIdentifier;
            FetchDataAsync();
        }

        /// <summary>
        /// The service call runs in DoWork. The completion handler then builds the view object and
        /// the grid, with its failures logged and sent to the error view.
        /// </summary>
        private void FetchDataAsync() {
            var bgw = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate(Object obj, DoWorkEventArgs e) {
                                                                      // This runs on the worker and must not touch the
                                                                      // view. All it does is call the service and package
                                                                      // the result.
                                                                      var data = new TransitGuaranteeData{
                                                                                                             TransitGuarantee = m_NctsServiceClient.GetTransitGuarantee(m_TransitGuaranteeIdentifier),
                                                                                                             AvailableGuaranteeReferences = new List<ProfileGuaranteeViewObject>()
                                                                                                         };

                                                                      e.Result = data;
                                                                  },
                delegate(Object obj, RunWorkerCompletedEventArgs e) {
                                                                                              try{
                                                                                                  // e.Error is the exception thrown in DoWork. In that
                                                                                                  // case e.Result is never read, because reading it
                                                                                                  // would rethrow.
                                                                                                  if(e.Error == null){
                                                                                                      SetupPresenter((TransitGuaranteeData) e.Result);
                                                                                                      SetupGrid();
                                                                                                      m_View.SetGuaranteeReferenceEditability(EditMode.ReadOnly);
                                                                                                      // IsBusy is cleared only on success. The error paths
                                                                                                      // only call ShowErrorView.
                                                                                                      m_View.IsBusy = false;
                                                                                                      // Clears the dirty flag that SetupPresenter set, so
                                                                                                      // a freshly loaded entity does not prompt for save
                                                                                                      // on close.
                                                                                                      m_ViewObject.IsDirty = false;
                                                                                                  }
                                                                                                  else{
                                                                                                      ShowErrorView();
                                                                                                  }
                                                                                              }
                                                                                              catch (Exception ex){
                                                                                                  Logger.Error(x => x.Message("An unexpected exception occured whilst fetching Transit Guarantee Data").Exception(ex));
                                                                                                  ShowErrorView();
                                                                                              }
                                                                                          });

            // Busy is set before the worker starts, so the view shows loading state for the whole
            // fetch.
            m_View.IsBusy = true;
            bgw.RunWorkerAsync();
        }

        private void ShowErrorView(){
            // The Retry option goes with RetryCommand, which reruns FetchDataAsync using the
            // stored identifier.
            m_View.ShowError(ErrorCodes.NctsTransitGuaranteeFetchError, "Fetching Transit Guarantee",
                                "Failed to fetch Transit Guarantee Information. See Error log for more information",
                                "Retry");
        }
        
        private void CreateCommands(IDelegateCommandFactory commandFactory) {
            NewCommand = commandFactory.CreateDelegateCommand<Object>(NewCommandHandler, "action://ncts/manageTransitGuarantee");
            SaveCommand = commandFactory.CreateDelegateCommand<Object>(SaveCommandHandler, "action://ncts/manageTransitGuarantee");
            // Retry has no action string, so it is created without the manageTransitGuarantee gate
            // the other commands carry.
            RetryCommand = commandFactory.CreateDelegateCommand<Object>(RetryCommandHandler);

            AddGuaranteeAmountCommand = commandFactory.CreateDelegateCommand<Object>(AddGuaranteeAmountCommandHandler, "action://ncts/manageTransitGuarantee");

        }

        private void NewCommandHandler(Object obj) {
            // The grid is not rebuilt here. The reused view object refills the BindingList the
            // grid is already bound to.
            CreateNewEntity();
        }

        private void SaveCommandHandler(Object obj) {
            // The Boolean result is dropped here. Only CheckForChanges acts on it.
            DoSave();
        }

        /// <summary>
        /// Returns true when the entity is saved or has nothing to save, and false when validation
        /// blocks the save. An unexpected service exception is logged and rethrown to the caller.
        /// </summary>
        private Boolean DoSave()
        {
            if(!m_View.Validate()){
                return false;
            }

            // A clean view object returns true without calling the service, so closing after no
            // edits does not save.
            if (!m_ViewObject.IsDirty){
                return true;
            }

            var transitGuarantee = (Common.Domain.Entities.Ncts.ITransitGuarantee)m_ViewObject.WrappedEntity;

            // This is commit-level validation that reports Error-level results. It runs only after
            // the dirty check, so unchanged entities skip it.
            if(!ValidateViewObject()){
                return false;
            }

            try{
                //Save the Transit guarantee on the service
                var savedTransitGuarantee = m_NctsServiceClient.SaveTransitGuarantee(transitGuarantee);
                
                ((Common.Domain.Entities.IUniqueIdentifier)m_ViewObject.WrappedEntity).Id = ((Common.Domain.Entities.IUniqueIdentifier) savedTransitGuarantee).Id;
                // The identifier comes from the saved entity the service returned, not from the
                // local copy.
                m_EventAggregator.GetEvent<TransitGuaranteeSavedEvent>()
                                 .Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(savedTransitGuarantee));

                // Once saved, the guarantee reference is locked, just as it is for an opened
                // entity.
                m_View.SetGuaranteeReferenceEditability(EditMode.ReadOnly);
                m_ViewObject.IsDirty = false;
            }
            catch (System.ServiceModel.FaultException<Sequoia.Service.Contracts.NctsService.DataContracts.TransitGuaranteeValidationFault> fault){
                // Server-side validation faults are shown through the validation dialog, and its
                // result becomes the save result.
                return ShowErrors(fault.Detail.ValidationErrors.ToList());
            }
            catch (Exception ex){
                Logger.Error(x => x.Message("An unexpected exception occured whilst saving Transit Guarantee").Exception(ex));
                // The exception is rethrown after logging, so it also escapes CheckForChanges when
                // a save is made during closing.
                throw;
            }

            return true;
        }

        private Boolean ValidateViewObject(){
            //At this stage we need to validateOnDemand
            var validationResults = m_ViewObject.Validate(new Common.Domain.Validation.OnDemand.ValidationContext{ValidationLevel = Common.Domain.Validation.ValidationLevel.Error, ValidationMode = Common.Domain.Validation.ValidationMode.UpToSpecifiedLevel, ValidationType = Common.Domain.Validation.ValidationType.Commit}, m_View);
            // Only the messages are kept. ShowErrors rebuilds each one as an Error-type result.
            var validationErrors = validationResults.Select(x => x.ErrorMessage).ToList();

            // An empty result list means validation passed, and no dialog is shown.
            if(!validationErrors.Any()){
                return true;
            }

            return ShowErrors(validationErrors);
        }

        private Boolean ShowErrors(List<String> validationErrors){
            // Every message is sent as an Error, and the return value is CheckAndNotify's result
            // passed through unchanged.
            return m_ValidationDialogService.CheckAndNotify(validationErrors.Select(x => new FailedValidationResult{
                                                                                                                       ErrorMessage = x,
                                                                                                                       ErrorType =
                                                                                                                           FailedValidationType.
                                                                                                                           Error
                                                                                                                   }));
        }

        private void RetryCommandHandler(Object obj){
            FetchDataAsync();
        }

        private void AddGuaranteeAmountCommandHandler(Object obj){
            // A new domain entity is created here. The view object sets its parent, ValidFrom and
            // grid row.
            var guaranteeAmount = m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ncts.ITransitGuaranteeAmount>();

            m_ViewObject.AddGuaranteeAmount(guaranteeAmount);
        }

        public void HostClosing(ref Boolean cancel){
            // Cancels the close when CheckForChanges reports unsaved changes that should keep the
            // editor open.
            cancel = (CheckForChanges() == true ? true : false);
        }

        /// <summary>
        /// Returns true to keep the editor open. That happens when the user cancels, or chooses
        /// Save and DoSave returns false. It returns false when there is no view object, nothing is
        /// dirty, or the user chooses not to save.
        /// </summary>
        private Boolean CheckForChanges() {
            var dirtySavedEntity = false;

            //If module has been initiazlied and the module data is dirty
            if(m_ViewObject != null){
                if(m_ViewObject.IsDirty){
                    var action = m_MessageBoxService.PromptSave();

                    switch(action){
                        case PromptSaveResult.Cancel:
                            dirtySavedEntity = true;
                            break;
                        case PromptSaveResult.Save:
                            // A successful save lets the close go ahead. A save blocked by
                            // validation keeps the editor open so the errors can be fixed.
                            dirtySavedEntity = DoSave() ? false : true;
                            break;
                        case PromptSaveResult.DontSave:
                            dirtySavedEntity = false;
                            break;
                    }
                }
            }

            return dirtySavedEntity;
        }

        /// <summary>
        /// Nothing needs cleaning up after the host has closed.
        /// </summary>
        public void HostClosed() {
        }

        /// <summary>
        /// Carries the entity and its reference list from the worker or CreateNewEntity to
        /// SetupPresenter.
        /// </summary>
        private class TransitGuaranteeData{
            public Common.Domain.Entities.Ncts.ITransitGuarantee TransitGuarantee { get; set; }
            public IList<ProfileGuaranteeViewObject> AvailableGuaranteeReferences { get; set; }
        }
    }
}

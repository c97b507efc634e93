/*
 * Loads a CTC arrival template into an editor host view, or builds a new one, and handles saving,
 * deleting, retrying and closing it. Loading runs on a background worker: the open path fetches a
 * named template from the CTC service client, and the create path wraps a given template or a
 * blank new one. On completion, the view object and a freshly resolved header presenter are bound
 * to the view. Save runs validation, then priority-ordered sanitisers, then either the template
 * manager or a save dialog that supplies the name and description. Closing prompts to save when
 * the shared view object is dirty, and a deleted event for the open template closes the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Sanitisers;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjectPopulators;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor.Contratcs;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TemplateManagers;
using CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog;
using CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog.ArrivalTemplate;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor
{
    /// <summary>
    /// The constructor stores dependencies, creates the commands, subscribes to the template
    /// deleted event and then passes itself to the view. HostClosed undoes the subscription and
    /// tears down the header presenter.
    /// </summary>
    public class CtcArrivalTemplateEditorHostPresenter : ICtcArrivalTemplateEditorHostPresenter
    {
        readonly IUnityContainer m_UnityContainer;
        readonly IMessageBoxService m_MessageBoxService;
        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Assigned by each Open and Create entry point before its background work starts, so Retry
        /// repeats whichever load path ran last.
        /// </summary>
        Action m_RetryCommandAction;

        private readonly ICtcArrivalInitialiser m_CtcArrivalInitialiser;
        /// <summary>
        /// The state shared by every command and handler. It stays null until a fetch or create has
        /// produced a template, which is why the deleted-event handler and HostClosing both test
        /// for null.
        /// </summary>
        private CtcArrivalTemplateViewObject m_ViewObject;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Resolved again from the container on each successful load, replacing any earlier
        /// instance; HostClosed tears down whichever one is current.
        /// </summary>
        private ICtcArrivalHeaderPresenter m_ArrivalHeaderPresenter;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly ICtcArrivalSanitiserFactory m_CtcArrivalSanitiserFactory;
        private readonly ISaveCtcArrivalTemplateManager m_SaveCtcArrivalTemplateManager;
        private readonly IArrivalViewObjectPopulatorFactory m_ViewObjectPopulatorFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Backing field for the lazily created CtcServiceClient property; do not read it directly.
        /// </summary>
        private ICtcServiceClient m_CtcServiceClient;

        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;

        public CtcArrivalTemplateEditorHostPresenter(ICtcArrivalTemplateEditorHostView view,
                                                     IDelegateCommandFactory delegateCommand,
                                                     IUnityContainer unityContainer,
                                                     IMessageBoxService messageBoxService,
                                                     IDomainEntitiesProvider domainEntitiesProvider,
                                                     ICtcArrivalInitialiser ctcArrivalInitialiser,
                                                     IEventAggregator eventAggregator,
                                                     IAuthorisationService authorisationService,
                                                     ICtcArrivalSanitiserFactory ctcArrivalSanitiserFactory,
                                                     ISaveCtcArrivalTemplateManager arrivalTemplateManager,
                                                     IArrivalViewObjectPopulatorFactory viewObjectPopulatorFactory,
                                                     ISequoiaEntityLookupService lookupService, 
                                                     IServiceClientFactory serviceClientFactory)
        {
            m_UnityContainer = unityContainer;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CtcArrivalInitialiser = ctcArrivalInitialiser;
            m_AuthorisationService = authorisationService;
            m_CtcArrivalSanitiserFactory = ctcArrivalSanitiserFactory;
            m_SaveCtcArrivalTemplateManager = arrivalTemplateManager;
            m_ViewObjectPopulatorFactory = viewObjectPopulatorFactory;
            m_LookupService = lookupService;
            this.m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            View = view;

            // Commands are created before the view receives the presenter, so they are already
            // non-null when the view first sees this instance.
            CreateCommands(delegateCommand);
            BindEvents();
            View.SetPresenter(this);
        }

        public ICommand RetryCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand SaveAsCommand { get; private set; }
        public ICommand DeleteCommand { get; set; }
        public ICtcArrivalTemplateEditorHostView View { get; }

        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                // The first access creates the client from the factory and later accesses reuse
                // it. The first access happens on the background worker inside
                // FetchCtcArrivalTemplate.
                m_CtcServiceClient = m_CtcServiceClient ?? m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
                return m_CtcServiceClient;
            }
        }

        public void Open(string templateName)
        {
            // The lambda captures the template name, so Retry runs the whole fetch again for the
            // same name.
            m_RetryCommandAction = () => Open(templateName);

            FetchCtcArrivalTemplateAsync(templateName);
        }

        private void FetchCtcArrivalTemplateAsync(string templateName)
        {
            // The first delegate runs as DoWork on a worker thread and the second runs as
            // RunWorkerCompleted, so exceptions from the fetch reach SetupAfterTemplateFetched as
            // e.Error rather than being thrown here.
            var initOperation = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => FetchCtcArrivalTemplate(templateName, e),
                (obj, e) => SetupAfterTemplateFetched(e));

            // Set before the worker starts. Only the success path in SetupAfterTemplateFetched
            // clears it; the failure path shows the error view instead.
            View.IsBusy = true;
            initOperation.RunWorkerAsync();
        }

        private void SetupAfterTemplateFetched(RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Must be checked before e.Result is read, because a BackgroundWorker throws when
                // Result is read after DoWork has failed.
                if (e.Error != null)
                {
                    ShowErrorView("Opening");
                    return;
                }

                // Build up result from task
                var arrivalViewObject = (CtcArrivalViewObject)e.Result;
                // The worker has already set m_ViewObject, and e.Result is that same object's
                // Arrival, which is written back and then initialised here on the completion side.
                m_ViewObject.Arrival = arrivalViewObject;
                m_CtcArrivalInitialiser.InitialiseArrivalViewObject(m_ViewObject.Arrival);

                SetupHeaderPresenter();
                // Call this only once the screen is fully initialised, otherwise events break!
                View.SetBindingSource(m_ViewObject);
                // Cleared only after SetBindingSource, so a freshly loaded template starts clean
                // and closing it without edits does not show the save prompt.
                m_ViewObject.IsDirty = false;
                View.IsBusy = false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CTC Arrival Template Editor Host View").Exception(ex));
                ShowErrorView("Opening");
            }
        }

        private void ShowErrorView(string action)
        {
            // The action word fills both texts. For example, "Opening" gives the caption "Opening
            // CTC Arrival Template" and the sentence "...when Opening a CTC Arrival Template...".
            // The last argument labels the error view's retry button.
            View.ShowError(ErrorCodes.CtcDeclarationTemplateFetchDataError,
                           $"{action} CTC Arrival Template",
                           $"An unexpected error occurred when {action} a CTC Arrival Template. If this problem persists, please contact the CYRETIX Service Desk.",
                           "Retry");
        }

        private void FetchCtcArrivalTemplate(string templateName, DoWorkEventArgs e)
        {
            // Runs on the worker thread. A service failure here becomes e.Error in the completion
            // handler, and m_ViewObject then stays as it was.
            ICtcArrivalTemplate arrivalTemplate = CtcServiceClient.GetArrivalTemplate(templateName);
            // m_ViewObject is replaced from the worker thread before the completion handler reads
            // it, unlike the create path, which assigns it in the completion handler.
            m_ViewObject = new CtcArrivalTemplateViewObject(arrivalTemplate);
            BuildViewObject(m_ViewObject.Arrival);
            e.Result = m_ViewObject.Arrival;
        }

        private void BuildViewObject(CtcArrivalViewObject viewObject)
        {
            // Populators run in whatever order the factory returns them; unlike the sanitisers,
            // they are not sorted.
            var viewObjectPopulators = m_ViewObjectPopulatorFactory.GetViewObjectPopulators();
            foreach (var headerViewObjectPopulator in viewObjectPopulators)
            {
                headerViewObjectPopulator.PopulateViewObject(viewObject);
            }
        }

        public void Open(ICtcArrivalTemplate arrivalTemplate)
        {
            // Retry reuses the same template object rather than fetching anything from the
            // service.
            m_RetryCommandAction = () => CreateArrivalTemplateAsync(arrivalTemplate);

            CreateArrivalTemplateAsync(arrivalTemplate);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // Save and Save As share the manage permission string, which
            // CheckIfAuthorisedAndAlertUser also checks. Delete uses its own string, and Retry has
            // none.
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://ncts/template/manage");
            SaveAsCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveAsCommandHandler, "action://ncts/template/manage");
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://ncts/template/delete");
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }


        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction();
        }

        private void BindEvents()
        {
            m_EventAggregator.GetEvent<CtcArrivalTemplateDeletedEvent>().Subscribe(CtcArrivalTemplateDeletedEventHandler);
        }

        private void CtcArrivalTemplateDeletedEventHandler(string templateName)
        {
            // Ignores deletions of other templates and any event that arrives before a template
            // has loaded.
            if (m_ViewObject == null || m_ViewObject.Name != templateName) return;

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void DeleteCommandHandler(object obj)
        {
            // The prompt text reads "this arrival template" for an unnamed template, or for
            // example "arrival template name Weekly" when Name is "Weekly".
            string viewName = string.IsNullOrEmpty(m_ViewObject.Name)
                                  ? $"this arrival template"
                                  : $"arrival template name {m_ViewObject.Name}";

            if (m_MessageBoxService.PromptDelete(viewName) != PromptDeleteResult.Yes) return;

            m_ViewObject.IsDirty = false; // otherwise save prompt will be prompted on screen closure

            // If the template name is empty, it's a new and unsaved view, and we can just close it
            if (string.IsNullOrEmpty(m_ViewObject.Name))
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            else
            {
                // A named template is not closed here. The view closes later through
                // CtcArrivalTemplateDeletedEventHandler, when a deleted event carrying this name
                // arrives.
                m_EventAggregator.GetEvent<DeleteCtcArrivalTemplateEvent>().Publish(m_ViewObject.Name);
            }
        }

        private void SaveAsCommandHandler(object obj)
        {
            DoSave(true);
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave(false);
        }

        private bool DoSave(bool isSaveAs)
        {
            // A validation failure returns false before sanitising or any dialog, and the dirty
            // flag is left unchanged.
            bool isValid = View.Validate();
            if (!isValid)
            {
                return false;
            }

            // Sanitisers change the arrival in place before either save route runs, so their
            // changes stay even if the save dialog is then cancelled.
            SanitiseWrappedDomainObject();

            // Only a plain Save of a template that already has a name takes the direct route. A
            // first save or any Save As falls through to the dialog.
            if (!String.IsNullOrEmpty(m_ViewObject.WrappedEntity.Name) && !isSaveAs)
            {
                // If the manager reports failure, the method returns false and the dirty flag
                // stays set, so closing still prompts.
                if (!m_SaveCtcArrivalTemplateManager.ValidateAndSaveTemplate(m_ViewObject.WrappedEntity, isSaveAs))
                {
                    return false;
                }

                m_ViewObject.IsDirty = false; // Set to non-dirty only if save has completed
                return true;
            }

            // Resolved from the container each time a save needs the dialog.
            ICtcSaveArrivalTemplateDialogPresenter presenter = m_UnityContainer.Resolve<ICtcSaveArrivalTemplateDialogPresenter>();

            // True when the template is being saved for the first time OR when it is being SaveAs'd
            bool showDescriptionView = String.IsNullOrEmpty(m_ViewObject.WrappedEntity.Name) | isSaveAs;

            bool shouldContinueSaveProcess =
                presenter.ShowDialog(m_ViewObject.WrappedEntity, showDescriptionView) ==
                       MessageDialogResult.Ok;

            if (!shouldContinueSaveProcess) return false;

            // A null dialog output aborts the save after the user pressed Ok, leaving the name and
            // dirty flag as they were.
            var metaData = (SavedTemplateMetaData)presenter.GetDialogOutput();

            if (metaData == null) return false;

            // This is where the name and description are changed
            m_ViewObject.Name = metaData.TemplateName;
            // Name and description are written to both the view object and its wrapped entity. The
            // delete handler and the deleted-event handler compare against m_ViewObject.Name.
            m_ViewObject.Description = metaData.TemplateDescription;
            m_ViewObject.WrappedEntity.Name = metaData.TemplateName;
            m_ViewObject.WrappedEntity.Description = metaData.TemplateDescription;
            m_ViewObject.IsDirty = false; // Set to non-dirty only if save has completed

            return true;
        }

        private void SanitiseWrappedDomainObject()
        {
            // Sorted by ascending Priority. OrderBy is a stable sort, so sanitisers with equal
            // priority keep the factory's order.
            var arrivalSanitisers = m_CtcArrivalSanitiserFactory.GetArrivalSanitisers().OrderBy(x => x.Priority);
            foreach (var arrivalSanitiser in arrivalSanitisers)
            {
                arrivalSanitiser.Sanitise(m_ViewObject.Arrival);
            }
        }

        public void Create()
        {
            // Passing null makes a Retry build a fresh blank template, just as the first call
            // does.
            m_RetryCommandAction = () => CreateArrivalTemplateAsync(null);

            CreateArrivalTemplateAsync();
        }

        private void CreateArrivalTemplateAsync(ICtcArrivalTemplate arrivalTemplate = null)
        {
            var initOperation = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                    {
                        // Both the blank template creation and the arrival initialisation run on
                        // the worker thread in this path.
                        var viewObject = new CtcArrivalTemplateViewObject(arrivalTemplate ?? CreateNewCtcArrivalTemplate());
                        m_CtcArrivalInitialiser.InitialiseArrivalViewObject(viewObject.Arrival);
                        e.Result = viewObject;
                    },
                // Build up view component
                (obj, e) =>
                    {
                        if (e.Error == null)
                        {
                            // Build up result from task
                            m_ViewObject = (CtcArrivalTemplateViewObject)e.Result;

                            // Here the binding happens before the header presenter is set up,
                            // which is the reverse of the order used in SetupAfterTemplateFetched.
                            View.SetBindingSource(m_ViewObject);
                            SetupHeaderPresenter();
                            // This ensures dirty flag (outline in blue and save prompt when closing)
                            // even when user just saves after template is created but without changing anything
                            m_ViewObject.IsDirty = true;

                            View.IsBusy = false;
                        }
                        else
                        {
                            Logger.Error(x => x.Message("An unexpected exception occurred when attempting to create a new CTC arrival template")
                                               .Exception(e.Error));
                            View.ShowError(ErrorCodes.CtcArrivalTemplateBuildError,
                                           "Create new CTC arrival template",
                                           "An error occurred when creating a CTC arrival template. If this problem persists, please contact the CYRETIX Service Desk",
                                           "Retry");
                        }
                    });

            View.IsBusy = true;
            initOperation.RunWorkerAsync();
        }

        private ICtcArrivalTemplate CreateNewCtcArrivalTemplate()
        {
            // The entity shell comes from the domain provider, and its arrival content comes from
            // the initialiser.
            ICtcArrivalTemplate newArrivalTemplate = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcArrivalTemplate>();

            ICtcArrival ctcArrival = m_CtcArrivalInitialiser.InitialiseCtcArrival();
            newArrivalTemplate.ArrivalTemplate = ctcArrival;

            return newArrivalTemplate;
        }

        private void SetupHeaderPresenter()
        {
            m_ArrivalHeaderPresenter = m_UnityContainer.Resolve<ICtcArrivalHeaderPresenter>();
            m_ArrivalHeaderPresenter.SetupPresenter(m_ViewObject.Arrival);
            m_ArrivalHeaderPresenter.ToggleArrivalDateReadOnly(true); //No specific arrival date defined for the template.
            View.SetHeaderPage(m_ArrivalHeaderPresenter.View);
        }

        public void HostClosed()
        {
            // The null-conditional covers a host that closes before any load has succeeded, when
            // no header presenter exists yet.
            m_ArrivalHeaderPresenter?.TearDown();
            // Matches the subscription made in BindEvents during construction.
            m_EventAggregator.GetEvent<CtcArrivalTemplateDeletedEvent>().Unsubscribe(CtcArrivalTemplateDeletedEventHandler);
        }

        public void HostClosing(ref bool cancel)
        {
            // A null view object, as while loading or after a failed load, counts as clean, so the
            // close goes ahead without a prompt.
            if (m_ViewObject?.IsDirty ?? false)
            {
                PromptUserToSaveAndProcess(out cancel);
            }
            else
            {
                cancel = false;
            }
        }

        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            // Any result other than No or Cancel, in practice Yes, leaves the switch and continues
            // to the save below.
            switch (m_MessageBoxService.PromptSave())
            {
                case PromptSaveResult.No: // Discard
                {
                    cancel = false;
                    return;
                }
                case PromptSaveResult.Cancel:
                {
                    cancel = true;
                    return;
                }
            }

            // Save is selected but check authorisation first
            if (!CheckIfAuthorisedAndAlertUser())
            {
                cancel = false;
                return; //i.e. no click has actually happened on the yes button so instead of saving just exit the setup here
            }

            // An unnamed template goes through DoSave(true) and so the dialog, while a named one
            // is saved directly. The close is cancelled when validation, the manager save or the
            // dialog does not succeed.
            cancel = !DoSave(string.IsNullOrEmpty(m_ViewObject.Name));
        }

        private bool CheckIfAuthorisedAndAlertUser()
        {
            // Needed because the closing path calls DoSave directly instead of going through
            // SaveCommand, so the command's permission string does not apply here.
            if (m_AuthorisationService.IsAuthorised("action://ncts/template/manage", null))
            {
                return true;
            }

            m_MessageBoxService.Alert(Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption,
                                       Resources.PermissionDeniedMainInstruction,
                                       Resources.PermissionDeniedMessage);

            return false;
        }

        /// <summary>
        /// Immutable pair of an arrival view object and its data element condition lookups; both
        /// are set once in the constructor.
        /// </summary>
        private class ArrivalEditorHostPresenterResult
        {
            public IList<ICtcDataElementConditionLookup> DataElementConditions { get; }
            public CtcArrivalViewObject ViewObject { get; }

            public ArrivalEditorHostPresenterResult(CtcArrivalViewObject viewObject, IList<ICtcDataElementConditionLookup> dataElementConditions)
            {
                ViewObject = viewObject;
                DataElementConditions = dataElementConditions;
            }
        }
    }
}

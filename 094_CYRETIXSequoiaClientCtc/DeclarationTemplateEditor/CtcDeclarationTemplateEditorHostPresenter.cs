/*
 * Runs an editor for a CTC declaration template, which is either created new, given as an
 * instance, or fetched by name. Each load runs on a background worker. The work step wraps the
 * template in a view object, applies the view-object populators and reads the data element
 * condition lookups. The completion step then wires the header and item sub-presenters, hands the
 * declaration to the potential guarantee amount manager and binds the view. Save and Save As
 * validate the view, run the sanitisers in priority order, then either save a named template
 * directly or go through a save dialog. Create and both Open overloads record the action that
 * Retry repeats, and HostClosed undoes the constructor's event subscription and tears down the
 * sub-presenters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.DeclarationInitialiser;
using CYRETIX.Sequoia.Client.Ctc.DeclarationTemplateEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Managers.PotentialGuaranteeAmount;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TemplateManagers;
using CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using JetBrains.Annotations;
using CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationTemplateEditor
{
    public class CtcDeclarationTemplateEditorHostPresenter : ICtcDeclarationTemplateEditorHostPresenter
    {
        /// <summary>
        /// Stays null until a load's work step assigns it, and that assignment happens on the
        /// background worker. HostClosing and the deleted-template handler check it for null; the
        /// command handlers assume it is set.
        /// </summary>
        private CtcDeclarationTemplateViewObject m_ViewObject;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Set by Create and by both Open overloads before their load starts. RetryCommandHandler
        /// calls it without a null check, so Retry must only be raised after one of those calls.
        /// </summary>
        private Action m_RetryCommandAction;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        /// <summary>
        /// A new instance is resolved on each successful load completion. It stays null if loading
        /// never succeeded, which is why HostClosed tears it down with a null-conditional call.
        /// </summary>
        private ICtcDeclarationItemPresenter m_CtcDeclarationItemPresenter;
        private ICtcDeclarationHeaderPresenter m_CtcDeclarationHeaderPresenter;
        private readonly IViewObjectPopulatorFactory m_ViewObjectPopulatorFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IPotentailGuaranteeAmountManager m_PotentialGuaranteeAmountManager;
        private readonly ISaveCtcDeclarationTemplateManager m_SaveCtcDeclarationTemplateManager;
        /// <summary>
        /// Backing field for the lazily created service client below; null until first use.
        /// </summary>
        private ICtcServiceClient m_CtcServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly ICtcDeclarationSanitiserFactory m_CtcDeclarationSanitiserFactory;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created through the factory on first access and reused after that; it is first read
        /// inside FetchCtcDeclarationTemplate on the worker.
        /// </summary>
        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                m_CtcServiceClient = m_CtcServiceClient ?? m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
                return m_CtcServiceClient;
            }
        }
        public ICommand RetryCommand { get; private set; }
        public ICtcDeclarationTemplateEditorHostView View { get; }
        public ICommand SaveCommand { get; private set; }
        public ICommand SaveAsCommand { get; private set; }


        public ICommand DeleteCommand { get; private set; }
        public CtcDeclarationTemplateEditorHostPresenter(
            [NotNull] ICtcDeclarationTemplateEditorHostView view,
            [NotNull] IDelegateCommandFactory delegateCommand,
            [NotNull] IMessageBoxService messageBoxService,
            [NotNull] IEventAggregator eventAggregator,
            [NotNull] IValidationDialogService validationDialogService,
            [NotNull] IAuthorisationService authorisationService,
            [NotNull] IUnityContainer unityContainer,
            [NotNull] IViewObjectPopulatorFactory viewObjectPopulatorFactory,
            [NotNull] ISaveCtcDeclarationTemplateManager saveCtcDeclarationTemplateManager,
            [NotNull] IDomainEntitiesProvider domainEntitiesProvider,
            [NotNull] ISequoiaEntityLookupService lookupService,
            [NotNull] ICtcDeclarationSanitiserFactory ctcDeclarationSanitiserFactory,
            [NotNull] IPotentailGuaranteeAmountManager potentialGuaranteeAmountManager,
            [NotNull] IServiceClientFactory serviceClientFactory)
        {
            View = view;
            m_PotentialGuaranteeAmountManager = potentialGuaranteeAmountManager;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_UnityContainer = unityContainer;
            m_ViewObjectPopulatorFactory = viewObjectPopulatorFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_SaveCtcDeclarationTemplateManager = saveCtcDeclarationTemplateManager;
            m_CtcDeclarationSanitiserFactory = ctcDeclarationSanitiserFactory;
            m_AuthorisationService = authorisationService;
            // Commands are created and the event subscription made before View.SetPresenter, so
            // the view already sees populated command properties when it receives the presenter.
            CreateCommands(delegateCommand);
            BindEvents();
            View.SetPresenter(this);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // Save and Save As share the same manage action string passed to the factory, Delete
            // gets its own, and Retry is created without one.
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://ncts/template/manage");
            SaveAsCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveAsCommandHandler, "action://ncts/template/manage");
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://ncts/template/delete");
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void BindEvents()
        {
            // The handler is passed as a method group and is removed with the same method in
            // HostClosed.
            m_EventAggregator.GetEvent<CtcDeclarationTemplateDeletedEvent>().Subscribe(CtcDeclarationTemplateDeletedEventHandler);
        }

        /// <summary>
        /// Closes this view only when the deleted template's name equals the one being edited.
        /// Deletions raised while the view object is still null (loading not finished) are ignored.
        /// </summary>
        private void CtcDeclarationTemplateDeletedEventHandler(string templateName)
        {
            if (m_ViewObject == null || m_ViewObject.Name != templateName)
            {
                return;
            }
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void DeleteCommandHandler(object obj)
        {
            // Example: an unnamed template prompts with "this declaration template", and one named
            // Orders prompts with "declaration template name Orders".
            var viewMessageDescriptor = string.IsNullOrEmpty(m_ViewObject.Name) ? "this declaration template" : $"declaration template name {m_ViewObject.Name}";
            var result = m_MessageBoxService.PromptDelete(viewMessageDescriptor);
            if (result != PromptDeleteResult.Yes)
            {
                return;
            }
            // Dirty is cleared before closing or requesting deletion, so HostClosing, which
            // prompts only when IsDirty is true, will not offer to save a template the user chose
            // to delete.
            m_ViewObject.IsDirty = false;
            // An unnamed template has no stored copy, so the view simply closes. For a named one
            // the delete is only requested, and this view closes through
            // CtcDeclarationTemplateDeletedEventHandler if a matching name is later published.
            if (string.IsNullOrEmpty(m_ViewObject.Name))
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                return;
            }
            m_EventAggregator.GetEvent<DeleteCtcDeclarationTemplateEvent>().Publish(m_ViewObject.Name);
        }

        private void SaveAsCommandHandler(object obj)
        {
            DoSave(true);
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave(false);
        }

        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction();
        }

        /// <summary>
        /// Returns true only when the template was saved directly or the save dialog was accepted
        /// with output. PromptUserToSaveAndProcess turns a false result into cancelling the close.
        /// </summary>
        private bool DoSave(bool isSaveAs)
        {
            if (!View.Validate())
            {
                return false;
            }

            // Sanitisers run after view validation succeeds and before either save route, so both
            // the direct save and the dialog receive the sanitised template.
            SanitiseWrappedDomainObject();

            // A plain Save of a template that already has a name goes straight to the save
            // manager. On failure IsDirty stays true, so closing will still prompt.
            if (!string.IsNullOrEmpty(m_ViewObject.WrappedEntity.Name) && !isSaveAs)
            {
                if (!m_SaveCtcDeclarationTemplateManager.ValidateAndSaveTemplate(m_ViewObject.WrappedEntity, false))
                {
                    return false;
                }
                m_ViewObject.IsDirty = false;
                return true;
            }

            var saveDialog = m_UnityContainer.Resolve<ICtcSaveTemplateDialogPresenter>();
            // Uses the non-short-circuit OR of two plain booleans. Example: a template named A
            // with Save As gives true, and an unnamed template with Save also gives true.
            var initAsNew = string.IsNullOrEmpty(m_ViewObject.WrappedEntity.Name) | isSaveAs;
            var saveDialogResult = saveDialog.ShowDialog(m_ViewObject.WrappedEntity, initAsNew);

            // Any dialog result other than Yes leaves the template dirty and reports failure.
            if (saveDialogResult != MessageDialogResult.Yes)
            {
                return false;
            }

            // A null output is treated the same as a cancelled dialog.
            var metaData = (SavedTemplateMetaData)saveDialog.GetDialogOutput();
            if (metaData == null)
            {
                return false;
            }
            // The name and description are copied onto both the view object and the wrapped
            // entity. A later plain Save then sees a non-empty name and takes the direct route
            // above.
            m_ViewObject.Name = metaData.TemplateName;
            m_ViewObject.Description = metaData.TemplateDescription;
            m_ViewObject.WrappedEntity.Name = metaData.TemplateName;
            m_ViewObject.WrappedEntity.Description = metaData.TemplateDescription;
            m_ViewObject.IsDirty = false;

            return true;
        }

        public void Create()
        {
            // Retry after a failed Create builds a fresh template again rather than reusing
            // anything from the failed attempt.
            m_RetryCommandAction = () => CreateDeclarationTemplateAsync(null);
            CreateDeclarationTemplateAsync(null);
        }

        /// <summary>
        /// The first lambda runs on the worker and passes its output through e.Result. The second
        /// lambda handles three outcomes: success, a build validation fault, or any other error.
        /// </summary>
        private void CreateDeclarationTemplateAsync(ICtcDeclarationTemplate declarationTemplate)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    // A null argument means a new template is created, which is the path Create
                    // uses.
                    var templateToDisplay = declarationTemplate ?? CreateNewCtcDeclarationTemplate();
                    m_ViewObject = new CtcDeclarationTemplateViewObject(templateToDisplay);
                    BuildViewObject(m_ViewObject.DeclarationTemplate);
                    // The lookup runs with an empty query. An empty result is only logged, and the
                    // editor still opens with no conditions.
                    var dataElementConditions = m_LookupService.Lookup(typeof(ICtcDataElementConditionLookup), new SequoiaQuery("")).Cast<ICtcDataElementConditionLookup>().ToList();
                    if (dataElementConditions.Any() == false)
                    {
                        Logger.Warn(x => x.Message("No CtcDataElementConditionLookup data found in lookup cache when creating CTC declaration template matching Name: [{0}]", this.m_ViewObject.Name));
                    }
                    var result = new DeclarationEditorHostPresenterResult(m_ViewObject.DeclarationTemplate, dataElementConditions);
                    e.Result = result;
                },
                (obj, e) =>
                {
                    if (e.Error == null)
                    {
                        var result = (DeclarationEditorHostPresenterResult)e.Result;
                        // Replaces the declaration view object with the one carried back in the
                        // result; both refer to what the work step populated.
                        m_ViewObject.DeclarationTemplate = result.ViewObject;
                        SetupSubordinatePresenters(result.DataElementConditions);
                        SetupManagers(m_ViewObject.DeclarationTemplate);
                        View.SetBindingSource(m_ViewObject);
                        // Templates loaded through this path are marked dirty straight away, so
                        // closing prompts to save even without edits. Fetched templates are marked
                        // clean instead in SetupAfterTemplateFetched.
                        m_ViewObject.IsDirty = true;
                        View.IsBusy = false;
                    }
                    else if (e.Error is FaultException<CtcBuildDeclarationValidationFault>)
                    {
                        DisplayHeliosValidationResults(e.Error as FaultException<CtcBuildDeclarationValidationFault>);
                    }
                    else
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when attempting to build a new CTC declaration template").Exception(e.Error));
                        View.ShowError(ErrorCodes.CtcDeclarationTemplateBuildError, Resources.CtcDeclarationTemplateBuildErrorMessage, Resources.CtcDeclarationTemplateBuildErrorInstructions, "Retry");
                    }
                });
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Each call resolves a new declaration initialiser from the container and places its
        /// freshly created declaration inside a new template entity.
        /// </summary>
        private ICtcDeclarationTemplate CreateNewCtcDeclarationTemplate()
        {
            var template = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDeclarationTemplate>();
            var declaration = m_UnityContainer.Resolve<ICtcDeclarationInitialiser>().CreateCtcDeclaration();
            template.DeclarationTemplate = declaration;
            return template;
        }

        private void DisplayHeliosValidationResults(FaultException<CtcBuildDeclarationValidationFault> ex)
        {
            // Every error string from the fault becomes an Error-type result. The Select is lazy
            // and is only materialised by ToList on the next line.
            var validationResults = ex.Detail.ValidationErrors.Select(validationError => new FailedValidationResult { ErrorMessage = validationError, ErrorType = FailedValidationType.Error });
            m_ValidationDialogService.CheckAndNotify(validationResults.Cast<IFailedValidationResult>().ToList(), Resources.CtcBuildDeclarationValidationFaultCaption, Resources.CtcBuildDeclarationValidationFaultMessage);
            // Busy is cleared before publishing CloseViewEvent, because this branch does not reach
            // the success path that normally clears it.
            View.IsBusy = false;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void SetupSubordinatePresenters(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            SetupHeaderPresenter(ctcDataElementConditionLookups);
            SetupItemsPresenter(ctcDataElementConditionLookups);
        }

        /// <summary>
        /// Mirrors SetupHeaderPresenter: resolve a new presenter, give it the shared declaration
        /// view object and conditions, then place its view on the host's item page.
        /// </summary>
        private void SetupItemsPresenter(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            m_CtcDeclarationItemPresenter = m_UnityContainer.Resolve<ICtcDeclarationItemPresenter>();
            m_CtcDeclarationItemPresenter.SetupPresenter(m_ViewObject.DeclarationTemplate);
            m_CtcDeclarationItemPresenter.SetupDataElementConditions(ctcDataElementConditionLookups);
            View.SetItemPage(m_CtcDeclarationItemPresenter.View);
        }
        private void SetupHeaderPresenter(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            m_CtcDeclarationHeaderPresenter = m_UnityContainer.Resolve<ICtcDeclarationHeaderPresenter>();
            m_CtcDeclarationHeaderPresenter.SetupPresenter(m_ViewObject.DeclarationTemplate);
            m_CtcDeclarationHeaderPresenter.SetupDataElementConditions(ctcDataElementConditionLookups);
            // Unlike the item setup, the header presenter also has its limit date hidden.
            m_CtcDeclarationHeaderPresenter.HideLimitDate();
            View.SetHeaderPage(m_CtcDeclarationHeaderPresenter.View);
        }

        /// <summary>
        /// Uses the same build path as Create but with the caller's instance. Because of that, the
        /// template is also marked dirty once loading completes.
        /// </summary>
        public void Open(ICtcDeclarationTemplate declarationTemplate)
        {
            m_RetryCommandAction = () => CreateDeclarationTemplateAsync(declarationTemplate);
            CreateDeclarationTemplateAsync(declarationTemplate);
        }

        public void Open(string templateName)
        {
            // Retry re-enters this overload, which resets the same action and fetches the template
            // again by name.
            m_RetryCommandAction = () => Open(templateName);
            FetchCtcDeclarationTemplateAsync(templateName);
        }

        private void FetchCtcDeclarationTemplateAsync(string templateName)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => FetchCtcDeclarationTemplate(templateName, e),
                (obj, e) => SetupAfterTemplateFetched(e));
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Any fetch error, including service faults, shows the generic Retry error page. The try
        /// block also catches failures thrown while wiring sub-presenters and managers.
        /// </summary>
        private void SetupAfterTemplateFetched(RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    ShowErrorView("Opening");
                    return;
                }
                var result = (DeclarationEditorHostPresenterResult)e.Result;
                m_ViewObject.DeclarationTemplate = result.ViewObject;
                SetupSubordinatePresenters(result.DataElementConditions);
                SetupManagers(m_ViewObject.DeclarationTemplate);
                View.SetBindingSource(m_ViewObject);
                // A freshly fetched template matches what is stored, so it starts clean and
                // closing without edits does not prompt.
                m_ViewObject.IsDirty = false;
                View.IsBusy = false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CTC Declaration Template Editor Host View").Exception(ex));
                ShowErrorView("Opening");
            }
        }

        /// <summary>
        /// Runs on the worker thread. An exception from the service call or from the lookups
        /// surfaces to SetupAfterTemplateFetched as e.Error.
        /// </summary>
        private void FetchCtcDeclarationTemplate(string templateName, DoWorkEventArgs e)
        {
            var template = CtcServiceClient.GetDeclarationTemplate(templateName);
            m_ViewObject = new CtcDeclarationTemplateViewObject(template);
            BuildViewObject(m_ViewObject.DeclarationTemplate);

            var dataElementConditions = m_LookupService.Lookup(typeof(ICtcDataElementConditionLookup), new SequoiaQuery("")).Cast<ICtcDataElementConditionLookup>().ToList();
            if (dataElementConditions.Any() == false)
            {
                Logger.Warn(x => x.Message("No CtcDataElementConditionLookup data found in lookup cache when opening CTC declaration template matching Template Name: [{0}]", m_ViewObject.Name));
            }
            var result = new DeclarationEditorHostPresenterResult(m_ViewObject.DeclarationTemplate, dataElementConditions);
            e.Result = result;
        }

        /// <summary>
        /// The action word goes into both the caption and the message. Example: "Opening" yields
        /// "Opening CTC Declaration Template" and "...when Opening a CTC Declaration Template...".
        /// </summary>
        private void ShowErrorView(string action)
        {
            View.ShowError(
                ErrorCodes.CtcDeclarationTemplateFetchDataError,
                $"{action} CTC Declaration Template",
                $"An unexpected error occurred when {action} a CTC Declaration Template. If this problem persists, please contact the CYRETIX Service Desk.",
                "Retry");
        }


        /// <summary>
        /// The manager keeps this view object until HostClosed tears it down; each successful load
        /// hands it the newly loaded one.
        /// </summary>
        private void SetupManagers(CtcDeclarationViewObject ctcDeclarationViewObject)
        {
            m_PotentialGuaranteeAmountManager.SetViewObject(ctcDeclarationViewObject);
        }

        /// <summary>
        /// Populators modify the same view object in place, one after another, in the order the
        /// factory returns them.
        /// </summary>
        private void BuildViewObject(CtcDeclarationViewObject viewObject)
        {
            foreach (var viewObjectPopulator in m_ViewObjectPopulatorFactory.GetViewObjectPopulators())
            {
                viewObjectPopulator.PopulateViewObject(viewObject);
            }
        }

        private void SanitiseWrappedDomainObject()
        {
            // Sanitisers run in ascending Priority. Example: priorities 2 and 1 run as 1 then 2,
            // and equal priorities keep the factory's order because OrderBy is stable.
            foreach (var declarationSanitiser in m_CtcDeclarationSanitiserFactory.GetDeclarationSanitisers().OrderBy(x => x.Priority))
            {
                declarationSanitiser.Sanitise(m_ViewObject.DeclarationTemplate);
            }
        }
        /// <summary>
        /// The close proceeds without a prompt when nothing is loaded yet (null view object) or
        /// there are no unsaved changes.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_ViewObject?.IsDirty ?? false)
            {
                PromptUserToSaveAndProcess(out cancel);
                return;
            }
            cancel = false;
        }

        /// <summary>
        /// On refusal the user is shown a permission-denied alert, and false tells the caller not
        /// to attempt a save.
        /// </summary>
        private bool CheckIfAuthorisedAndAlertUser()
        {
            if (m_AuthorisationService.IsAuthorised("action://ncts/template/manage", null, true))
            {
                return true;
            }
            m_MessageBoxService.Alert(Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption, Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);
            return false;
        }

        /// <summary>
        /// No lets the close go ahead and discards changes, and Cancel keeps the view open. Yes
        /// without manage permission also lets the close go ahead, discarding changes after the
        /// alert.
        /// </summary>
        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            var result = m_MessageBoxService.PromptSave();
            if (result == PromptSaveResult.No)
            {
                cancel = false;
                return;
            }
            if (result == PromptSaveResult.Cancel)
            {
                cancel = true;
                return;
            }

            if (!CheckIfAuthorisedAndAlertUser())
            {
                cancel = false;
                return;
            }

            // An unnamed template is saved as Save As, so the dialog appears. A named one is saved
            // directly. If the save fails or the dialog is dismissed, the close is cancelled.
            cancel = !DoSave(string.IsNullOrEmpty(m_ViewObject.Name));
        }

        /// <summary>
        /// The sub-presenters may be null if loading never succeeded, hence the null-conditional
        /// calls. Unsubscribing stops deletions of other templates from reaching a closed view.
        /// </summary>
        public void HostClosed()
        {
            m_CtcDeclarationHeaderPresenter?.TearDown();
            m_CtcDeclarationItemPresenter?.TearDown();
            m_PotentialGuaranteeAmountManager?.TearDown();
            m_EventAggregator.GetEvent<CtcDeclarationTemplateDeletedEvent>().Unsubscribe(CtcDeclarationTemplateDeletedEventHandler);
        }

        /// <summary>
        /// Carries the populated declaration view object and the condition lookups from the
        /// worker's work step to its completion step through e.Result.
        /// </summary>
        private class DeclarationEditorHostPresenterResult
        {
            public IList<ICtcDataElementConditionLookup> DataElementConditions { get; }
            public CtcDeclarationViewObject ViewObject { get; }

            public DeclarationEditorHostPresenterResult(CtcDeclarationViewObject viewObject, IList<ICtcDataElementConditionLookup> dataElementConditions)
            {
                ViewObject = viewObject;
                DataElementConditions = dataElementConditions;
            }
        }
    }
}

/*
 * Runs an editor for EU customs office records by binding one view object, which wraps the entity,
 * to a view. Records are fetched on a background worker and are created, updated or deleted
 * through a service client that is built on first use. Commands made in the constructor send user
 * actions to the handlers. A save passes four gates in order: view validation, the dirty check,
 * entity rules, and then a create or an update chosen by whether the wrapped id is empty. Closing
 * the host can prompt to save unsaved changes and can cancel the close, while the country lookup
 * tries a direct ISO code match before it opens a search dialog.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.ServiceModel;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ncts.EuCustomsOfficeStaticDataEditor
{
    /// <summary>
    /// Keeps a single view object for its whole lifetime; NewEntity and OpenEntity reset that
    /// object instead of replacing it, so the view is always bound to the same instance.
    /// </summary>
    public class EuCustomsOfficeStaticDataEditorPresenter : IEuCustomsOfficeStaticDataEditorPresenter
    {
        /// <summary>
        /// Static logger shared by every presenter instance and keyed on the declaring type found
        /// by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region Private Fields

        private readonly IEuCustomsOfficeStaticDataEditorView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IAuthorisationService m_AuthorisationService;
        /// <summary>
        /// Not readonly because it starts null and is filled on first use through
        /// NctsServiceClient.
        /// </summary>
        private INctsServiceClient m_NctsServiceClient;
        private readonly EuCustomsOfficeViewObject m_ViewObject;
        private readonly IEventPublicationService m_EventPublication;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;

        #endregion Private Fields

        #region IStaticDataPresenter Members

        /// <summary>
        /// Instance of the view.
        /// </summary>
        public object View
        {
            get
            {
                return m_View;
            }
        }

        /// <summary>
        /// Command to retry the data fetch.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Command to lookup Country
        /// </summary>
        public ICommand LookupCountryCommand { get; private set; }

        /// <summary>
        /// Lookup service
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// Command to Save
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Command for a new EuCustomsOffice
        /// </summary>
        public ICommand NewCommand { get; private set; }

        /// <summary>
        /// Command to delete
        /// </summary>
        public ICommand DeleteCommand { get; private set; }
        #endregion IStaticDataPresenter Members

        #region Service Clients

        /// <summary>
        /// Creates the client on first access and reuses it afterwards; the credential carries the
        /// user id read at that moment and is not rebuilt on later calls.
        /// </summary>
        protected INctsServiceClient NctsServiceClient
        {
            get
            {
                if (m_NctsServiceClient != null)
                {
                    return m_NctsServiceClient;
                }

                m_NctsServiceClient = m_ServiceClientFactory.GetServiceClient<INctsServiceClient>();

                ICredential credentials = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credentials.UserId = m_UserInfoService.UserId;
                m_NctsServiceClient.Credential = credentials;

                return m_NctsServiceClient;
            }
        }
        #endregion Service Clients

        #region Constructors

        /// <summary>
        /// Create a new instance of the <see cref="EuCustomsOfficeStaticDataEditorPresenter"/>
        /// </summary>
        /// <param name="view">The view</param>
        /// <param name="commandFactory">Command Factory</param>
        /// <param name="serviceClientFactory">Service Client Factory</param>
        /// <param name="userInfoService">User Info</param>
        /// <param name="domainEntitiesProvider">Domain Entities Provider</param>
        /// <param name="validationDialogService">Validation Dialog Service</param>
        public EuCustomsOfficeStaticDataEditorPresenter
                (IEuCustomsOfficeStaticDataEditorView view,
                 IDelegateCommandFactory commandFactory,
                 IServiceClientFactory serviceClientFactory, 
                 IUserInfoService userInfoService,
                 IDomainEntitiesProvider domainEntitiesProvider,
                 IValidationDialogService validationDialogService,
                 ISequoiaEntityLookupService lookupService,
                 ILookupDialogService lookupDialogService,
                 IMessageBoxService messageBoxService,
                 IAuthorisationService authorisationService,
                 IEventPublicationService eventPublication, 
                 IEventAggregator eventAggregator)
        {
            m_View = view;
            m_CommandFactory = commandFactory;
            m_ServiceClientFactory = serviceClientFactory;
            m_UserInfoService = userInfoService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;
            m_MessageBoxService = messageBoxService;
            m_AuthorisationService = authorisationService;
            m_EventPublication = eventPublication;

            LookupDialogService = lookupDialogService;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;

            // The view object must exist before the commands and the view are wired, because the
            // handlers and the view's binding all work on this instance.
            m_ViewObject = new EuCustomsOfficeViewObject();

            // Runs before SetPresenter so that the commands are already assigned when the view is
            // given the presenter.
            CreateCommands();

            m_View.SetPresenter(this);
        }
        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// The new, save and delete commands carry action URIs, and the close prompt checks the
        /// save URI again; the lookup command has no URI, and RetryCommand is created per fetch in
        /// OpenEntity instead.
        /// </summary>
        private void CreateCommands()
        {
            NewCommand = m_CommandFactory.CreateDelegateCommand<object>(NewCommandHandler, "command://newEuCustomsOffice");
            SaveCommand = m_CommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "command://saveEuCustomsOffice");            
            LookupCountryCommand = m_CommandFactory.CreateDelegateCommand<CountryLookupArgs>(LookupCountryCommandHandler);
            DeleteCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "command://deleteEuCustomsOffice");
        }
        
        /// <summary>
        /// Handle Lookup of Country command.
        /// </summary>
        /// <param name="args">Lookup Args.  If we are manually invoking the lookup with a custom filter pass this in.</param>
        private void LookupCountryCommandHandler(CountryLookupArgs args)
        {
            // Fast path for automatic calls: a two-character filter is treated as an ISO code. For
            // example, with "FR" typed and "FR" already selected, nothing happens; with "DE" a
            // single query runs. Manual calls, other lengths or a failed match all fall through to
            // the dialog.
            if (!args.IsManualInvoke &&
                 args.Filter.Length == 2)
            {
                var countryLookup = m_ViewObject.CountryLookup;
                if (countryLookup != null &&
                    countryLookup.IsoCode == args.Filter)
                {
                    return;
                }

                // Single quotes are doubled so that the text stays inside the quoted literal, for
                // example O'X becomes O''X.
                var validLookupCountry = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("[IsoCode] = '{0}'", args.Filter.Replace("'", "''")));

                if (validLookupCountry != null)
                {
                    m_ViewObject.CountryLookup = validLookupCountry;
                    return;
                }
            }

            // Passed as is with its {0} placeholder unfilled; the typed text goes to the dialog
            // separately as LookupText.
            string clientFilter = "([IsoCode] Like '%{0}%' or [CountryName] Like '%{0}%')";
            var lookupParameters = new Dictionary<string, object>
                                       {
                                           { "LookupText", args.Filter },
                                           { "Title", Resources.LookupCountryTitle },
                                           { "Description", "Lookup Country by IsoCode or Name" },
                                           { "ClientLookupService", m_LookupService },
                                           { "SequoiaQuery", new SequoiaQuery(clientFilter) },
                                           { "SequoiaEntityType", typeof(ICountryLookup) },
                                           { "FilterColumns", new[] { CYRETIX.Common.Utilities.GetMemberName<ICountryLookup>(x => x.IsoCode), CYRETIX.Common.Utilities.GetMemberName<ICountryLookup>(x => x.CountryName) } },
                                           { "GridBuilderName", "grid://ICountryLookupSequoiaEntityLookupGrid" },
                                           { "Width", 400 },
                                           { "Height", 600 }
                                       };

            // The as cast gives null both for a cancelled dialog and for a result that is not an
            // ICountryLookup, and either case clears the selected country.
            var lookupResult = LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", lookupParameters) as ICountryLookup;
            if (lookupResult == null)
            {
                m_ViewObject.CountryLookup = null;
                return;
            }

            m_ViewObject.CountryLookup = lookupResult;
        }

        private void DeleteCommandHandler(object obj)
        {
            // A record that was never saved has an empty id, so there is nothing to delete on the
            // server and the view is simply closed without a prompt.
            if (m_ViewObject == null || m_ViewObject.WrappedEntityId == Guid.Empty)
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
                return;
            }

            // The prompt names the record as reference, a hyphen and the name, for example
            // "ABC123-Main Office".
            var deleteConfirmed = m_MessageBoxService.PromptDelete(m_ViewObject.CustomsOfficeReference + "-" + m_ViewObject.Name);

            // Only an explicit No stops the delete; any other result goes ahead.
            if (deleteConfirmed == PromptDeleteResult.No)
            {
                return;
            }

            try
            {
                NctsServiceClient.DeleteEuCustomsOffice(m_DomainEntitiesProvider.MakeEntityIdentifier<IEuCustomsOffice>(m_ViewObject.WrappedEntityId));
            }
            catch (Exception ex)
            {
                // On failure the method logs, alerts and returns early, so no events are published
                // and the view stays open.
                Logger.Error(x => x.Message("An unexpected error occurred when trying to Delete EU Customs Office.").Exception(ex));

                m_MessageBoxService.Alert("Delete Failed",
                    "Failed to delete EU Customs Office",
                    "An unexpected error occurred when trying to delete EU Customs Office. If this problem persists, please contact the CYRETIX Helpdesk.");
                return;
            }
            // The deleted event is published before the close, so listeners learn of the removal
            // while the view still exists.
            m_EventAggregator.GetEvent<StandingDataDeletedEvent>().Publish(BusinessObjectSummary.Create(m_ViewObject.WrappedEntityId, typeof(EuCustomsOffice)));
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        /// <summary>
        /// Returns true when there is nothing to save, so callers such as NewCommandHandler and
        /// CheckForChanges carry on. View validation runs even for a clean record, but entity rules
        /// and the server call only run when IsDirty is set.
        /// </summary>
        private bool DoSave()
        {
            bool isValid = m_View.Validate();
            if (!isValid)
            {
                return false;
            }

            if (!m_ViewObject.IsDirty)
            {
                return true;
            }

            var validationErrors = GetValidationResults();

            // A false result from CheckAndNotify means the errors block the save, and the record
            // stays dirty.
            if (!m_ValidationDialogService.CheckAndNotify(validationErrors))
            {
                return false;
            }

            // An empty id marks a record not yet stored; CreateNewEuCustomsOffice assigns the id,
            // so later saves go to the update path.
            if (m_ViewObject.WrappedEntityId == Guid.Empty)
            {
                return CreateNewEuCustomsOffice();
            }

            return UpdateExistingEuCustomsOffice();
        }

        /// <summary>
        /// Checks the wrapped entity against every rule at error level for a commit and maps each
        /// failure to a dialog result. The Select is lazy, so the mapping runs when CheckAndNotify
        /// enumerates it.
        /// </summary>
        private IEnumerable<Common.Validation.IFailedValidationResult> GetValidationResults()
        {
            var errorEntities = m_ViewObject.WrappedEntity.Validate(new Common.Domain.Validation.OnDemand.ValidationContext
            {
                ValidationMode = Common.Domain.Validation.ValidationMode.All,
                ValidationLevel = Common.Domain.Validation.ValidationLevel.Error,
                ValidationType = Common.Domain.Validation.ValidationType.Commit
            });

            return errorEntities.Select(x => new Common.Validation.FailedValidationResult
            {
                ErrorType = Common.Validation.FailedValidationType.Error,
                RuleName = x.RuleName,
                ErrorMessage = x.ErrorMessage
            });
        }

        private bool UpdateExistingEuCustomsOffice()
        {
            try
            {
                // IsDirty is cleared only after the service call returns; if it throws, the record
                // stays dirty and closing will prompt again.
                NctsServiceClient.UpdateEuCustomsOffice(m_ViewObject.WrappedEntity);

                m_ViewObject.IsDirty = false;
                m_EventAggregator.GetEvent<StandingDataUpdatedEvent>().Publish(BusinessObjectSummary.Create(m_ViewObject.WrappedEntity.Id, typeof(EuCustomsOffice)));
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when trying to Update EU Customs Office.").Exception(ex));
                
                AlertUserOfFailure("update");
                return false;
            }
        }

        /// <summary>
        /// The word is put into both texts, for example "update" gives the title "Failed to update
        /// EU Customs Office".
        /// </summary>
        private void AlertUserOfFailure(string failureType)
        {
            m_MessageBoxService.Alert("Save Failed", 
                string.Format("Failed to {0} EU Customs Office", failureType), 
                string.Format("An unexpected error occurred when trying to {0} EU Customs Office. If this problem persists, please contact the CYRETIX Helpdesk.", failureType));
        }

        private bool CreateNewEuCustomsOffice()
        {            
            try
            {
                var entityIdentifier = NctsServiceClient.CreateEuCustomsOffice(m_ViewObject.WrappedEntity);
                // The new id is copied onto the wrapped entity so that the next DoSave takes the
                // update path and not a second create.
                m_ViewObject.WrappedEntity.Id = entityIdentifier.Id;
                m_ViewObject.IsDirty = false;
                // Once the record is stored, its reference is locked against editing.
                m_View.ToggleCustomsOfficeReferenceReadOnly(true);
                m_EventAggregator.GetEvent<StandingDataUpdatedEvent>().Publish(BusinessObjectSummary.Create(m_ViewObject.WrappedEntity.Id, typeof(EuCustomsOffice)));
                return true;
            }
            catch (FaultException<CustomsOfficeReferenceMustBeUniqueFault> ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when trying to Create EU Customs Office.").Exception(ex));
                m_ValidationDialogService.CheckAndNotify(new List<Common.Validation.IFailedValidationResult>
                    {
                        new Common.Validation.FailedValidationResult
                        {
                            ErrorMessage = "Reference must be unique",
                            ErrorType = Common.Validation.FailedValidationType.Error
                        }
                    });

                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when trying to Create EU Customs Office.").Exception(ex));

                AlertUserOfFailure("create");
                return false;
            }
        }

        /// <summary>
        /// The current record is saved first; if validation or saving fails, the editor keeps it
        /// and no blank record replaces it.
        /// </summary>
        private void NewCommandHandler(object obj)
        {
            if (!DoSave())
            {
                return;
            }

            NewEntity();
        }

        /// <summary>
        /// Unlocks the reference for the new record, resets the shared view object with a fresh
        /// entity and rebinds the view so that the controls show the empty record.
        /// </summary>
        public void NewEntity()
        {
            m_View.ToggleCustomsOfficeReferenceReadOnly(false);
            m_ViewObject.ResetViewObject(m_DomainEntitiesProvider.CreateSequoiaEntity<IEuCustomsOffice>());
            m_View.SetBindingSource(m_ViewObject);
        }

        #endregion Private Methods

        #region IBaseStaticDataEditorPresenter Members


        /// <summary>
        /// The retry command captures this identifier, so a retry repeats the same fetch.
        /// </summary>
        public void OpenEntity(object uniqueIdentifier)
        {
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(obj => OpenEntity(uniqueIdentifier));

            var bw = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (sender, args) =>
                {
                    // Runs on the worker thread. The identifier is cast with as, so a value that
                    // is not a string is passed as null. An exception thrown here arrives in the
                    // completion handler as args.Error.
                    args.Result = NctsServiceClient.GetEuCustomsOffice(uniqueIdentifier as string);
                },
                (sender, args) =>
                {
                    try
                    {
                        if (args.Error != null)
                        {
                            ShowErrorView(args.Error);
                        }
                        else
                        {
                            // A null result or one that is not an IEuCustomsOffice is turned into
                            // an exception and sent through the same error view as a fetch
                            // failure.
                            var customsOffice = args.Result as IEuCustomsOffice;

                            if (customsOffice == null)
                            {
                                throw new InvalidOperationException("EuCustomsOffice cannot be null");
                            }
                            
                            // load the view object
                            m_ViewObject.ResetViewObject(customsOffice);

                            m_View.SetBindingSource(m_ViewObject);
                            m_View.ToggleCustomsOfficeReferenceReadOnly(true);
                            // The busy flag set before the worker started is cleared once the
                            // record is bound.
                            m_View.IsBusy = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowErrorView(ex);
                    }
                });

            // Set before the worker starts so that the view shows it is busy for the whole fetch.
            m_View.IsBusy = true;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Logs the exception and replaces the editor with the fetch-failed error, using a fixed
        /// error code, caption and message and a button labelled Retry.
        /// </summary>
        private void ShowErrorView(Exception e)
        {
            Logger.Error(x => x.Message("An unexpected error occured when attempting to Fetch EU Customs Office").Exception(e));
            m_View.ShowError(ErrorCodes.EuCustomsOfficeFetchFailedErrorCode,
                             Resources.EuCustomsOfficeStaticDataEditorPresenterFetchFailedCaption,
                             Resources.EuCustomsOfficeStaticDataEditorPresenterFetchFailedMessage,
                             "Retry");
        }

        /// <summary>
        /// Setting cancel to true keeps the host open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            cancel = CheckForChanges();
        }

        /// <summary>
        /// Returns true to cancel the close. A clean record closes at once; Cancel keeps the editor
        /// open; Save keeps it open if the user is not authorised or the save fails; No discards
        /// the changes; any other result closes.
        /// </summary>
        private bool CheckForChanges()
        {
            if (!m_ViewObject.IsDirty)
            {
                return false;
            }
            
            var saveResult = m_MessageBoxService.PromptSave();

            switch (saveResult)
            {
                // cancel
                case PromptSaveResult.Cancel:
                    return true;

                // save
                case PromptSaveResult.Save:
                    
                    // if we aren't authorised to save...
                    if (!m_AuthorisationService.IsAuthorised("command://saveEuCustomsOffice", SaveCommand.ActionUri))
                    {
                        // don't allow the user to save unauthorised changes.
                        return true;
                    }

                    // A save that fails keeps the editor open with its unsaved changes.
                    return !DoSave();

                // No/ Discard changes
                case PromptSaveResult.No:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Nothing needs releasing after the host has closed.
        /// </summary>
        public void HostClosed()
        {
        }

        #endregion IBaseStaticDataEditorPresenter Members
    }

    /// <summary>
    /// Arguments for the country lookup command. Filter must not be null, because the handler reads
    /// its Length and calls Replace on it, and IsManualInvoke set to true always opens the dialog.
    /// </summary>
    internal class CountryLookupArgs
    {
        internal string Filter { get; set; }
        internal bool IsManualInvoke { get; set; }
    }
}

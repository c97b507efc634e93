/*
 * Guides the user through modal dialogs that choose CDS worksheets and worksheet rows, then asks
 * the remote worksheet service to map those rows into a whole declaration or a single declaration
 * item. The chosen rows stay in memory, grouped by item number, until
 * SaveDeclarationAndTransitionalData sends them with the declaration, and then headers flagged
 * AutoFinalise are finalised. Three pieces of state are shared by every flow: the selected header
 * summaries, the in-memory organised rows and the queue of already-saved transitional rows the
 * user removed. An import flow must have run before saving, and the show methods read the same
 * state to merge server data with unsaved rows. A separate flow picks worksheet rows for creating
 * stock items and reuses the header list for finalising afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.CdsWorksheet.WorksheetsSelectionDialog;
using CYRETIX.Sequoia.Client.Infrastructure.CustomExceptions;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration;
using CYRETIX.Sequoia.Client.Interface.CdsWorksheets;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData
{
    public class CdsWorksheetTransitionalDataController : ICdsWorksheetTransitionalDataController
    {
        /// <summary>
        /// Set each time the worksheet selection dialog is prepared for a declaration type, and
        /// passed to the transitional data viewer. It stays Guid.Empty until one of the declaration
        /// or item import flows reaches that dialog.
        /// </summary>
        private Guid m_InternalDeclarationTypeId;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IJobServiceClient m_JobServiceClient;
        /// <summary>
        /// Rows chosen in this session and not yet saved, one entry per declaration item number.
        /// The declaration import replaces it, the item import adds or overwrites one item, and
        /// ViewTransitionalData prunes rows the user removes.
        /// </summary>
        private IList<IOrganisedCdsWorksheetItem> m_WorksheetTransitionalData;
        /// <summary>
        /// Headers chosen so far. The declaration import replaces the list, while the item and
        /// stock flows append to it. It is read to look up a row's worksheet reference by header id
        /// and to decide which headers to auto-finalise.
        /// </summary>
        private List<CdsWorksheetHeaderMetaData> m_SelectedWorksheetHeaderSummaries;
        private ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        /// <summary>
        /// Typed by the declaring class through reflection, so log entries carry this controller's
        /// type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Rows that already exist on the server (non-empty TransitionalRowId) and that the user
        /// removed in the viewer. They are hidden from later server reads in GetTransitionalData
        /// and are sent for deletion by DeleteExistingTransitionalRows.
        /// </summary>
        private readonly List<TransitionalRowViewObject> m_TransitionalRowsToDelete = new List<TransitionalRowViewObject>();

        /// <summary>
        /// Becomes true only when ViewTransitionalData queues at least one previously saved row for
        /// deletion.
        /// </summary>
        public bool HasTransitionalRowsToRemove { get; private set; }

        /// <summary>
        /// False until some header selection has happened; after that, true when any selected
        /// header carries the AutoFinalise flag.
        /// </summary>
        public bool HasWorksheetHeadersToFinalise
        {
            get
            {
                if (m_SelectedWorksheetHeaderSummaries != null)
                {
                    return m_SelectedWorksheetHeaderSummaries.Any(x => x.AutoFinalise);
                }
                return false;
            }
        }

        /// <summary>
        /// Set to true only once a declaration or an item has been mapped from worksheet rows and
        /// passed to the managers. Any cancelled or failed step leaves it unchanged.
        /// </summary>
        public bool HasTrasnsitionalDataToSave { get; private set; }

        #region Service Access

        /// <summary>
        /// Each service client is created on first use through the factory and then cached in its
        /// field for the controller's lifetime. No service connection is made until a flow actually
        /// needs one.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        private ICdsWorksheetServiceClient CdsWorksheetServiceClient
        {
            get { return m_CdsWorksheetServiceClient ?? (m_CdsWorksheetServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>()); }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        #endregion

        /// <summary>
        /// Only stores the injected dependencies. No dialogs are shown and no service clients are
        /// created here.
        /// </summary>
        public CdsWorksheetTransitionalDataController(IUnityContainer unityContainer,
                                                      IModalDialogService modalDialogService,
                                                      ILookupDialogService lookupDialogService,
                                                      IMessageBoxService messageBoxService,
                                                      IDomainEntitiesProvider domainEntitiesProvider,
                                                      ISequoiaEntityLookupService lookupService,
                                                      IServiceClientFactory serviceClientFactory,
                                                      IValidationDialogService validationDialogService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            ValidationDialogService = validationDialogService;
            UnityContainer = unityContainer;
            ModalDialogService = modalDialogService;
            LookupDialogService = lookupDialogService;
            MessageBoxService = messageBoxService;
        }

        #region ICdsWorksheetTransitionalDataController Implementation

        /// <summary>
        /// Returns null as soon as any step is declined or fails: the declaration type check, the
        /// header dialog, the row dialog or the service mapping. Both shared fields are overwritten
        /// before later steps run, so a cancel at the row dialog still leaves the new header list
        /// in place and the row data set to null.
        /// </summary>
        public ICdsDeclaration GetDeclarationPopulatedFromWorksheets(ICdsDeclaration declaration, params ICdsDeclarationManager[] managersToInvoke)
        {
            if (!CheckTransitionalDataAvailableForDeclarationType(declaration.InternalDeclarationType))
            {
                return null;
            }

            // Read from the incoming declaration before mapping, because the declaration that gets
            // stripped later is the newly mapped one, not the one passed in.
            bool isOfflineAssociated = declaration.AssociatedOfflineExportDeclarationId.HasValue;

            IEntityIdentifier associatedJobHeaderEntityIdentifier;
            // A saved declaration (non-empty Id) gets its job from the entity linking service. An
            // unsaved one uses its Parent when that is an entity identifier and null otherwise, in
            // which case no customer account is passed to the selection dialog.
            if (declaration.Id != Guid.Empty)
            {
                var declarationEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declaration.Id);
                associatedJobHeaderEntityIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(declarationEntityIdentifier);
            }
            else
            {
                associatedJobHeaderEntityIdentifier = declaration.Parent as IEntityIdentifier;
            }

            // This flow replaces any earlier header selection, unlike the item and stock flows,
            // which append to it.
            m_SelectedWorksheetHeaderSummaries = GetWorksheetHeadersToImportIntoDeclaration(declaration.InternalDeclarationType, associatedJobHeaderEntityIdentifier, "grid://availableWorksheets", false);
            if (m_SelectedWorksheetHeaderSummaries == null || !m_SelectedWorksheetHeaderSummaries.Any())
            {
                return null;
            }
            m_WorksheetTransitionalData = GetOrganisedWorksheetRowsToImportIntoCdsDeclaration(m_SelectedWorksheetHeaderSummaries);
            if (m_WorksheetTransitionalData == null || !m_WorksheetTransitionalData.Any())
            {
                return null;
            }
            var cdsDeclaration = GetCdsDeclarationPopulatedFromWorksheetRows(m_WorksheetTransitionalData);
            if (cdsDeclaration == null)
            {
                return null;
            }
            // Managers run in the order given, and each updates the mapped declaration rather than
            // the one passed in. With no managers passed, this loop does nothing.
            foreach (var cdsDeclarationManager in managersToInvoke)
            {
                cdsDeclarationManager.PerformManualUpdate(cdsDeclaration);
            }

            HasTrasnsitionalDataToSave = true;

            // For a declaration linked to an offline export declaration, the four parts cleared
            // below are dropped from the mapped result after the managers have run.
            if (isOfflineAssociated)
            {
                RemoveDataNotRequiredForOleAssociatedDeclaration(cdsDeclaration);
            }

            return cdsDeclaration;
        }

        private void RemoveDataNotRequiredForOleAssociatedDeclaration(ICdsDeclaration cdsDeclaration)
        {
            cdsDeclaration.AncillaryCharges = null;
            cdsDeclaration.ValueBuildUp = null;
            cdsDeclaration.TotalNetMass = null;
            cdsDeclaration.WarehouseSite = null;
        }

        /// <summary>
        /// The row selection dialog returns the rows grouped by item. A result of any other type
        /// becomes null through the cast, which the caller treats the same as a cancel. The last
        /// settings argument is false here and true in the stock item flow.
        /// </summary>
        private IList<IOrganisedCdsWorksheetItem> GetOrganisedWorksheetRowsToImportIntoCdsDeclaration(IList<CdsWorksheetHeaderMetaData> selectedWorksheetHeaderSummaries)
        {
            var presenter = UnityContainer.Resolve<ICdsWorksheetRowSelectionPresenter>();
            presenter.SetupPresenter(selectedWorksheetHeaderSummaries.Select(x => x.WorksheetIdentifier).ToList(),
                                     new CdsWorksheetRowSelectionPresenterSettings(Resources.CdsWorksheetTransitionalDataControllerForCdsDeclarationCaption,
                                     Resources.CdsWorksheetTransitionalDataControllerForCdsDeclarationTitle,
                                     Resources.CdsWorksheetTransitionalDataControllerForCdsDeclarationDescription,
                                     false));

            object result;
            if (ModalDialogService.ShowDialog(presenter, out result) == MessageDialogResult.OK)
            {
                return result as IList<IOrganisedCdsWorksheetItem>;
            }


            return null;
        }

        /// <summary>
        /// Any exception from the mapping call is logged and shown to the user, and null is
        /// returned so the caller stops without changing state flags.
        /// </summary>
        private ICdsDeclaration GetCdsDeclarationPopulatedFromWorksheetRows(IList<IOrganisedCdsWorksheetItem> worksheetTransitionalData)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking CDS Worksheet service to MapOrganisedWorksheetRowsToCdsDeclaration"));
                var cdsDeclaration = CdsWorksheetServiceClient.MapOrganisedWorksheetRowsToCdsDeclaration(worksheetTransitionalData);
                return cdsDeclaration;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to map Worksheet Rows to a CDS Declaration").Exception(ex));
                MessageBoxService.Alert(Resources.CdsWorksheetTransitionalDataControllerMapOrganisedWorksheetRowsToCdsDeclarationCaption,
                                        Resources.CdsWorksheetTransitionalDataControllerMapOrganisedWorksheetRowsToCdsDeclarationMessage,
                                        Resources.CdsWorksheetTransitionalDataControllerMapOrganisedWorksheetRowsToCdsDeclarationDetail,
                                        DialogIcon.Error);

                return null;
            }
        }

        /// <summary>
        /// Returns true when the type id is an export type, or when its Code is one of the two
        /// codes listed below. In every other case it alerts and returns false. For example, an
        /// import type whose code is not in the list shows the message and blocks the flow.
        /// </summary>
        private bool CheckTransitionalDataAvailableForDeclarationType(ICdsInternalDeclarationTypeLookup declarationType)
        {
            if (CdsDeclarationTypeFunctions.IsDeclarationExportType(declarationType.Id))
            {
                return true;
            }

            var declarationTypesNotApplicable = new[] { "IFD", "ISD" };
            if (declarationTypesNotApplicable.Contains(declarationType.Code))
            {
                return true;
            }

            MessageBoxService.Alert(Resources.WorksheetMenuCaption,
                                    Resources.WorksheetsNotApplicableForDeclarationTypeMessage,
                                    null);
            return false;
        }

        /// <summary>
        /// Finds the customer account of the linked job and passes it to the worksheet selection
        /// dialog. If the job service or lookup throws, the user is alerted and null is returned,
        /// which callers treat as no selection. A job that is not found gives a null account, and
        /// the dialog is still shown.
        /// </summary>
        private List<CdsWorksheetHeaderMetaData> GetWorksheetHeadersToImportIntoDeclaration(ICdsInternalDeclarationTypeLookup declarationType, IEntityIdentifier associatedJobHeaderIdentifier, string gridBuilderName, bool calledFromWorksheetItem)
        {
            IAccountLookup customerAccount = null;
            if (associatedJobHeaderIdentifier != null && associatedJobHeaderIdentifier.Id != Guid.Empty)
            {
                try
                {
                    var associatedJob = JobServiceClient.GetJob(associatedJobHeaderIdentifier.Id, m_DomainEntitiesProvider);
                    // The account is fetched by formatting the job's CustomerAccountId into the
                    // lookup filter string.
                    customerAccount = associatedJob == null
                                          ? null
                                          : m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", associatedJob.CustomerAccountId));
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when trying to get the associated Job Header from the Job Service")
                                  .Exception(ex));

                    MessageBoxService.Alert(Resources.CdsWorksheetTransitionalDataControllerGetJobCaption,
                                            Resources.CdsWorksheetTransitionalDataControllerGetJobMessage,
                                            Resources.CdsWorksheetTransitionalDataControllerGetJobDetail,
                                            DialogIcon.Error);

                    return null;
                }
            }

            // Stored before the dialog opens, so it reflects the most recent selection attempt
            // even if the user then cancels.
            m_InternalDeclarationTypeId = declarationType.Id;

            var presenter = UnityContainer.Resolve<ICdsWorksheetsSelectionPresenter>();
            presenter.Initialize(GetWorksheetType(declarationType), customerAccount, gridBuilderName, calledFromWorksheetItem);

            object result;
            if (ModalDialogService.ShowDialog(presenter, out result) == MessageDialogResult.OK)
            {
                // A result that is not a list of worksheet summaries is treated as a cancel.
                var selectedWorksheetRowSummaries = result as IList<AvailableWorksheetSummaryViewObject>;
                if (selectedWorksheetRowSummaries == null)
                {
                    return null;
                }

                // Each chosen summary becomes header metadata, with its header id turned into a
                // worksheet header entity identifier.
                return selectedWorksheetRowSummaries.Select(x => new CdsWorksheetHeaderMetaData { WorksheetIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(x.WorksheetHeaderId), WorksheetReference = x.WorksheetReference, AutoFinalise = x.AutoFinalise }).ToList();
            }

            return null;
        }

        /// <summary>
        /// Any type that is not recognised as an import type, including export types, gets "CDS
        /// Export".
        /// </summary>
        private string GetWorksheetType(ICdsInternalDeclarationTypeLookup declarationType)
        {
            if (!CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationType.Id))
            {
                return "CDS Export";       
            }

            return "CDS Import";
        }

        /// <summary>
        /// Requires an earlier import flow to have set the in-memory rows; otherwise it throws
        /// InvalidOperationException. An empty but non-null list still goes to the service.
        /// Auto-finalising runs only after the save returns without an exception. Every handled
        /// fault returns null, except the UCR/part fault, which is rethrown as a domain exception
        /// for the caller to handle.
        /// </summary>
        public CdsSaveDeclarationResultInformation SaveDeclarationAndTransitionalData(ICdsDeclaration declaration)
        {
            if (m_WorksheetTransitionalData == null)
            {
                throw new InvalidOperationException("There is no transitional data to save");
            }

            try
            {
                var saveResult = CdsWorksheetServiceClient.SaveDeclarationAndTransitionalData(declaration,
                                                                                               m_WorksheetTransitionalData);

                AutoFinaliseWorksheetHeaders();

                return saveResult;
            }
            catch (FaultException<CdsDeclarationValidationFault> fex)
            {
                // Each server validation message becomes an Alert-type failed validation result
                // for the validation dialog.
                ValidationDialogService.CheckAndNotify(fex.Detail.ValidationErrors.Select(validationError => new FailedValidationResult { ErrorMessage = validationError, ErrorType = FailedValidationType.Alert }).Cast<IFailedValidationResult>().ToList());
            }
            catch (FaultException<DeclarationUcrAndPartCombinationAlreadyUsedFault> ex)
            {
                throw new DeclarationUcrAndPartCombinationAlreadyUsedException(ex.Message, ex);
            }

            catch (FaultException<UnableToLinkCdsDeclarationToAgentInventoryFault>)
            {
                MessageBoxService.Alert(Resources.SaveCdsDeclarationMessageCaption,
                                        Resources.SaveCdsDeclarationMessageInstruction,
                                        Resources.SaveCdsDeclarationHandleUnableToLinkCdsDeclarationToAgentInventoryFaultExplanation);
            }
            catch (FaultException<CdsDeclarationUpdateConflictFault>)
            {
                MessageBoxService.Alert(Resources.SaveCdsDeclarationMessageCaption,
                                        Resources.SaveCdsDeclarationMessageInstruction,
                                        Resources.SaveCdsDeclarationRecordAlreadyUpdatedMessageText);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred on save")
                                  .Exception(ex));

                MessageBoxService.Alert(Resources.SaveCdsDeclarationMessageCaption,
                                        Resources.SaveCdsDeclarationUnexpectedErrorMessageInstruction,
                                        Resources.SaveCdsDeclarationUnexpectedErrorMessageText);
            }

            return null;
        }

        /// <summary>
        /// Failures here are logged and shown but not rethrown, so a successful save result still
        /// reaches the caller.
        /// </summary>
        private void AutoFinaliseWorksheetHeaders()
        {
            try
            {
                // The service is called only when at least one selected header carries the
                // AutoFinalise flag.
                var worksheetHeadersToFinalise = m_SelectedWorksheetHeaderSummaries.Where(x => x.AutoFinalise).Select(x => x.WorksheetIdentifier).ToList();
                if (worksheetHeadersToFinalise.Any())
                {
                    CdsWorksheetServiceClient.AutoFinaliseCompletedWorksheets(worksheetHeadersToFinalise);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to auto finalise Worksheet Headers.").Exception(ex));
                MessageBoxService.Alert(Resources.AutoFinaliseWorksheetFailedCaption,
                                        Resources.AutoFinaliseWorksheetFailedMessage,
                                        Resources.AutoFinaliseWorksheetFailedDetail);
            }
        }

        /// <summary>
        /// For an unsaved declaration, only in-memory rows can be shown. For a saved one, server
        /// rows (minus rows queued for deletion) are shown, and in-memory rows are shown only when
        /// the server returns none. Unlike ShowItemTransitionalData, the two sources are not merged
        /// here.
        /// </summary>
        public void ShowDeclarationTransitionalData(IEntityIdentifier declarationIdentifier)
        {
            if (declarationIdentifier == null || declarationIdentifier.Id == Guid.Empty)
            {
                if (m_WorksheetTransitionalData == null || !m_WorksheetTransitionalData.Any())
                {
                    ShowNoTransitionalDataToDisplayMessage();
                    return;
                }

                ShowTransitionalDataFromMemory(m_WorksheetTransitionalData);
                return;
            }

            var transitionalData = GetTransitionalData(declarationIdentifier);

            if (transitionalData == null || !transitionalData.Any())
            {
                if (m_WorksheetTransitionalData != null && m_WorksheetTransitionalData.Any())
                {
                    ShowTransitionalDataFromMemory(m_WorksheetTransitionalData);
                }
                else
                {
                    ShowNoTransitionalDataToDisplayMessage();
                }
                return;
            }

            ViewTransitionalData(transitionalData);
        }

        private void ShowNoTransitionalDataToDisplayMessage()
        {
            var captionToDisplay = Resources.TransitionalDataNoDataToDisplayCaption;
            var messageToDisplay = Resources.TransitionalDataNoDataToDisplayMessage;

            string explanationToDisplay = Resources.TransitionalDataNoDataToDisplayExpalination;
            MessageBoxService.Alert(captionToDisplay, messageToDisplay, explanationToDisplay);
        }

        /// <summary>
        /// Flattens each organised item into one display row per worksheet row, then opens the
        /// viewer.
        /// </summary>
        private void ShowTransitionalDataFromMemory(IList<IOrganisedCdsWorksheetItem> worksheetTransitionalData)
        {
            var transitionalData = new List<TransitionalRowInformation>();

            foreach (var organisedCdsWorksheetItem in worksheetTransitionalData)
            {
                transitionalData.AddRange(GetTransitionalRowInformationFromOrganisedWorksheetItem(organisedCdsWorksheetItem));
            }

            ViewTransitionalData(transitionalData);
        }

        /// <summary>
        /// Copies mass, statistical value, unit price, quantity and total value from each worksheet
        /// row into a new transitional row entity. The row's header must be in the selected header
        /// list, because First throws InvalidOperationException when no header id matches.
        /// </summary>
        private List<TransitionalRowInformation> GetTransitionalRowInformationFromOrganisedWorksheetItem(IOrganisedCdsWorksheetItem organisedCdsWorksheetItem)
        {
            var transitionalRows = new List<TransitionalRowInformation>();

            foreach (var cdsWorksheetRow in organisedCdsWorksheetItem.Rows)
            {
                // Every row of an organised item is shown under that item's number.
                var itemNumber = organisedCdsWorksheetItem.ItemNumber;

                var currentWorksheetHeaderSummary = m_SelectedWorksheetHeaderSummaries.First(x => x.WorksheetIdentifier.Id == cdsWorksheetRow.WorksheetHeader.Id);

                var transitionalRow = m_DomainEntitiesProvider.CreateSequoiaEntity<ITransitionalRow>();
                transitionalRow.ItemGrossMass = cdsWorksheetRow.GrossMass;
                transitionalRow.ItemNetMass = cdsWorksheetRow.NetMass;
                transitionalRow.ItemStatisticalValue = cdsWorksheetRow.StatisticalValue;
                transitionalRow.UnitPrice = cdsWorksheetRow.UnitPrice;
                transitionalRow.Quantity = cdsWorksheetRow.Quantity;
                transitionalRow.TotalValue = cdsWorksheetRow.TotalValue;

                var transitionalRowInformation = new TransitionalRowInformation
                                                    {
                                                        ItemNumber = itemNumber,
                                                        WorksheetReference = currentWorksheetHeaderSummary.WorksheetReference,
                                                        TransitionalRow = transitionalRow,
                                                        WorksheetRow = cdsWorksheetRow
                                                    };

                transitionalRows.Add(transitionalRowInformation);
            }

            return transitionalRows;
        }

        private void ShowNoTransitionalDataToDisplayForItemMessage()
        {
            var captionToDisplay = Resources.TransitionalDataNoDataToDisplayCaption;
            var messageToDisplay = Resources.TransitionalDataNoDataToDisplayMessage;

            string explanationToDisplay = Resources.NoTransitionalDataToDisplayForItemExplanation;
            MessageBoxService.Alert(captionToDisplay, messageToDisplay, explanationToDisplay);
        }
        
        /// <summary>
        /// Starts with an empty list so that, if the service call throws, callers receive no rows
        /// rather than null after the alert. Server rows that match queued deletions are removed,
        /// so a row removed earlier in the session stays hidden.
        /// </summary>
        private IList<TransitionalRowInformation> GetTransitionalData(IEntityIdentifier declarationIdentifier)
        {
            IList<TransitionalRowInformation> transitionalData = new List<TransitionalRowInformation>();
            try
            {
                transitionalData = CdsWorksheetServiceClient.GetTransitionalData(declarationIdentifier);

                foreach (var rowPendingDeletion in m_TransitionalRowsToDelete)
                {
                    // Queued rows are matched to server rows by worksheet row id, and only the
                    // first match is removed for each queued row.
                    var transitionalRowToRemove = transitionalData.FirstOrDefault(x => x.TransitionalRow.WorksheetRowId == rowPendingDeletion.WorksheetRowId);
                    if (transitionalRowToRemove != null)
                    {
                        transitionalData.Remove(transitionalRowToRemove);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred on GetTransitionalData")
                                  .Exception(ex));

                MessageBoxService.Alert(Resources.CdsWorksheetTransitionalDataControllerGetTransitionalDataCaption,
                                        Resources.CdsWorksheetTransitionalDataControllerTransitionalDataMessage,
                                        Resources.CdsWorksheetTransitionalDataControllerTransitionalDataDetail);
            }

            return transitionalData;
        }

        /// <summary>
        /// On OK the dialog returns the rows the user chose to remove. Those with a
        /// TransitionalRowId already exist on the server and are queued for deletion at save time.
        /// Those without one exist only in memory and are taken out of the in-memory data straight
        /// away.
        /// </summary>
        private void ViewTransitionalData(IList<TransitionalRowInformation> transitionalRows)
        {
            var presenter = UnityContainer.Resolve<ICdsTransitionalDataPresenter>();

            var information = transitionalRows.Select(transitionalRow => new CdsWorksheetTransitionRowInformation
                                                {
                                                    TransitionalRow = transitionalRow.TransitionalRow,
                                                    ItemNumber = transitionalRow.ItemNumber,
                                                    WorksheetReference = transitionalRow.WorksheetReference,
                                                    WorksheetRow = transitionalRow.WorksheetRow,
                                                }).ToList();

            presenter.SetupPresenter(information, m_InternalDeclarationTypeId);
            object result;
            if (ModalDialogService.ShowDialog(presenter, out result) == MessageDialogResult.OK)
            {
                var transitionRowsToRemove = result as List<TransitionalRowViewObject>;

                if (transitionRowsToRemove == null)
                {
                    return;
                }
                
                var transitionalRowsSavedPreviously =
                    transitionRowsToRemove.Where(x => x.TransitionalRowId != Guid.Empty).ToList();
                
                if (transitionalRowsSavedPreviously.Any())
                {
                    m_TransitionalRowsToDelete.AddRange(transitionalRowsSavedPreviously);
                    HasTransitionalRowsToRemove = true;
                }

                // Rows with an empty TransitionalRowId are the unsaved ones, so they are taken out
                // of the in-memory data below.
                var worksheetRowsToRemove = transitionRowsToRemove.Where(x => x.TransitionalRowId == Guid.Empty).ToList();
                if (worksheetRowsToRemove.Any())
                {
                    foreach (var row in worksheetRowsToRemove)
                    {
                        var rowId = row.WorksheetRowId;
                        // Finds the in-memory item that owns the row by row id; First throws if no
                        // item holds it. When the last row of an item goes, the item itself is
                        // dropped, so it is neither saved nor shown. For example, if item 3 had
                        // one row and that row is removed, item 3's entry disappears.
                        var worksheet = m_WorksheetTransitionalData.First(x => x.Rows.Any(y => y.Id == rowId));
                        worksheet.Rows.Remove(worksheet.Rows.First(x => x.Id == rowId));

                        if (!worksheet.Rows.Any())
                        {
                            m_WorksheetTransitionalData.Remove(worksheet);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when no saved rows are queued. Otherwise it sends identifiers for every
        /// queued row in a single service call, through the client field directly rather than the
        /// lazy property.
        /// </summary>
        public void DeleteExistingTransitionalRows()
        {
            if (!m_TransitionalRowsToDelete.Any())
            {
                return;
            }

            IList<IEntityIdentifier> transitionalRows = new List<IEntityIdentifier>();
            foreach (var transitionalRowViewObject in m_TransitionalRowsToDelete)
            {
                transitionalRows.Add(m_DomainEntitiesProvider.MakeEntityIdentifier<ITransitionalRow>(transitionalRowViewObject.TransitionalRowId));
            }
            
            m_CdsWorksheetServiceClient.DeleteTransitionalRows(transitionalRows);
        }

        /// <summary>
        /// Headers chosen here are appended to the shared list, so worksheet references for rows
        /// imported earlier can still be found. The chosen row replaces whatever rows the item
        /// number already had. For example, if item 2 held three rows from a declaration import,
        /// afterwards it holds only the one row picked here.
        /// </summary>
        public ICdsDeclarationItem GetCdsDeclarationItemPopulatedFromWorksheetRow(ICdsDeclarationItem currentItem, IEntityIdentifier parentIdentifier, ICdsInternalDeclarationTypeLookup declarationTypeLookup, params ICdsDeclarationManager[] managersToInvoke)
        {
            if (!CheckTransitionalDataAvailableForDeclarationType(declarationTypeLookup))
            {
                return null;
            }

            var selectedWorksheetHeaderSummaries = GetWorksheetHeadersToImportIntoDeclaration(declarationTypeLookup, parentIdentifier, "grid://availableWorksheetsForItemGridBuilderName", true);
            if (selectedWorksheetHeaderSummaries == null || !selectedWorksheetHeaderSummaries.Any())
            {
                return null;
            }

            // Created on demand when no earlier flow has set the header list.
            if (m_SelectedWorksheetHeaderSummaries == null)
            {
                m_SelectedWorksheetHeaderSummaries = new List<CdsWorksheetHeaderMetaData>();
            }
            foreach (var selectedWorksheetHeaderSummary in selectedWorksheetHeaderSummaries)
            {
                m_SelectedWorksheetHeaderSummaries.Add(selectedWorksheetHeaderSummary);
            }

            var mappedRowDetails = GetMappedWorksheetRowToImportIntoCdsDeclarationItem(selectedWorksheetHeaderSummaries, currentItem);
            if (mappedRowDetails == null)
            {
                return null;
            }

            // Created on demand so an item can be imported without a prior whole-declaration
            // import, which also lets a later save pass its null check.
            if (m_WorksheetTransitionalData == null)
            {
                m_WorksheetTransitionalData = new List<IOrganisedCdsWorksheetItem>();
            }

            // In-memory entries are matched to the declaration item by item number alone.
            var existingWorksheetItem = m_WorksheetTransitionalData.FirstOrDefault(x => x.ItemNumber == currentItem.ItemNumber);
            if (existingWorksheetItem == null)
            {
                existingWorksheetItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IOrganisedCdsWorksheetItem>();
                existingWorksheetItem.ItemNumber = currentItem.ItemNumber;
                m_WorksheetTransitionalData.Add(existingWorksheetItem);
            }

            // Replaces rather than appends, so each item number carries exactly the one row picked
            // in this dialog.
            existingWorksheetItem.Rows = new List<ICdsWorksheetRow> { mappedRowDetails.SelectedCdsWorksheetRow };

            // Managers update the item mapped by the dialog, not the item that was passed in.
            foreach (var cdsDeclarationManager in managersToInvoke)
            {
                cdsDeclarationManager.PerformManualUpdate(mappedRowDetails.MappedCdsDeclarationItem);
            }

            HasTrasnsitionalDataToSave = true;

            return mappedRowDetails.MappedCdsDeclarationItem;
        }

        /// <summary>
        /// Only the first selected header is passed to the row dialog. The caller guarantees at
        /// least one, because an empty selection returns earlier. A result of any other type
        /// becomes null and is treated as a cancel.
        /// </summary>
        private MappedDeclarationItemContext GetMappedWorksheetRowToImportIntoCdsDeclarationItem(IList<CdsWorksheetHeaderMetaData> selectedWorksheetHeaderSummaries, ICdsDeclarationItem itemToUpdate)
        {
            var presenter = UnityContainer.Resolve<ICdsWorksheetRowSelectionForItemPresenter>();
            presenter.SetupPresenter(selectedWorksheetHeaderSummaries.First().WorksheetIdentifier, itemToUpdate);
            object result;
            if (ModalDialogService.ShowDialog(presenter, out result) == MessageDialogResult.OK)
            {
                return result as MappedDeclarationItemContext;
            }

            return null;
        }

        /// <summary>
        /// For an unsaved declaration, only in-memory rows for the item are shown. For a saved one,
        /// server rows for the item number are combined with any unsaved in-memory rows for that
        /// same item. When neither source has rows, the item-specific message is shown.
        /// </summary>
        public void ShowItemTransitionalData(IEntityIdentifier cdsDeclarationIdentifier, int itemNumber)
        {
            if (cdsDeclarationIdentifier == null || cdsDeclarationIdentifier.Id == Guid.Empty)
            {
                // The null-conditional guard covers the case where no import has run yet in this
                // session.
                var cdsWorksheetRowSelectionForItemResultt = m_WorksheetTransitionalData?.FirstOrDefault(x => x.ItemNumber == itemNumber);
                if (cdsWorksheetRowSelectionForItemResultt != null && cdsWorksheetRowSelectionForItemResultt.Rows.Any())
                {
                    ShowTransitionalDataFromMemory(new List<IOrganisedCdsWorksheetItem> { cdsWorksheetRowSelectionForItemResultt });
                    return;
                }

            }
            else
            {
                // GetTransitionalData never returns null, so filtering by item number is always
                // possible here, even after a service failure.
                var items = GetTransitionalData(cdsDeclarationIdentifier).Where(x => x.ItemNumber == itemNumber).ToList();

                var transitionalItem = m_WorksheetTransitionalData?.FirstOrDefault(x => x.ItemNumber == itemNumber);
                
                if(transitionalItem != null)
                {
                    items.AddRange(GetTransitionalRowInformationFromOrganisedWorksheetItem(transitionalItem));
                }

                if (items.Any())
                {
                    ViewTransitionalData(items);
                    return;
                }
            }

            

            ShowNoTransitionalDataToDisplayForItemMessage();
        }

        /// <summary>
        /// Lets the user pick headers for the customer and then rows from them. The headers are
        /// appended to the shared list only when rows were actually chosen, so a cancel leaves
        /// shared state untouched. The in-memory declaration rows are never changed by this flow.
        /// </summary>
        public IList<ICdsWorksheetRow> GetWorksheetRowsToCreateStockItemsFor(string customerShortCode)
        {
            var selectedWorksheetHeaderSummaries = GetWorksheetHeadersToUseForCreatingStockItemsFor(customerShortCode, "grid://availableWorksheets");
            if (selectedWorksheetHeaderSummaries == null || !selectedWorksheetHeaderSummaries.Any())
            {
                return null;
            }

            IList<ICdsWorksheetRow> worksheetRows = DoGetWorksheetRowsToCreateStockItemsFor(selectedWorksheetHeaderSummaries);
            if (worksheetRows == null || !worksheetRows.Any())
            {
                return null;
            }

            if (m_SelectedWorksheetHeaderSummaries == null)
            {
                m_SelectedWorksheetHeaderSummaries = new List<CdsWorksheetHeaderMetaData>();
            }
            m_SelectedWorksheetHeaderSummaries.AddRange(selectedWorksheetHeaderSummaries);

            return worksheetRows;
        }

        /// <summary>
        /// Same row dialog as the declaration flow, but with stock item captions and the last
        /// settings flag set to true. A result that is not a list of worksheet rows is treated as a
        /// cancel.
        /// </summary>
        private IList<ICdsWorksheetRow> DoGetWorksheetRowsToCreateStockItemsFor(IList<CdsWorksheetHeaderMetaData> selectedWorksheetHeaderSummaries)
        {
            var presenter = UnityContainer.Resolve<ICdsWorksheetRowSelectionPresenter>();
            presenter.SetupPresenter(selectedWorksheetHeaderSummaries.Select(x => x.WorksheetIdentifier).ToList(),
                                     new CdsWorksheetRowSelectionPresenterSettings(Resources.CdsWorksheetTransitionalDataControllerForStockItemsCaption,
                                     Resources.CdsWorksheetTransitionalDataControllerForStockItemsTitle,
                                     Resources.CdsWorksheetTransitionalDataControllerForStockItemsDescription,
                                     true));

            object result;
            if (ModalDialogService.ShowDialog(presenter, out result) == MessageDialogResult.OK)
            {
                return result as IList<ICdsWorksheetRow>;
            }


            return null;
        }

        /// <summary>
        /// An unknown short code logs a warning and returns null without showing a dialog. The
        /// worksheet type is fixed to "CDS Import" no matter which declaration type is current.
        /// </summary>
        private IList<CdsWorksheetHeaderMetaData> GetWorksheetHeadersToUseForCreatingStockItemsFor(string customerShortCode, string gridBuilderName)
        {
            // The short code is supplied as a format argument to the lookup filter rather than
            // being formatted into the string here.
            var customerAccount = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", new object[] { customerShortCode});
            if (customerAccount == null)
            {
                Logger.Warn(x => x.Message("Unable to obtain Customer with ShortCode: [{0}] to be able to populate stock items for.", customerShortCode));
                return null;
            }

            var presenter = UnityContainer.Resolve<ICdsWorksheetsSelectionPresenter>();
            presenter.Initialize("CDS Import", customerAccount, gridBuilderName, false);
            
            object result;
            if (ModalDialogService.ShowDialog(presenter, out result) == MessageDialogResult.OK)
            {
                // A result that is not a list of worksheet summaries is treated as a cancel.
                var selectedWorksheetRowSummaries = result as IList<AvailableWorksheetSummaryViewObject>;
                if (selectedWorksheetRowSummaries == null)
                {
                    return null;
                }

                return selectedWorksheetRowSummaries.Select(x => new CdsWorksheetHeaderMetaData { WorksheetIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(x.WorksheetHeaderId), WorksheetReference = x.WorksheetReference, AutoFinalise = x.AutoFinalise }).ToList();
            }

            return null;
        }
        
        /// <summary>
        /// Unlike AutoFinaliseWorksheetHeaders, this calls the service even when no header is
        /// flagged. It also rethrows after logging, leaving the user-facing report to the caller.
        /// </summary>
        public void FinaliseWorksheetHeadersAfterStockRecordSaved()
        {
            try
            {
                var worksheetHeadersToFinalise = m_SelectedWorksheetHeaderSummaries.Where(x => x.AutoFinalise).Select(x => x.WorksheetIdentifier);
                CdsWorksheetServiceClient.AutoFinaliseCompletedWorksheets(worksheetHeadersToFinalise.ToList());
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to finalise worksheets").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Used only to show server validation messages when a save fails validation.
        /// </summary>
        protected IValidationDialogService ValidationDialogService;

        #endregion

        #region Dependency Properties

        protected IUnityContainer UnityContainer { get; private set; }

        protected IModalDialogService ModalDialogService { get; private set; }

        protected ILookupDialogService LookupDialogService { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Carries each selected header between the dialogs and service calls: the identifier used
        /// for service calls and row lookups, the reference shown beside each row, and the flag
        /// that decides auto-finalisation.
        /// </summary>
        private class CdsWorksheetHeaderMetaData
        {
            public IEntityIdentifier WorksheetIdentifier { get; set; }
            public string WorksheetReference { get; set; }
            public bool AutoFinalise { get; set; }
        }

        #endregion
    }
}

/*
 * Turns groups of stock removals into out-of-warehouse declarations and records the outcome
 * against each removal. DeclareRemovals looks up the warehouse authorisation for each builder data
 * entry and sends it down one of two paths. The CDS path hands the entry to
 * RemovalGroupToDeclarationCdsImpl. The other path picks a declaration type code, resolves badge
 * and type lookups, asks the declaration builder service for declarations, then creates each one,
 * links its items to removals and may send it. Both paths run inside an ambient transaction and
 * turn faults into a DeclarationBuildError state on every removal under the stock header, written
 * through the data provider's SetRemovalState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CustomsWarehousingService.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.DeclarationBuilderService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// Keeps only the service clients and providers set in the constructor, all readonly, so no
    /// state carries over from one DeclareRemovals call to the next.
    /// </summary>
    public class RemovalGroupToDeclaration : IRemovalGroupToDeclaration
    {
        /// <summary>
        /// A single static logger shared by all instances; reflection on the method running the
        /// static initialiser yields this class as the logger's type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IDeclarationBuilderServiceClient m_DeclarationBuilderServiceClient;
        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IWarehouseConfigurationServiceClient m_WarehouseConfigurationServiceClient;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ITransactionFactory m_TransactionFactory;

        public RemovalGroupToDeclaration(IServiceClientFactory serviceClientFactory, ICustomsWarehousingDataProvider customsWarehousingDataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IWarehouseConfigurationServiceClient warehouseConfigurationServiceClient, IUnityContainer unityContainer, ITransactionFactory transactionFactory)
        {
            // The three service clients come from the factory, while the other dependencies are
            // used as passed in; the factory itself is also kept so the CDS path can build its own
            // helper.
            m_DeclarationBuilderServiceClient = serviceClientFactory.GetServiceClient<IDeclarationBuilderServiceClient>();
            m_DeclarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

            // Gives the declaration client a fresh credential entity when it has none, so it is
            // not left null before declarations are created or sent.
            if (m_DeclarationServiceClient.Credential == null)
            {
                m_DeclarationServiceClient.Credential = domainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            }

            m_CustomsWarehousingDataProvider = customsWarehousingDataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_WarehouseConfigurationServiceClient = warehouseConfigurationServiceClient;
            m_UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
            m_TransactionFactory = transactionFactory;
            

        }

        #region IRemovalGroupToDeclaration Members

        /// <summary>
        /// Initiates the sequence of events to turn a group of StockItem Removals into a Declaration. 
        /// 
        /// This will delegate to the DeclarationBuilderService to attempt to build the Declaration, then 
        /// call the DeclarationService to create it, recording any returned BuildErrors against the removals
        /// 
        /// </summary>
        public void DeclareRemovals(IList<IStockRemovalDeclarationBuilderData> request, Guid defaultBadgeId)
        {
            // One list shared across every iteration: the non-CDS path appends entries whose
            // declaration type cannot be determined and then marks all entries gathered so far.
            IList<IStockRemovalDeclarationBuilderData> filteredRsponse = new List<IStockRemovalDeclarationBuilderData>();
            foreach (IStockRemovalDeclarationBuilderData stockRemovalDeclarationBuilderData in request)
            {
                string warehouseAuthorisation = stockRemovalDeclarationBuilderData.StockHeader.WarehouseAuthorisationLookup.WarehouseAuthorisation;
                // This lookup sits outside the per-entry error handling, so a failure here ends
                // the loop and leaves the remaining entries unprocessed.
                IAuthorisation authorisation = m_WarehouseConfigurationServiceClient.GetAuthorisation(warehouseAuthorisation);
                // The authorisation's DeclareRemovalsToCds flag alone decides the path; errors
                // inside either Process method are caught there, so one failing entry does not
                // stop the next.
                if (authorisation.DeclareRemovalsToCds)
                {
                    ProcessCdsRemovals(defaultBadgeId, stockRemovalDeclarationBuilderData, authorisation);
                }
                else
                {
                    ProcessChiefRemovals(defaultBadgeId, stockRemovalDeclarationBuilderData, filteredRsponse);
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds, creates and possibly sends declarations for one entry on the non-CDS path,
        /// catching every exception so the entry's removals end up in DeclarationBuildError with a
        /// message instead of the failure reaching DeclareRemovals.
        /// </summary>
        private void ProcessChiefRemovals(Guid defaultBadgeId, IStockRemovalDeclarationBuilderData stockRemovalDeclarationBuilderData, IList<IStockRemovalDeclarationBuilderData> filteredRsponse)
        {
            try
            {
                string outOfWarehouseDeclarationType = DetermineOutOfWarehouseDeclarationType(stockRemovalDeclarationBuilderData);
                if (string.IsNullOrEmpty(outOfWarehouseDeclarationType))
                {
                    // The entry is added to the shared list before marking, and the whole list is
                    // passed, so entries added in earlier iterations are marked again with the
                    // same message.
                    filteredRsponse.Add(stockRemovalDeclarationBuilderData);
                    SetRemovalStateToDeclarationBuildError(filteredRsponse,
                                                           new List<string>
                                                               {
                                                                   "Unable to determine out of warehouse declaration type to create"
                                                               }, StockRemovalState.DeclarationBuildError);
                    return;
                }

                // Export types are refused here: an export CPC code yields "EFD", which starts
                // with "E", so the removals get a build error and no declaration is built.
                if (outOfWarehouseDeclarationType.StartsWith("e", StringComparison.InvariantCultureIgnoreCase))
                {
                    SetRemovalStateToDeclarationBuildError(new[] { stockRemovalDeclarationBuilderData },
                                                       new List<string>
                                                           {
                                                               "Unable to auto-create export out of warehouse declaration"
                                                           }, StockRemovalState.DeclarationBuildError);
                }
                else
                {
                    // Stored on the builder data because
                    // ForwardBuilderDataToDeclarationBuilderService reads the type back from there
                    // for its lookup.
                    stockRemovalDeclarationBuilderData.DeclarationType = outOfWarehouseDeclarationType;

                    // Complete is reached only when forwarding does not throw; any early return
                    // inside forwarding still completes the scope, so the error states it wrote
                    // are kept with it.
                    using (ITransaction scope = m_TransactionFactory.GetTransaction(TransactionType.Ambient))
                    {
                        ForwardBuilderDataToDeclarationBuilderService(stockRemovalDeclarationBuilderData, defaultBadgeId);
                        scope.Complete();
                    }
                }
            }
            catch (FaultException<GbDeclarationValidationFault> ex)
            {
                // The fault detail carries the declaration service's validation messages, which
                // are logged joined by commas and then stored on the removals.
                Logger.Error(x => x.Message("A FaultException was raised while trying to CreateGbDeclaration with the following validation error(s): {0}",
                                            string.Join(", ", ex.Detail.ValidationErrors)));
                // The using block has already been disposed when this handler runs, so the state
                // update happens outside the transaction that failed.
                UpdateAssociatedRemovalsState(stockRemovalDeclarationBuilderData, StockRemovalState.DeclarationBuildError,
                                               ex.Detail.ValidationErrors);
            }
            catch (FaultException<DeclarationBuildFault> ex)
            {
                Logger.Error(x => x.Message("Declaration validation fault occurred: [{0}]", string.Join(", ", ex.Detail.ErrorMessage)));
                UpdateAssociatedRemovalsState(stockRemovalDeclarationBuilderData, StockRemovalState.DeclarationBuildError,
                                              ex.Detail.ErrorMessage);
            }
            catch (Exception ex)
            {
                // Any other failure, including exceptions rethrown by BuildDeclarations and
                // CreateDeclaration, ends here; the removals get only a pointer to the log since
                // the exception text is not stored.
                Logger.Error(
                    x =>
                    x.Message(
                        "An error occured whilst trying to process AddToQueueRequest for StockHeaderID [{0}]",
                        stockRemovalDeclarationBuilderData.StockHeader.Id).Exception(ex));

                UpdateAssociatedRemovalsState(stockRemovalDeclarationBuilderData, StockRemovalState.DeclarationBuildError, new List<string> { "See error log for further details" });
            }
        }


        /// <summary>
        /// Hands one entry to a new RemovalGroupToDeclarationCdsImpl built from this class's
        /// lookup, data and client dependencies, and maps the CDS-specific faults to
        /// DeclarationBuildError with their messages.
        /// </summary>
        private void ProcessCdsRemovals(Guid defaultBadgeId, IStockRemovalDeclarationBuilderData stockRemovalDeclarationBuilderData, IAuthorisation authorisation)
        {
            try
            {
                Logger.Debug(x => x.Message("MMC Authorisation is configured to declare reovals to CDS. About to process removals and build / create CDS declarations from stock records"));

                // A new helper is built for every entry, so nothing is carried between entries on
                // the CDS path.
                RemovalGroupToDeclarationCdsImpl removalGroupToDeclaration = new RemovalGroupToDeclarationCdsImpl(m_LookupService, m_CustomsWarehousingDataProvider, m_DomainEntitiesProvider, m_ServiceClientFactory);
                // Like the other path, the transaction is completed only if the CDS processing
                // returns without throwing.
                using (ITransaction scope = m_TransactionFactory.GetTransaction(TransactionType.Ambient))
                {
                    removalGroupToDeclaration.ProcessOutOfWarehouseCdsDeclarations(stockRemovalDeclarationBuilderData, defaultBadgeId, authorisation);
                    scope.Complete();
                }
            }
            catch (FaultException<CdsDeclarationValidationFault> valFault)
            {
                // Validation messages from the CDS declaration are stored on every removal under
                // the stock header.
                Logger.Error(x => x.Message("CDS Declaration validation fault occurred: [{0}]", string.Join(", ", valFault.Detail.ValidationErrors)));
                UpdateAssociatedRemovalsState(stockRemovalDeclarationBuilderData, StockRemovalState.DeclarationBuildError, valFault.Detail.ValidationErrors);
            }
            catch (FaultException<DeclarationUcrAndPartCombinationAlreadyUsedFault>)
            {
                Logger.Error(x => x.Message("The DUCR and DUCR part number combination have have already been used"));
                // This fault has no detail used here, so a fixed resource message is stored
                // instead.
                UpdateAssociatedRemovalsState(stockRemovalDeclarationBuilderData, StockRemovalState.DeclarationBuildError, new List<string>() { Properties.Resources.StockRemovalToCdsGroupDucrAndPartCombinationErrorMessage });
            }
            catch (FaultException<CdsDeclarationSendValidationFault> sndValidationFault)
            {
                Logger.Error(x => x.Message("Send declaration validation errors found. {0}", string.Join(", ", sndValidationFault.Detail.ValidationErrors)));
                // Send-time validation messages are stored the same way as build-time ones, under
                // DeclarationBuildError.
                UpdateAssociatedRemovalsState(stockRemovalDeclarationBuilderData, StockRemovalState.DeclarationBuildError, sndValidationFault.Detail.ValidationErrors);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An error occured whilst trying to process AddToQueueRequest for StockHeaderID [{0}]",
                        stockRemovalDeclarationBuilderData.StockHeader.Id).Exception(ex));

                UpdateAssociatedRemovalsState(stockRemovalDeclarationBuilderData, StockRemovalState.DeclarationBuildError, new List<string> { "See error log for further details" });
            }
        }

        /// <summary>
        /// Applies one state and message list to every removal under every stock item of the
        /// entry's header.
        /// </summary>
        private void UpdateAssociatedRemovalsState(IStockRemovalDeclarationBuilderData request, StockRemovalState state, IList<string> errorList)
        {
            // Flattens removals across stock items; a header with two items holding two and three
            // removals gives five ids, and a header with no removals gives an empty list.
            List<Guid> removalIds = request.StockHeader.StockItems.SelectMany(stockItem => stockItem.StockRemovals, (stockItem, removal) => removal.Id).ToList();
            m_CustomsWarehousingDataProvider.SetRemovalState(removalIds, state, errorList);
        }

        /// <summary>
        /// Runs the build steps in order and stops at the first missing lookup; each setter has
        /// already recorded the error state before its null check returns here.
        /// </summary>
        private void ForwardBuilderDataToDeclarationBuilderService(IStockRemovalDeclarationBuilderData stockRemovalDeclarationBuilderData, Guid defaultBadgeId)
        {
            IDeclarationBuilderInformation declarationBuilderInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationBuilderInformation>();
            declarationBuilderInformation.StockRemovalData = stockRemovalDeclarationBuilderData;


            // The badge must be set first; SetBadgeLookup leaves it null and marks the removals
            // ConfigurationError when the id finds nothing.
            SetBadgeLookup(defaultBadgeId, declarationBuilderInformation);
            if (declarationBuilderInformation.Badge == null)
            {
                return;
            }


            // Uses the type code stored earlier by ProcessChiefRemovals; an unknown code leaves
            // DeclarationType null and the removals in DeclarationBuildError.
            SetDeclarationTypeLookup(stockRemovalDeclarationBuilderData.DeclarationType, declarationBuilderInformation);
            if (declarationBuilderInformation.DeclarationType == null)
            {
                return;
            }

            // The builder may return several declarations for one entry, and each is created and
            // handled on its own.
            IEnumerable<IBuildDeclarationResponse> createdDeclarations = BuildDeclarations(declarationBuilderInformation);

            // A throw from one response stops the remaining responses, and the caller's catch then
            // marks all removals of the header.
            foreach (IBuildDeclarationResponse buildDeclarationResponse in createdDeclarations)
            {
                ValidateCreateAndSend(buildDeclarationResponse);
            }
        }

        /// <summary>
        /// Resolves the badge lookup by id and sets it on the builder information only when found;
        /// otherwise it records ConfigurationError and leaves Badge unset for the caller to check.
        /// </summary>
        private void SetBadgeLookup(Guid defaultBadgeId, IDeclarationBuilderInformation declarationBuilderInformation)
        {
            Logger.Debug(x => x.Message("Retrieving BadgeLookup for BadgeID: [{0}]", defaultBadgeId));

            // The id is formatted into a query string and at most one match is expected.
            IBadgeLookup badgeLookup = m_LookupService.GetSingleLookup<IBadgeLookup>("Id = '{0}'", defaultBadgeId);
            if (badgeLookup == null)
            {
                SetRemovalStateToDeclarationBuildError(new[] { declarationBuilderInformation.StockRemovalData },
                                                       new[]
                                                           {
                                                               "Unable to determine default out of warehouse declaration badge"
                                                           }, StockRemovalState.ConfigurationError);
                Logger.Error(x => x.Message("Could not find BadgeLookup using BadgeLookupID: [{0}]. Setting Removal State to ConfigurationError", defaultBadgeId));

                return;
            }

            Logger.Debug(x => x.Message("Found BadgeCode: [{0}], Setting badgeCode on DeclarationBuilderInformation", badgeLookup.Role));
            declarationBuilderInformation.Badge = badgeLookup;
        }

        /// <summary>
        /// Resolves the declaration type lookup whose Code equals the given code, recording
        /// DeclarationBuildError and leaving DeclarationType unset when none matches.
        /// </summary>
        private void SetDeclarationTypeLookup(string outOfWarehouseDeclarationType, IDeclarationBuilderInformation declarationBuilderInformation)
        {
            // The code is placed inside quotes in the query text, so it is matched as a literal
            // value.
            var declarationTypeLookups = m_LookupService.Lookup(typeof(IDeclarationTypeLookup), new SequoiaQuery(string.Format("Code = '{0}'", outOfWarehouseDeclarationType))).ToArray();
            if (declarationTypeLookups.Any() == false)
            {
                SetRemovalStateToDeclarationBuildError(new[] { declarationBuilderInformation.StockRemovalData }, new[] { "Unable to determine out of warehouse declaration type" }, StockRemovalState.DeclarationBuildError);
                Logger.Error(x => x.Message("Could not retrieve out of warehouse declaration type lookup for declaration type {0}. Setting Removal State to DeclarationBuildError", outOfWarehouseDeclarationType));
                return;
            }
            // When several lookups share the code, only the first returned is used.
            declarationBuilderInformation.DeclarationType = declarationTypeLookups.Cast<IDeclarationTypeLookup>().First();
        }

        /// <summary>
        /// Calls the builder service and stamps a creator on the results; any exception is logged
        /// with the stock header id and rethrown unchanged for ProcessChiefRemovals to handle.
        /// </summary>
        private IEnumerable<IBuildDeclarationResponse> BuildDeclarations(IDeclarationBuilderInformation declarationBuilderInformation)
        {
            IList<IBuildDeclarationResponse> createdDeclarations;
            try
            {
                createdDeclarations = m_DeclarationBuilderServiceClient.BuildNewDeclaration(declarationBuilderInformation);
                SetDeclarationCreator(createdDeclarations, declarationBuilderInformation);

            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured while trying to build the declaration for StockHeaderID: [{0}]", declarationBuilderInformation.StockRemovalData.StockHeader.Id).Exception(ex));
                // A bare throw keeps the original exception and stack, so the typed fault catches
                // in ProcessChiefRemovals still match it.
                throw;
            }
            return createdDeclarations;
        }

        /// <summary>
        /// Marks each built declaration as created by the first user found in any removal's
        /// ModifiedBy, taking the current local time.
        /// </summary>
        private void SetDeclarationCreator(IEnumerable<IBuildDeclarationResponse> createdDeclarations, IDeclarationBuilderInformation declarationBuilderInformation)
        {
            // Select yields Guid values, so when no removal has ModifiedBy set, FirstOrDefault
            // gives Guid.Empty rather than null.
            Guid? userId = declarationBuilderInformation
                            .StockRemovalData
                            .StockHeader
                            .StockItems
                            .SelectMany(stockItem => stockItem.StockRemovals, (stockItem, stockRemoval) => new { stockItem, stockRemoval })
                            .Where(a => a.stockRemoval.ModifiedBy.HasValue)
                            .Select(a => a.stockRemoval.ModifiedBy.Value)
                            .FirstOrDefault();

            // With no modifying user found the value is Guid.Empty and the declarations keep
            // whatever creator the builder set.
            if (userId.Value != Guid.Empty)
            {
                foreach (IBuildDeclarationResponse response in createdDeclarations)
                {
                    response.Declaration.CreatedBy = userId.Value;
                    response.Declaration.CreatedOn = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Creates the declaration, links its items to removals, then sets the removals' state from
        /// the build errors and, when configured, sends it; linking happens even when there are
        /// build errors.
        /// </summary>
        private void ValidateCreateAndSend(IBuildDeclarationResponse buildDeclarationResponse)
        {
            // A created declaration is required for linking and sending; creation errors are
            // rethrown from CreateDeclaration, not returned as null.
            IGbDeclaration createdDeclaration = CreateDeclaration(buildDeclarationResponse);
            // A null result returns without touching removal state, leaving those removals as they
            // were.
            if (createdDeclaration == null)
            {
                
                return;
            }

            LinkDeclarationToRemovals(buildDeclarationResponse, createdDeclaration);

            // Build errors do not prevent creation: the declaration exists and is linked, but its
            // removals are marked DeclarationBuildError with those messages and it is not sent.
            if (buildDeclarationResponse.BuildErrors.Any())
            {
                m_CustomsWarehousingDataProvider.SetRemovalState(buildDeclarationResponse.AssociatedEntities.Select(x => x.Id).ToList(), StockRemovalState.DeclarationBuildError, buildDeclarationResponse.BuildErrors);
            }
            else
            {
                // Only removals listed in AssociatedEntities of this response change state, not
                // every removal under the stock header.
                m_CustomsWarehousingDataProvider.SetRemovalState(buildDeclarationResponse.AssociatedEntities.Select(x => x.Id).ToList(), StockRemovalState.Processed);
                // Sending depends on an application setting, so with it off the declaration stays
                // created and the removals still show Processed.
                if (Settings.Default.AutomaticallySendOutOfWarehouseDeclaration)
                {
                    IEntityIdentifier declarationEntityId = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(createdDeclaration);
                    m_DeclarationServiceClient.SendDeclaration(declarationEntityId);
                }
            }
        }

        /// <summary>
        /// Reads the item-to-removal mapping the builder stored in MetaData and links each
        /// declaration item to the associated entities it names.
        /// </summary>
        private void LinkDeclarationToRemovals(IBuildDeclarationResponse buildDeclarationResponse, IGbDeclaration createdDeclaration)
        {
            // The key combines the declaration's UCR and part number; UCR "ABC" with part "1"
            // looks up "DeclarationItemStockRemovalAssociation_ABC_1", and no value means no links
            // are made.
            string serilaisedStockRemovalDeclarationItems = buildDeclarationResponse.MetaData.SafeGetValue(string.Format("DeclarationItemStockRemovalAssociation_{0}_{1}", createdDeclaration.DeclarationUcr, createdDeclaration.DeclarationUcrPartNumber));

            if (!string.IsNullOrEmpty(serilaisedStockRemovalDeclarationItems))
            {
                IJsonSerializer serializer = m_UnityContainer.Resolve<IJsonSerializer>();
                IList<DeclarationItemStockRemovalAssociation> stockRemovalDeclarationItemsList =
                    serializer.JsonDeserialize<IList<DeclarationItemStockRemovalAssociation>>(serilaisedStockRemovalDeclarationItems);
                
                // Every item triggers a link call, including items with no matching association,
                // which pass an empty list.
                foreach (IGbDeclarationItem item in createdDeclaration.Items)
                {
                    // Keeps associations whose ItemNumber matches this item, then maps each
                    // removal id to the AssociatedEntities entry with the same Id; ids absent from
                    // AssociatedEntities are dropped.
                    IList<IEntityIdentifier> associatedStockRemovals =
                        stockRemovalDeclarationItemsList.Where(x => x.ItemNumber == item.ItemNumber)
                            .SelectMany(ra => ra.StockRemovalIds.SelectMany(
                                remId =>
                                buildDeclarationResponse.AssociatedEntities.Where(
                                  ae => ae.Id == remId).Select(z => z))).ToList();

                    m_EntityLinkingServiceClient.LinkDeclarationItemToRemovals(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(createdDeclaration),
                                                                               m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(item), associatedStockRemovals);
                }
            }
        }

        /// <summary>
        /// Asks the declaration service to create the declaration, logging any exception before
        /// rethrowing it unchanged.
        /// </summary>
        private IGbDeclaration CreateDeclaration(IBuildDeclarationResponse buildDeclarationResponse)
        {
            try
            {
                return m_DeclarationServiceClient.CreateGbDeclaration(buildDeclarationResponse.Declaration, m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An Unexpected error occured whilst trying to CreateGbDeclaration").Exception(ex));
                // Rethrowing keeps typed faults intact so ProcessChiefRemovals can match them.
                throw;
            }
        }
        
        /// <summary>
        /// Returns null when the stock header has no into-warehouse declaration; otherwise returns
        /// the code worked out from the removals and authorisation, logging the outcome.
        /// </summary>
        private string DetermineOutOfWarehouseDeclarationType(IStockRemovalDeclarationBuilderData declarationBuilderData)
        {
            string outOfWarehouseDeclarationType = null;

            // Without a stock declaration nothing is derived and null is returned, which
            // ProcessChiefRemovals treats as undeterminable.
            if (declarationBuilderData.StockHeader.StockDeclaration != null)
            {
                outOfWarehouseDeclarationType = GetOutOfWarehouseDeclarationTypeBasedOnIntoWarehouseDeclarationType(declarationBuilderData);

                if (!String.IsNullOrEmpty(outOfWarehouseDeclarationType))
                {
                    Logger.Debug(x => x.Message("Setting out of warehouse declaration type for StockHeaderID: [{0}] to [{1}]", declarationBuilderData.StockHeader.Id, outOfWarehouseDeclarationType));
                }
                else
                {
                    Logger.Error(x => x.Message("Could not determine Out Of Warehouse declaration type for Into Warehouse Declaration type: [{0}] for DeclarationID [{1}] on StockHeaderID [{2}]", declarationBuilderData.StockHeader.StockDeclaration.DeclarationType.Code, declarationBuilderData.StockHeader.StockDeclaration.DeclarationId, declarationBuilderData.StockHeader.Id));
                }
            }
            else
            {
                Logger.Error(x => x.Message("Unable to determine IntoWarehouseDeclaration type for StockHeaderID [{0}]", declarationBuilderData.StockHeader.Id));
            }
            return outOfWarehouseDeclarationType;
        }

        /// <summary>
        /// Picks the out-of-warehouse type: "EFD" when the first removal's CPC code is an export
        /// code, else "ISW" when the authorisation allows LCP removals, else "IFW".
        /// </summary>
        private string GetOutOfWarehouseDeclarationTypeBasedOnIntoWarehouseDeclarationType(IStockRemovalDeclarationBuilderData declarationBuilderData)
        {
            // Uses the first removal of the first stock item that has removals; if no item has
            // any, First throws and ProcessChiefRemovals' general catch marks the header.
            IStockRemoval stockRemoval = declarationBuilderData.StockHeader.StockItems.First(item => item.StockRemovals.Any()).StockRemovals.First();
            // An unknown CPC code gives an empty result, which skips the export check and falls
            // through to the authorisation rule.
            var cpc = m_LookupService.Lookup(typeof(ICpcCodeLookup), new SequoiaQuery(string.Format("Code = '{0}'", stockRemoval.CpcCode))).ToArray();
            if (cpc.Any())
            {
                var cpcCodeLookup = cpc.OfType<ICpcCodeLookup>().First();
                // Only the first matching CPC lookup is checked for IsExport.
                if (cpcCodeLookup.IsExport)
                {
                    return "EFD";
                }
            }

            // Fetches the authorisation again from the configuration client; a code of "ISW" or
            // "IFW" does not start with "E", so it goes on to be built.
            return
                m_WarehouseConfigurationServiceClient.GetAuthorisation(
                    declarationBuilderData.StockHeader.WarehouseAuthorisationLookup.WarehouseAuthorisation)
                                                     .IsAuthorisedForLcpRemovals ? "ISW" : "IFW";
        }

        /// <summary>
        /// Despite the name, applies whichever state is passed, ConfigurationError included, with
        /// the same messages to every removal of every given entry.
        /// </summary>
        private void SetRemovalStateToDeclarationBuildError(IEnumerable<IStockRemovalDeclarationBuilderData> failedRequests, IList<string> errorMessage, StockRemovalState removalState)
        {
            // Flattens entries, then stock items, then removals; two entries whose headers hold
            // three removals in total give three ids.
            IList<Guid> removalIds = failedRequests.SelectMany(builderData => builderData.StockHeader.StockItems,
                                                               (builderData, item) => new { builderData, item })
                                                   .SelectMany(a => a.item.StockRemovals, (a, removal) => removal.Id)
                                                   .ToList();
            m_CustomsWarehousingDataProvider.SetRemovalState(removalIds, removalState, errorMessage);
        }
    }
}

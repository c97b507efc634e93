/*
 * Turns an accepted declaration into a new stock header record. One path serves the older
 * declaration service and the other serves Cds declarations. Each path stops if a stock header
 * already exists or the declaration fails its validity check. Otherwise it builds the header,
 * falls back to the consignee or importer for a missing owner or depositor, persists the header
 * through the data provider and links the created header to the declaration. Only then does it ask
 * the entity linking service for the job tied to the declaration; when there is one, it links the
 * job to the stock header and publishes a "jobLinksUpdate" message carrying the job identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    internal partial class StockRecordMaintenance
    {
        #region Class-Level Methods -- Exported


        /// <summary>
        /// Does nothing when jobHeaderId is null, though the debug entry is still written first.
        /// Any exception from the job service is logged and rethrown with a bare throw, which keeps
        /// the original stack trace, so the caller stops before publishing.
        /// </summary>
        private void LinkJobToStockHeader(Guid? jobHeaderId, Guid stockHeaderId, bool stockDetailsComplete)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking Job Service to link job to stock header"));
                if (jobHeaderId.HasValue)
                {
                    m_JobService.LinkJobToStockHeader(jobHeaderId.Value, stockHeaderId, stockDetailsComplete);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in LinkJobToStockHeader").Exception(ex));
                throw;
            }
        }

        #region Declaration Service Bridging Code

        /// <summary>
        /// currentStockHeader is the header already linked to this declaration. When it is set the
        /// method returns at once, so repeated summaries for the same declaration never create a
        /// second record.
        /// </summary>
        private void CreateStockRecordFromDeclaration(IStockHeaderData currentStockHeader, IIntoWarehouseSummary intoWarehouseSummary)
        {
            if (currentStockHeader != null)
            {
                Logger.Debug(x => x.Message("StockHeader record already exists for Declaration ID [{0}]", intoWarehouseSummary.Id));

                // If we already have a stock header record then we don't want to create a new one
                return;
            }

            var declaration = GetDeclaration(intoWarehouseSummary);
            if (IsDeclarationInValidStateToCreateStockRecord(declaration) == false)
            {
                // If the declaration isn't valid, we won't (shouldn't) link to it
                return;
            }

            Logger.Debug(x => x.Message("Creating new stock header record"));
            var newStockHeader = CreateStockHeader(declaration);
            // A null header ends the run here, with nothing persisted or linked.
            if (newStockHeader == null)
            {
                return;
            }

            // Owner and Depositor are filled by separate CreateStockParty calls, so each fallback
            // gets its own party object built from the same consignee.
            if (newStockHeader.Owner == null)
            {
                // If no owner was found, use consignee account?
                newStockHeader.Owner = (IStockPartyData)CreateStockParty(declaration.Consignee);
            }

            if (newStockHeader.Depositor == null)
            {
                // If no depositor was found, use consignee account?
                newStockHeader.Depositor = (IStockPartyData)CreateStockParty(declaration.Consignee);
            }

            Logger.Debug(x => x.Message("Invoking data provider to create stock header record"));
            // Later steps read StockHeaderId and StockDetailsComplete from the returned record,
            // not from newStockHeader, so persisting has to come before any linking.
            var createdStockRecord = this.m_CustomsWarehousingDataProvider.CreateStockRecord(newStockHeader);

            // Linking Stock Header to Declaration
            Logger.Debug(x => x.Message("Linking stock header record to declaration"));
            // A fresh linker is built for each call from four of the dependencies this instance
            // holds.
            new StockHeaderToDeclarationLinker(m_CustomsWarehousingDataProvider, m_CrmService, m_DomainEntitiesProvider, m_LookupService).LinkStockHeaderToDeclaration(createdStockRecord.StockHeaderId, declaration);

            // By this stage the C88 declaration should have been linked to the CF1500 declaration, so lets see what CF1500 the spot declaration has been linked to
            Logger.Debug(x => x.Message("Fetching Job linked to declaration"));

            IEntityIdentifier currentDeclarationJobEntityIdentifier;
            // If this lookup throws, the stock record and its declaration link have already been
            // written; the exception is logged and rethrown and neither is undone.
            try
            {
                currentDeclarationJobEntityIdentifier = m_EntityLinkingServiceClient.GetJobHeaderIdentifierLinkedToDeclaration(
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IDeclarationHeader>(declaration.Id));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetJobLinkedToDeclaration").Exception(ex));
                throw;
            }

            // It's possible to have a declaration with no linked job
            if (currentDeclarationJobEntityIdentifier == null)
            {
                Logger.Info(x => x.Message("Declaration [{0}] is not linked to a Job", declaration.Id));
                return;
            }

            Logger.Debug(x => x.Message("Linking stock header record to job"));
            // The job id comes from the identifier returned by the entity linking service, and the
            // completeness flag comes from the persisted record.
            LinkJobToStockHeader(currentDeclarationJobEntityIdentifier.Id, createdStockRecord.StockHeaderId, createdStockRecord.StockDetailsComplete);

            // Sent only after the job link returns; an exception from LinkJobToStockHeader
            // propagates before this line.
            PublishMessageAsync("jobLinksUpdate", currentDeclarationJobEntityIdentifier);
        }

        #endregion

        #region Cds Service Bridging Code

        /// <summary>
        /// Follows the same steps as CreateStockRecordFromDeclaration for a Cds declaration.
        /// Missing parties fall back to the importer, the job is found through
        /// GetJobLinkedToCdsDeclaration, and the UCR part number step runs only when a job is
        /// linked.
        /// </summary>
        private void CreateStockRecordFromCdsDeclaration(IStockHeaderData currentStockHeader, IIntoWarehouseSummary intoWarehouseSummary)
        {
            if (currentStockHeader != null)
            {
                Logger.Debug(x => x.Message("StockHeader record already exists for Cds Declaration ID [{0}]", intoWarehouseSummary.Id));

                // If we already have a stock header record then we don't want to create a new one
                return;
            }

            var cdsDeclaration = GetCdsDeclaration(intoWarehouseSummary);
            if (IsCdsDeclarationInValidStateToCreateStockRecord(cdsDeclaration) == false)
            {
                // If the cds declaration isn't valid, we won't (shouldn't) link to it
                return;
            }

            Logger.Debug(x => x.Message("Creating new stock header record"));
            // When the declaration yields party data, CreateStockHeader sets Owner and Depositor
            // to one shared object, and neither fallback below runs.
            var newStockHeader = CreateStockHeader(cdsDeclaration);
            if (newStockHeader == null)
            {
                return;
            }

            if (newStockHeader.Owner == null)
            {
                // If no owner was found, use the importer
                newStockHeader.Owner = (IStockPartyData)CreateStockParty(cdsDeclaration.Importer);
            }

            if (newStockHeader.Depositor == null)
            {
                // If no depositor was found, use the importer
                newStockHeader.Depositor = (IStockPartyData)CreateStockParty(cdsDeclaration.Importer);
            }

            Logger.Debug(x => x.Message("Invoking data provider to create stock header record"));
            var createdStockRecord = this.m_CustomsWarehousingDataProvider.CreateStockRecord(newStockHeader);

            // Linking Stock Header to Cds Declaration
            Logger.Debug(x => x.Message("Linking stock header record to Cds declaration"));
            new StockHeaderToDeclarationLinker(m_CustomsWarehousingDataProvider, m_CrmService, m_DomainEntitiesProvider, m_LookupService).LinkStockHeaderToCdsDeclaration(createdStockRecord.StockHeaderId, cdsDeclaration);

            // By this stage the C92 declaration should have been linked to the CF1500 declaration, so lets see what CF1500 the declaration has been linked to
            Logger.Debug(x => x.Message("Fetching Job linked to Cds declaration"));

            IEntityIdentifier currentDeclarationJobEntityIdentifier;
            try
            {
                currentDeclarationJobEntityIdentifier = m_EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclaration.Id));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetJobLinkedToCdsDeclaration").Exception(ex));
                throw;
            }

            // It's reasonable for a declaration to have no link to the Job
            if (currentDeclarationJobEntityIdentifier == null)
            {
                Logger.Info(x => x.Message("Cds Declaration [{0}] is not linked to a Job", cdsDeclaration.Id));
                return;
            }

            Logger.Debug(x => x.Message("Linking stock header record to job"));
            LinkJobToStockHeader(currentDeclarationJobEntityIdentifier.Id, createdStockRecord.StockHeaderId, createdStockRecord.StockDetailsComplete);
            // Reached only when a job is linked, because the null check above returns first; a
            // declaration without a job never gets this call.
            StoreNextOutOfWarehouseDeclarationUcrPartNumberIfRequired(cdsDeclaration.DeclarationUcr, cdsDeclaration.DeclarationUcrPartNumber);

            PublishMessageAsync("jobLinksUpdate", currentDeclarationJobEntityIdentifier);
        }

        /// <summary>
        /// Both WarehouseSite and MovementReferenceNumber must be non-empty. A missing site is
        /// logged at Info level, while an empty reference is logged at Debug level as not yet
        /// accepted.
        /// </summary>
        private static bool IsCdsDeclarationInValidStateToCreateStockRecord(ICdsDeclaration cdsDeclaration)
        {
            if (String.IsNullOrEmpty(cdsDeclaration.WarehouseSite))
            {
                Logger.Info(x => x.Message("Cds Declaration [{0}] does not have a Warehouse Site specified. Stock Record will not be created", cdsDeclaration.Id));
                return false;
            }

            if (String.IsNullOrEmpty(cdsDeclaration.MovementReferenceNumber))
            {
                Logger.Debug(x => x.Message("Cds Declaration [{0}] has not been accepted", cdsDeclaration.Id));
                return false;
            }

            return true;
        }

        /// <summary>
        /// The summary Id is wrapped as a Cds declaration identifier. Service failures are logged
        /// under the name GetDeclaration and rethrown.
        /// </summary>
        private ICdsDeclaration GetCdsDeclaration(IIntoWarehouseSummary intoWarehouseSummary)
        {
            try
            {
                return m_CdsDeclarationServiceClient.GetDeclaration(
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(intoWarehouseSummary.Id));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetDeclaration").Exception(ex));
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Sends on the "multicast" channel under eventName, with the identifier binary-serialized
        /// as the payload; nothing is awaited or returned.
        /// </summary>
        private void PublishMessageAsync(string eventName, IEntityIdentifier payloadToSerialize)
        {
            // Publish event for linking to job
            m_PublisherServiceProxy.PublishMessage(
                "multicast",
                eventName,
                CYRETIX.Common.Utilities.BinarySerializeObject(payloadToSerialize));
        }

        /// <summary>
        /// Name, Street and City are cut to their first 35 characters, so a 40-character name keeps
        /// characters 0 to 34. Null or empty values pass through unchanged, and Eori and PostCode
        /// are copied as they are.
        /// </summary>
        private StockPartyData CreateStockParty(ICdsDeclarationParty cdsDeclarationParty)
        {
            var newStockParty = new StockPartyData
            {
                Eori = cdsDeclarationParty.IdentificationNumber,
                Name = (!String.IsNullOrEmpty(cdsDeclarationParty.Name) && cdsDeclarationParty.Name.Length > 35) ?
                                cdsDeclarationParty.Name.Substring(0, 35) : cdsDeclarationParty.Name,
                Street = (!String.IsNullOrEmpty(cdsDeclarationParty.Street) && cdsDeclarationParty.Street.Length > 35) ?
                                cdsDeclarationParty.Street.Substring(0, 35) : cdsDeclarationParty.Street,
                City = (!String.IsNullOrEmpty(cdsDeclarationParty.City) && cdsDeclarationParty.City.Length > 35) ?
                                cdsDeclarationParty.City.Substring(0, 35) : cdsDeclarationParty.City,
                PostCode = cdsDeclarationParty.PostCode
            };

            // CountryId is set only for a non-empty country code and otherwise keeps its default
            // value.
            if (!String.IsNullOrEmpty(cdsDeclarationParty.Country))
            {
                newStockParty.CountryId = LookupCountry(cdsDeclarationParty.Country);
            }

            return newStockParty;
        }

        /// <summary>
        /// Asks for a single declaration id and maps the first header returned. A null response, a
        /// null list or an empty list all give null.
        /// </summary>
        private IDeclarationHeader GetDeclarationHeader(Guid declarationId)
        {
            var declarationHeaderResponse = m_DeclarationServiceClient.GetDeclarationHeaderInformation(
                new GetDeclarationHeaderInformationRequest
                {
                    DeclarationIds = new List<Guid> { declarationId }
                });

            if (declarationHeaderResponse == null ||
                declarationHeaderResponse.DeclarationHeaders == null ||
                declarationHeaderResponse.DeclarationHeaders.Any() == false)
            {
                return null;
            }

            return DeclarationHeaderDtoMapper.ToDomain(
                        declarationHeaderResponse.DeclarationHeaders[0],
                        m_DomainEntitiesProvider);
        }

        private IStockHeaderData CreateStockHeader(ICdsDeclaration cdsDeclaration)
        {
            // A single timestamp is taken so that CreatedOn and ModifiedOn are identical on the
            // new record.
            var currentDateTime = DateTime.Now;

            // IntoWarehouseDateTime uses CdsAcceptanceDate when it has a value and falls back to
            // StatusDateTime otherwise.
            var newStockRecord = new StockHeaderData
            {
                CreatedBy = m_Credential.UserId,
                CreatedOn = currentDateTime,
                ModifiedBy = m_Credential.UserId,
                ModifiedOn = currentDateTime,
                DutyPaid = false,
                IntoWarehouseDateTime = cdsDeclaration.CdsAcceptanceDate.HasValue ? cdsDeclaration.CdsAcceptanceDate.Value : cdsDeclaration.StatusDateTime,
            };

            MapWarehouseAuthorisationAndSite(cdsDeclaration, newStockRecord);

            var stockPartyData = GetStockPartyDataFromCdsDeclaration(cdsDeclaration);
            // Without party data from the declaration, the result comes entirely from
            // GetStockHeaderPartyDataFromJobConsigneeAccount, which receives the partly built
            // record and may return null.
            if (stockPartyData == null)
            {
                return GetStockHeaderPartyDataFromJobConsigneeAccount(cdsDeclaration.Id, newStockRecord);
            }

            // The same party object becomes both Depositor and Owner, so a change made through one
            // shows in the other.
            newStockRecord.Depositor = stockPartyData;
            newStockRecord.Owner = stockPartyData;

            return newStockRecord;
        }

        /// <summary>
        /// Passes the Cds declaration straight to GetPartyData and returns its result.
        /// </summary>
        private IStockPartyData GetStockPartyDataFromCdsDeclaration(ICdsDeclaration cdsDeclaration)
        {
            return GetPartyData(cdsDeclaration);
        }

        #endregion
    }
}

/*
 * Creates a stock header for a CDS offline import declaration that put goods into a warehouse, but
 * only when no header exists yet. PerformMaintainCdsOliRecord checks for an existing header and
 * for the declaration's warehouse site. CreateCdsOliStockDeclaration then finds the linked job and
 * maps the declaration onto a new header. It sets the authorisation from the into-warehouse
 * summary's premises code, stores the header, links it to the declaration and the job, and seeds
 * the next DUCR part for out-of-warehouse declarations. These methods share the partial class's
 * data provider, services, credential and logger.
 */
using System;
using System.Diagnostics;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.CustomsWarehousingService.ImplementationAspects;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    internal partial class StockRecordMaintenance
    {
        /// <summary>
        /// When a stock header is supplied, the method returns without changing it, so an existing
        /// header is never overwritten from the declaration. Only a null header leads to creation.
        /// </summary>
        private void PerformMaintainCdsOliRecord(IStockHeaderData stockHeader, IIntoWarehouseSummary intoWarehouseSummary, IEntityIdentifier cdsOfflineDeclarationId)
        {
            if (stockHeader != null)
            {
                Logger.Debug(x => x.Message("Stock Header associated with CDS OLI already exists and will not be updated."));
                return;
            }

            Logger.Debug(x => x.Message("Getting CDS Offline import declaration"));
            // The declaration is fetched only on the creation path. A fetch failure is logged and
            // rethrown by FetchOfflineImportDeclaration.
            ICdsOfflineImportDeclaration cdsOfflineImportDeclaration = FetchOfflineImportDeclaration(cdsOfflineDeclarationId);
            // A declaration with no warehouse site produces no stock record at all, rather than a
            // record with an empty site.
            if (cdsOfflineImportDeclaration.WarehouseSite == null)
            {
                Logger.Info(x => x.Message("Declaration Record: [{0}] does not have Warehouse Site. Stock record will not be created.", cdsOfflineImportDeclaration.Id));
                return;
            }
            Logger.Debug(x => x.Message("Stock header record not found..."));
            CreateCdsOliStockDeclaration(cdsOfflineImportDeclaration, intoWarehouseSummary);
        }

        private void CreateCdsOliStockDeclaration(ICdsOfflineImportDeclaration cdsOfflineImportDeclaration, IIntoWarehouseSummary intoWarehouseSummary)
        {
            Logger.Debug(x => x.Message("Creating new stock header record for CDS OLI Declaration: {0}", cdsOfflineImportDeclaration.Id));
            // The identifier is built from the into-warehouse summary's Id, not from the fetched
            // declaration's Id. It is used only to find the linked job.
            IEntityIdentifier importDeclarationRecordId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineImportDeclaration>(intoWarehouseSummary.Id);
            IEntityIdentifier linkedJobHeaderId = FetchJobLinkedWithCdsOfflineImportDeclaration(importDeclarationRecordId);
            var stockHeader = new StockHeaderData();
            IJobHeader job = FetchJobHeader(linkedJobHeaderId);
            // Stops before anything is stored when no job is found, so no header, link or DUCR
            // part is written.
            if (job == null)
            {
                Logger.Warn(x => x.Message("Did not find a job header with ID: [{0}]. Unable to proceed with creating a stock declaration", linkedJobHeaderId));
                return;
            }
            Logger.Debug(x => x.Message("Invoking MapCdsOliDeclarationtoStockHeader for CDS OLI"));
            // The mapper also receives the job, so job details can feed into the new header.
            new DeclarationtoStockHeaderMapper(m_DomainEntitiesProvider, m_JobService, m_LookupService, m_CrmService).MapCdsOliDeclarationtoStockHeader(stockHeader, cdsOfflineImportDeclaration, job);
            Logger.Debug(x => x.Message("Invoking UpdateAuthorisationFromSummary for CDS OLI"));
            // Runs after the mapper, so the authorisation resolved from the summary's premises
            // code is the one that gets stored.
            UpdateAuthorisationFromSummary(stockHeader, intoWarehouseSummary);
            // A single DateTime.Now value stamps all four audit fields, so the created and
            // modified times match on a new record.
            DateTime currentUtcTime = DateTime.Now;
            stockHeader.CreatedBy = m_Credential.UserId;
            stockHeader.CreatedOn = currentUtcTime;
            stockHeader.ModifiedBy = m_Credential.UserId;
            stockHeader.ModifiedOn = currentUtcTime;
            Logger.Debug(x => x.Message("Invoking data provider to create stock header record"));
            // The identifier returned by the data provider is copied back onto the local header
            // because the declaration link and job link below both need it.
            stockHeader.StockHeaderId = m_CustomsWarehousingDataProvider.CreateStockRecord(stockHeader).StockHeaderId;
            Logger.Debug(x => x.Message("Invoking LinkStockHeaderToCdsOfflineDeclaration"));
            new StockHeaderToDeclarationLinker(m_CustomsWarehousingDataProvider, m_CrmService, m_DomainEntitiesProvider, m_LookupService).LinkStockHeaderToCdsOfflineDeclaration(stockHeader, cdsOfflineImportDeclaration);
            Logger.Debug(x => x.Message("Invoking LinkJobToStockHeader to link Job {0} to Stock Header {1}", linkedJobHeaderId, stockHeader.StockHeaderId));
            LinkJobToStockHeader(linkedJobHeaderId.Id, stockHeader.StockHeaderId, false);
            // Seeding the next DUCR part happens last, after the header and both links exist.
            StoreNextOutOfWarehouseDeclarationUcrPartNumberIfRequired(cdsOfflineImportDeclaration.UniqueConsignmentReference, cdsOfflineImportDeclaration.UniqueConsignmentReferencePart);
        }

        private void StoreNextOutOfWarehouseDeclarationUcrPartNumberIfRequired(string intoWarehouseDucr, string intoWarehouseDucrPart)
        {
            // Without a DUCR there is nothing to key the next part on, so nothing is stored.
            if (String.IsNullOrEmpty(intoWarehouseDucr))
            {
                Logger.Debug(x => x.Message("Into warehouse CDS declaration contains no DUCR. Unable to initialise next DUCR part."));
                return;
            }
            string nextDeclarationUcrPartToUse = m_CustomsWarehousingDataProvider.GetNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(intoWarehouseDucr);
            // A part that is already stored takes precedence, so a part advanced by earlier
            // out-of-warehouse declarations is never reset from the into-warehouse declaration.
            if (!String.IsNullOrEmpty(nextDeclarationUcrPartToUse))
            {
                Logger.Debug(x => x.Message("A Declaration UCR part number for Declaration UCR: [{0}] already exists for the next out of warehouse declaration. No need to initialise this from the declaration which put the goods into warehouse", intoWarehouseDucr));
                return;
            }
            string newDeclarationUcrPart;
            // When the into-warehouse declaration has no part, the first out-of-warehouse part is
            // "001".
            if (String.IsNullOrEmpty(intoWarehouseDucrPart))
                newDeclarationUcrPart = "001";
            else
            {
                int intoWarehouseDucrPartNumber;
                // A numeric part is incremented and left-padded to three digits: "005" parses to
                // 5, becomes 6 and is stored as "006", while "7" gives "008". PadLeft never
                // shortens a value, so "999" gives "1000".
                if (int.TryParse(intoWarehouseDucrPart, out intoWarehouseDucrPartNumber))
                    newDeclarationUcrPart = (intoWarehouseDucrPartNumber + 1).ToString().PadLeft(3, '0');
                else
                {
                    // A part that is not an integer, such as "A1", stores nothing and only logs a
                    // warning.
                    Logger.Warn(x => x.Message("Unable to determine next DUCR part for into warehouse Declaration UCR: [{0}] with part numebr: [{1}]", intoWarehouseDucr, intoWarehouseDucrPart));
                    return;
                }
            }
            Logger.Debug(x => x.Message("About to invoke data provider to store next out of warehouse Declaration UCR part for Declaration: [{0}] with Part: [{1}]", intoWarehouseDucr, intoWarehouseDucrPart));
            // Stores newDeclarationUcrPart against the into-warehouse DUCR so later
            // out-of-warehouse declarations can read it back.
            m_CustomsWarehousingDataProvider.StoreNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(intoWarehouseDucr, newDeclarationUcrPart);
        }

        // CreateOliStockDeclaration: built from CustomsWarehousingServiceImpl/StockRecordMaintenance.HeaderAndParties.cs (CreateStockHeaderForOfflineImportDeclaration)

        private void UpdateAuthorisationFromSummary(IStockHeaderData stockHeaderToUpdate, IIntoWarehouseSummary intoWarehouseSummary)
        {
            // The authorisation is found by the summary's warehouse premises code. Its Id is
            // written onto the header, replacing any value set earlier.
            IAuthorisation matchingAuthorisation = m_WarehouseConfigurationServiceClient.GetAuthorisation(intoWarehouseSummary.WarehousePremisesCode);
            stockHeaderToUpdate.WarehouseAuthorisationId = matchingAuthorisation.Id;
        }

        // UpdateOliStockDeclaration: built from CustomsWarehousingServiceImpl/StockRecordMaintenance.HeaderAndParties.cs (UpdateStockHeaderForOfflineImportDeclaration)
    }
}

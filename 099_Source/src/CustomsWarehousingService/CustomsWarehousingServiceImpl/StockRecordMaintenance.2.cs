using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// Responsible for creating a stock header record and linking it to an OLI/OLE
    /// </summary>
    internal partial class StockRecordMaintenance
    {
        // ReSharper disable InconsistentNaming
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        // ReSharper restore InconsistentNaming

        private Guid LookupValuationAdjustment(string code)
        {
            Logger.Debug(x => x.Message("Looking for Valuation Adjustment Code [{0}]", code));
            return ((IUniqueIdentifier)m_LookupServerService.GetValuationAdjustmentByCode(code)).Id;
        }

        private Guid LookupValuationMethod(string code)
        {
            Logger.Debug(x => x.Message("Looking for Valuation Method Code [{0}]", code));
            return ((IUniqueIdentifier)m_LookupServerService.GetValuationMethodByCode(code)).Id;
        }

        private ICdsOfflineImportDeclaration FetchOfflineImportDeclaration(IEntityIdentifier cdsOfflineDeclaration)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting Cds Offline Declaration"));
                return m_CdsDeclarationServiceClient.GetOfflineImportDeclaration(cdsOfflineDeclaration);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetOfflineImportDeclaration").Exception(ex));
                throw;
            }
        }

        private void CreateStockHeaderForOfflineImportDeclaration(IOfflineImportDeclaration offlineImportDeclaration, IIntoWarehouseSummary intoWarehouseSummary)
        {
            Logger.Debug(x => x.Message("Creating new stock header record"));
            var stockHeader = new StockHeaderData();
            new DeclarationtoStockHeaderMapper(m_DomainEntitiesProvider, m_JobService, m_LookupService, m_CrmService).MapOliDeclarationtoStockHeader(stockHeader, offlineImportDeclaration);

            UpdateAuthorisationFromSummary(stockHeader, intoWarehouseSummary);

            var baseDate = DateTime.Now;
            stockHeader.CreatedBy = m_Credential.UserId;
            stockHeader.CreatedOn = baseDate;
            stockHeader.ModifiedBy = m_Credential.UserId;
            stockHeader.ModifiedOn = baseDate;

            Logger.Debug(x => x.Message("Invoking data provider to create stock header record"));
            var stockHeaderData = (new StockHeaderDataMapper()).CreateStockHeaderData(stockHeader);
            stockHeader.StockHeaderId = m_CustomsWarehousingDataProvider.CreateStockRecord(stockHeaderData).StockHeaderId;

            (new StockHeaderToDeclarationLinker(m_CustomsWarehousingDataProvider, m_CrmService, m_DomainEntitiesProvider, m_LookupService)).LinkStockHeaderToOfflineDeclaration(stockHeader, offlineImportDeclaration);
            LinkJobToStockHeader(offlineImportDeclaration.JobHeaderId, stockHeader.StockHeaderId, false);
        }

        private void UpdateStockHeaderForOfflineImportDeclaration(IOfflineImportDeclaration offlineImportDeclaration, IIntoWarehouseSummary intoWarehouseSummary, IStockHeaderData stockHeader)
        {
            Logger.Debug(x => x.Message("Getting the declaration/stock header link table"));
            var stockDeclaration = m_CustomsWarehousingDataProvider.GetStockDeclaration(((IUniqueIdentifier) offlineImportDeclaration).Id);
            if (stockDeclaration == null)
            {
                //The Ole isn't assigned to a stockheader
                return;
            }

            stockDeclaration.DeclarationUcr = offlineImportDeclaration.DeclarationUcr;
            stockDeclaration.DeclarationUcrPart = offlineImportDeclaration.DeclarationUcrPartNumber;
            Logger.Debug(x => x.Message("Updating the declaration/stock header link table"));
            m_CustomsWarehousingDataProvider.UpdateStockDeclaration(stockDeclaration);

            Logger.Debug(x => x.Message("Updating the existing stock header record"));
            new DeclarationtoStockHeaderMapper(m_DomainEntitiesProvider, m_JobService, m_LookupService, m_CrmService).MapOliDeclarationtoStockHeader(stockHeader, offlineImportDeclaration);
            UpdateAuthorisationFromSummary(stockHeader, intoWarehouseSummary);

            Logger.Debug(x => x.Message("Persisting changes to the stock header record"));
            var myStockHeaderData = (new StockHeaderDataMapper()).CreateStockHeaderData(stockHeader);
            m_CustomsWarehousingDataProvider.UpdateStockHeader(myStockHeaderData);

            LinkJobToStockHeader(offlineImportDeclaration.JobHeaderId, myStockHeaderData.StockHeaderId, false);
        }

        private IStockHeaderData FetchStockHeaderLinkedToCdsOfflineDeclaration(Guid intoWarehouseSummaryId)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting existing stock header record for fetching stock header linked to Cds Offline Declaration"));
                return m_CustomsWarehousingDataProvider.GetStockHeaderLinkedToCdsOfflineDeclaration(
                            intoWarehouseSummaryId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetStockHeaderLinkedToCdsOfflineDeclaration").Exception(ex));
                throw;
            }
        }

        private IStockHeaderData FetchStockHeaderLinkedToCdsDeclaration(Guid intoWarehouseSummaryId)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting stock header linked to Cds Offline Declaration"));
                return m_CustomsWarehousingDataProvider.GetStockHeaderLinkedToCdsDeclaration(
                           intoWarehouseSummaryId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in FetchStockHeaderLinkedToCdsDeclaration").Exception(ex));
                throw;
            }
        }

        private IEntityIdentifier FetchJobLinkedWithCdsOfflineImportDeclaration(IEntityIdentifier cdsOfflineDeclarationId)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting job linked to Cds Offline Declaration"));
                return m_JobService.GetJobLinkedWithCdsOfflineImportDeclaration(cdsOfflineDeclarationId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetJobLinkedWithCdsOfflineImportDeclaration").Exception(ex));
                throw;
            }
        }

        private IJobHeader FetchJobHeader(IEntityIdentifier linkedJobHeaderIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting job header"));
                return m_JobService.GetJob(((IUniqueIdentifier)linkedJobHeaderIdentifier).Id, m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetJob").Exception(ex));
                throw;
            }
        }
    }
}

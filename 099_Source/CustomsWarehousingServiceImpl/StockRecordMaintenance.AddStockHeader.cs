/*
 * Creates a stock record for a declaration only when no stock header exists yet and the
 * declaration names a warehouse site, then links the new header to the declaration and to its job.
 * A null result from CreateStockHeader also stops it. Creation must come first, because both links
 * use the StockHeaderId the data provider returns.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// Manages the StockHeader and StockDetail records for the Into CWH removal declaration
    /// </summary>
    internal partial class StockRecordMaintenance
    {
        /// <summary>
        /// Creates the stock header record for the declaration, unless one already exists,
        /// and links it to the declaration and the job.
        /// </summary>
        /// <param name="currentStockHeader">The current stock header.</param>
        /// <param name="intoWarehouseSummary">The into warehouse summary.</param>
        private void AddStockHeader(IStockHeaderData currentStockHeader, IIntoWarehouseSummary intoWarehouseSummary)
        {
            // An existing header makes the call a no-op, so calling it again does not create a
            // duplicate stock record.
            if(currentStockHeader != null)
            {
                Logger.Debug(x => x.Message("StockHeader record already exists for Declaration ID [{0}]", intoWarehouseSummary.Id));
                return;
            }

            // The result is used without a null check, so GetDeclarationHeader must return a
            // header for the summary's Id.
            IDeclarationHeader declarationHeader = GetDeclarationHeader(intoWarehouseSummary.Id);
            // A null site and Guid.Empty are both treated as missing, and nothing is created.
            if(!declarationHeader.WarehouseSiteId.HasValue || declarationHeader.WarehouseSiteId.Value.Equals(Guid.Empty))
            {
                Logger.Info(x => x.Message("Declaration [{0}] does not have a Warehouse Site specified. Stock Record will not be created", declarationHeader.Id));
                return;
            }

            Logger.Debug(x => x.Message("Creating new stock header record"));
            IStockHeaderData newStockHeader = CreateStockHeader(declarationHeader);
            // A null header ends the method quietly, before any data provider call.
            if(newStockHeader == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Invoking data provider to create stock header record"));
            var newStockRecord = m_CustomsWarehousingDataProvider.CreateStockRecord(newStockHeader);

            Logger.Debug(x => x.Message("Linking stock header record to declaration"));
            // A new linker is built on each call from this class's data provider and services.
            var linker = new StockHeaderToDeclarationLinker(m_CustomsWarehousingDataProvider,
                                                            m_CrmService,
                                                            m_DomainEntitiesProvider,
                                                            m_LookupService);
            linker.LinkStockHeaderToDeclaration(newStockRecord.StockHeaderId, declarationHeader);

            Logger.Debug(x => x.Message("Linking stock header record to job"));
            // The StockDetailsComplete flag from the created record is passed on with the job
            // link.
            LinkJobToStockHeader(declarationHeader.JobHeaderId, newStockRecord.StockHeaderId, newStockRecord.StockDetailsComplete );
        }
    }
}

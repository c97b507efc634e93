/*
 * Fetches stock removal report rows for a list of removal IDs and maps each row into a report
 * item. GetStockRemovalReportItems splits the IDs with GroupRemovalIdsIntoChunksOf2000 and runs
 * one query per chunk against the report view, all on a single database connection. It
 * concatenates the rows, then copies each one into a StockRemovalReportItemData: first by matching
 * property names, then by hand for the fields whose names differ. The injected IDatabaseProvider
 * is the only instance state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    internal class GetStockRemovalReportImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);        
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// Private concrete type behind the returned interface list; most of its property names
        /// match the view columns so InjectFrom can fill them, and the rest are set explicitly in
        /// GetStockRemovalReportItems.
        /// </summary>
        private class StockRemovalReportItemData : IStockRemovalReportItemData
        {
            public Guid StockRemovalId { get; set; }
            public string RemovalReference { get; set; }
            public DateTime RemovalDate { get; set; }
            public Guid? OutOfWarehouseDeclarationId { get; set; }
            public Guid? DeclarationItemId { get; set; }
            public Guid? OutOfWarehouseCdsDeclarationId { get; set; }
            public Guid? CdsDeclarationItemId { get; set; }
            public DateTime IntoWarehouseDate { get; set; }
            public String IntoWarehouseJobReference { get; set; }
            public String OwnerShortCode { get; set; }
            public String OwnerName { get; set; }
            public String CustomerReference { get; set; }
            public Int32 RemovalQuantity { get; set; }
            public String DepositorShortCode { get; set; }
            public String DepositorName { get; set; }
            public String WarehouseAuthorisation { get; set; }
            public String WarehouseSite { get; set; }
            public String ProductCode { get; set; }
            public String SerialNumber { get; set; }
            public String Sku { get; set; }
            public String StockNumber { get; set; }
            public String StockLotNumber { get; set; }
            public String Epu { get; set; }
            public String EntryNumber { get; set; }
            public DateTime? EntryDate { get; set; }
            public String MovementReferenceNumber { get; set; }
            public String Description { get; set; }
            public String InvoiceNumber { get; set; }
            public String PurchaseOrder { get; set; }
            public String CustomsProcedureCode { get; set; }
            public String CommodityCode { get; set; }
            public String StockCurrency { get; set; }
            public decimal StockValue { get; set; }
            public String Origin { get; set; }
            public String Preference { get; set; }
            public String SaleInWarehouseCurrency { get; set; }
            public decimal? SaleInWarehouseValue { get; set; }
            public String Destination { get; set; }
        }

        internal GetStockRemovalReportImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        internal IList<IStockRemovalReportItemData> GetStockRemovalReportItems(IList<Guid> stockRemovalIds)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get report data for [{0}] Stock Removal records.", stockRemovalIds.Count)));

            var reportItems = new List<IStockRemovalReportItemData>();

            // An empty ID list returns the empty list before any database connection is opened.
            if (!stockRemovalIds.Any()) return reportItems;

            // ToList hands the chunker a List, which it needs for GetRange.
            var groupedRemovals = GroupRemovalIdsIntoChunksOf2000(stockRemovalIds.ToList());
            var stockRemovalReportItemData = new List<StockRemovalReportViewPoco>();
            
            // PetaPoco requires parameters to be less than 2000 so we break the passed in list containing the removals to fetch into multiple chunks to get around this restriction
            // and combine results.
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                foreach (var removalsInFetchGroup in groupedRemovals)
                {
                    // A query starting with WHERE lets PetaPoco generate the SELECT from the
                    // POCO's mapping, and the Guid list passed as @0 is expanded into one
                    // parameter per ID. No ORDER BY is given, so rows come back chunk by chunk in
                    // whatever order the database returns them, and an ID repeated in two chunks
                    // yields its rows twice.
                    stockRemovalReportItemData.AddRange(db.Fetch<StockRemovalReportViewPoco>("WHERE StockRemovalID IN (@0)", removalsInFetchGroup));
                }                
            }

            foreach (var removal in stockRemovalReportItemData)
            {
                var reportItem = new StockRemovalReportItemData();
                // InjectFrom copies only properties whose names match. The assignments below cover
                // the view columns named differently from the report item, and RemovalQuantity is
                // converted to the item's Int32.
                reportItem.InjectFrom(removal);
                reportItem.RemovalQuantity = Convert.ToInt32(removal.RemovalQuantity);

                reportItem.RemovalReference = removal.StockRemovalReference;
                reportItem.IntoWarehouseDate = removal.IntoWarehouseDateTime;
                reportItem.IntoWarehouseJobReference = removal.JobReference;
                reportItem.CustomerReference = removal.CustomerRemovalReference;
                reportItem.Description = removal.GoodsDescription;
                reportItem.CustomsProcedureCode = removal.RemovalCpcCode;

                reportItems.Add(reportItem);
            }

            return reportItems;
        }

        /// <summary>
        /// Splits the IDs into consecutive lists of at most 2000, keeping input order: 4500 IDs
        /// give chunks of 2000, 2000 and 500, starting at indexes 0, 2000 and 4000.
        /// </summary>
        private IEnumerable<List<Guid>> GroupRemovalIdsIntoChunksOf2000(List<Guid> removalsToGroup)
        {
            IList<List<Guid>> groupedIds = new List<List<Guid>>();

            for (int i = 0; i < removalsToGroup.Count; i += 2000)
            {
                // Math.Min trims the last chunk to the remaining count so GetRange never reads
                // past the end.
                var listChunk = removalsToGroup.GetRange(i, Math.Min(2000, removalsToGroup.Count - i));
                groupedIds.Add(listChunk.ToList());
            }

            return groupedIds;
        }
    }
}

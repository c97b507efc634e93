/*
 * Adds one previous-document entry of category Z and type ZZZ to a removal's CDS declaration item,
 * with a reference whose detail depends on the associated removals. PopulateItem picks the
 * reference format, and AddPreviousDocument creates the entity through the injected provider and
 * appends it after any existing previous documents.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
    public class ItemPreviousDocumentPopulator: IStockRemovalCdsDeclarationItemBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ItemPreviousDocumentPopulator(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The reference narrows as removals spread: one removal keeps the stock, item and removal
        /// reference; several removals of one item keep stock and item; mixed items keep only the
        /// stock number.
        /// </summary>
        public void PopulateItem(IRemovalCdsDeclarationItem removalItem, IStockRecord associatedStockRecord, IAuthorisation authorisation)
        {
            Logger.Debug(x => x.Message("About to populate previous documents for CDS Declaration item"));

            var associatedRemovals = removalItem.AssociatedRemovals;

            if (associatedRemovals.Count == 1)
            {
                var associatedRemoval = removalItem.AssociatedRemovals[0];
                // For stock 42 and item 17 this yields "W42-L00000017-" followed by the removal
                // reference; PadLeft only fills to eight digits and never truncates longer
                // numbers.
                string reference = String.Format("W{0}-", associatedStockRecord.StockNumber) +
                                        String.Format("L{0}-", associatedRemoval.StockItem.ItemNumber.ToString(CultureInfo.CurrentCulture).PadLeft(8, '0')) +
                                        String.Format("{0}", associatedRemoval.StockRemovalReference);
                Logger.Debug(x => x.Message("Only 1 associated removal found, therefore we will create the Previous Document as [Z-ZZZ-{0}]", reference));
                AddPreviousDocument(removalItem.CdsDeclarationItem, reference);
                return;
            }

            // An empty removal list reaches First(), which throws InvalidOperationException.
            int firstStockItemNumber = associatedRemovals.First().StockItem.ItemNumber;

            if (associatedRemovals.All(x => x.StockItem.ItemNumber == firstStockItemNumber))
            {
                string reference = String.Format("W{0}-", associatedStockRecord.StockNumber) +
                                        String.Format("L{0}", firstStockItemNumber.ToString(CultureInfo.CurrentCulture).PadLeft(8, '0'));
                Logger.Debug(x => x.Message("Multiple removals found associated to a single stock item, therefore we will create the Previous Document as [Z-ZZZ-{0}]", reference));
                AddPreviousDocument(removalItem.CdsDeclarationItem, reference);
                return;
            }

            // Removals span different stock items here, so only the stock number is shared.
            string reference2 = String.Format("W{0}", associatedStockRecord.StockNumber);
            Logger.Debug(x => x.Message("More than 1 stock item associated, therefore we will set the Previous Document as [Z-ZZZ-{0}]", reference2));
            AddPreviousDocument(removalItem.CdsDeclarationItem, reference2);
        }

        private void AddPreviousDocument(ICdsDeclarationItem removalItemCdsDeclarationItem, string reference)
        {
            var previousDoc = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            previousDoc.Category = "Z";
            previousDoc.Type = "ZZZ";
            previousDoc.Reference = reference;
            // Order continues after the highest existing value: with none it is 0 + 1 = 1, and
            // with orders 1 and 3 it becomes 4.
            previousDoc.Order = removalItemCdsDeclarationItem.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            removalItemCdsDeclarationItem.PreviousDocuments.Add(previousDoc);
        }
    }
}

/*
 * Adds customs additional-information statements to a declaration item being built from warehouse
 * stock removals. PopulateItem makes sure the item's list exists, then gathers the statements held
 * on the stock items of all associated removals and groups them by statement code.
 * MapExistingStockItemAiStatements turns each code group into one new entry through
 * MapDocumentCertificateFromStockItem and stops once the item holds 99 entries. Entries already on
 * the item are kept, and new ones are numbered after them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
    public class ItemAdditionalInformationPopulator : IStockRemovalCdsDeclarationItemBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ItemAdditionalInformationPopulator(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void PopulateItem(IRemovalCdsDeclarationItem removalItem, IStockRecord associatedStockRecord, IAuthorisation authorisation)
        {
            Logger.Debug(x => x.Message("About to populate additional information for CDS Declaration item from removals"));

            // The list is created only when missing, so statements added earlier by other builders
            // survive, count towards the 99 limit and affect the next Order.
            if (removalItem.CdsDeclarationItem.AdditionalInformation == null)
            {
                removalItem.CdsDeclarationItem.AdditionalInformation = new List<ICdsAdditionalInformation>();
            }

            // Sorting before grouping makes the groups come out in ascending code order, so the
            // codes appended first are the ones kept if the limit cuts the list short.
            var removalStockItemsAiStatements = removalItem.AssociatedRemovals
                                                           .SelectMany(x => x.StockItem.StockItemAiStatements)
                                                           .OrderBy(y => y.AiStatementCode)
                                                           .GroupBy(z => z.AiStatementCode)
                                                           .ToList();

            Logger.Debug(x => x.Message("Grouped Additional Information Statements to add :[{0}]", removalStockItemsAiStatements.Count));

            MapExistingStockItemAiStatements(removalItem, removalStockItemsAiStatements);

       }

        private void MapExistingStockItemAiStatements(IRemovalCdsDeclarationItem removalItem, List<IGrouping<string, IStockItemAiStatement>> removalStockItemsAiStatements)
        {
            foreach (var stockItemAiStatements in removalStockItemsAiStatements)
            {
                // The count is checked before each addition, so at most 99 entries ever exist. For
                // example, with 97 already present and three code groups, two are added (reaching
                // 99) and the third sees 99 > 98 and returns.
                if (removalItem.CdsDeclarationItem.AdditionalInformation.Count > 98)
                {
                    Logger.Debug(x => x.Message("Maximum amount of 99 Additional Information Statements already reached for the item:[{0}] no more will be added.", removalItem.CdsDeclarationItem.ItemNumber));

                    return;
                }

                // Within a code group only the first statement is used, so its text wins over any
                // other statements sharing that code.
                var aiStatementMapFrom = stockItemAiStatements.First();

                Logger.Debug(x => x.Message("Mapping stock item Additional Information Statement with code :[{0}]", aiStatementMapFrom.AiStatementCode));

                MapDocumentCertificateFromStockItem(removalItem.CdsDeclarationItem, aiStatementMapFrom);
            }

        }

        private void MapDocumentCertificateFromStockItem(ICdsDeclarationItem removalItemCdsDeclarationItem,IStockItemAiStatement aiStatementMapFrom)
        {
            var cdsAdditionalInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();

            cdsAdditionalInformation.Code = aiStatementMapFrom.AiStatementCode;
            cdsAdditionalInformation.Description = aiStatementMapFrom.AiStatementText;
            // The new entry takes the highest existing Order plus one, e.g. orders 1, 2 and 5 give
            // 6. On an empty list DefaultIfEmpty supplies the type's default, so a numeric Order
            // starts at 1.
            cdsAdditionalInformation.Order = removalItemCdsDeclarationItem.AdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            removalItemCdsDeclarationItem.AdditionalInformation.Add(cdsAdditionalInformation);
        }


    }
}

/*
 * Adds one new tax line to the declaration item of a stock removal, creating the item's tax line
 * list first when it is absent. The new line comes from the domain entities provider, gets payment
 * method "E" and takes the next order number after those already present.
 */
using CYRETIX.Common.AOP.PostSharp.Attributes;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
    [LogCalls(PreferredLogLevel = LogPriority.Debug, LogEntryTransformerType = typeof(XLogEntryTransfomer), LogExitTransformerType = typeof(XLogExitTransformer))]
    public class TaxLineDeclarationItemBuilder : IStockRemovalCdsDeclarationItemBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public TaxLineDeclarationItemBuilder(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void PopulateItem
        (
            IRemovalCdsDeclarationItem removalItem,
            IStockRecord associatedStockRecord,
            IAuthorisation authorisation
        )
        {
            Logger.Debug(x => x.Message("About to populate tax line for CDS Declaration item", new object[0]));

            // Creating the list here lets the order calculation and Add below run on items that
            // arrive without tax lines.
            if (removalItem.CdsDeclarationItem.Taxlines == null)
                removalItem.CdsDeclarationItem.Taxlines = new List<Common.Domain.Entities.Cds.ICdsTaxline>();

            var newTaxLine = m_DomainEntitiesProvider
                .CreateSequoiaEntity<Common.Domain.Entities.Cds.ICdsTaxline>();
            newTaxLine.MethodOfPayment = "E";
            newTaxLine.Order = removalItem.CdsDeclarationItem.Taxlines
                .Select(x => x.Order)
                .DefaultIfEmpty(0)
                .Max() + 1;
            removalItem.CdsDeclarationItem.Taxlines.Add(newTaxLine);
        }
    }
}

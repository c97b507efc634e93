/*
 * Fills one item of a declaration from the warehouse stock removals grouped under it, then hands
 * the item to further populators resolved by name from the Unity container. Descriptive fields
 * come from the first removal only, while price, masses and supplementary units are summed over
 * every associated removal. The shared context dictionary holds state across calls for the same
 * build: cached commodity details, running value and mass totals per declaration, and the links
 * between removals and item numbers. Basic data is set first because the supplementary-unit step
 * reads the commodity code it has just assigned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
  public class ImportDeclarationItemBuilder : IStockRemovalDeclarationItemBuilder
  {
    /// <summary>
    /// One static logger for the class, named after the declaring type found by reflection.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Used only to resolve the named item populators each time an item is built.
    /// </summary>
    private readonly IUnityContainer m_UnityContainer;
    private readonly ICustomsTariffServiceClient m_CustomsTariffServiceClient;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly ISequoiaEntityLookupService m_LookupService;

    public ImportDeclarationItemBuilder(IUnityContainer unityContainer,
                                        ICustomsTariffServiceClient customsTariffServiceClient,
                                        IDomainEntitiesProvider domainEntitiesProvider,
                                        ISequoiaEntityLookupService lookupService)
    {
      m_UnityContainer = unityContainer;
      m_CustomsTariffServiceClient = customsTariffServiceClient;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_LookupService = lookupService;
    }

    /// <summary>
    /// Interface entry point; all work is done for the declaration the item belongs to.
    /// </summary>
    public void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
    {
      PopulateGbItem(removalDetails, context);
    }

    private void PopulateGbItem(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
    {
      // Descriptive fields below are copied from this first removal only; totals use the whole
      // list.
      var stockRemoval = removalDetails.AssociatedRemovals.FirstOrDefault();
      // The item's parent declaration supplies the reference and part number used in log lines and
      // context keys.
      var gbDeclaration = removalDetails.DeclarationItem.Parent as IGbDeclaration;
      // Numbers continue after the highest existing number rather than the count, so items
      // numbered 1, 2 and 4 give 5; a null or empty item list starts at 1.
      var itemNumber = gbDeclaration.Items == null || gbDeclaration.Items.Count == 0 ? 1 : gbDeclaration.Items.Max(x => x.ItemNumber) + 1;

      Logger.DebugFormat("About to populate basic values of declaration item {0} for declaration with ducr {1} and part {2}",
                         itemNumber, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber);
      PopulateBasicGbDeclarationItemData(removalDetails, stockRemoval, itemNumber, context);
      Logger.DebugFormat("About to populate itemprice,netmass and grossmass of declaration item {0} for declaration with ducr {1} and part {2}",
                         itemNumber, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber);
      // Adds this item's value and masses to the declaration's running totals and sets them on the
      // item.
      SetDeclarationItemsSummaryObjectAndAddToContext(removalDetails, context, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber);

      Logger.DebugFormat("About to populate previous docs of declaration item {0} for declaration with ducr {1} and part {2}",
                         itemNumber, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber);
      // The populators run in this fixed sequence after the basic data and totals are in place.
      PopulatePreviousDocuments(removalDetails, context);
      Logger.DebugFormat("About to populate documents of declaration item {0} for declaration with ducr {1} and part {2}",
                         itemNumber, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber);
      PopulateDocuments(removalDetails, context);
      Logger.DebugFormat("About to populate aistatements of declaration item {0} for declaration with ducr {1} and part {2}",
                         itemNumber, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber);
      PopulateAiStatements(removalDetails, context);
      Logger.DebugFormat("About to populate taxlines of declaration item {0} for declaration with ducr {1} and part {2}",
                         itemNumber, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber);
      PopulateTaxlines(removalDetails, context);
      Logger.DebugFormat("About to populate package of declaration item {0} for declaration with ducr {1} and part {2}",
                         itemNumber, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber);
      PopulatePackage(removalDetails, context);

      Logger.DebugFormat("About to store link details of removal(s) and declaration item for declaration with ducr {1} and part {2}",
                         itemNumber, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber);
        // Recorded last, once the item number is fixed, so later steps can find which removals
        // produced this item.
        StoreRemovalsLinkedToItemInContext(context, gbDeclaration.DeclarationUcr, gbDeclaration.DeclarationUcrPartNumber, itemNumber, removalDetails.AssociatedRemovals);
    }

    private void StoreRemovalsLinkedToItemInContext(IDictionary<string, object> context, string declarationUcr, string declarationUcrPartNumber, int itemNumber, IList<IStockRemoval> removals)
    {
        // Every associated removal is turned into its entity identifier, not just the first one.
        var removalIdentifiers = removals.Select(x => m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(x)).ToList();
        // Keyed by declaration reference, part number and item number.
        context.RecordItemRemovalAssociation(declarationUcr, declarationUcrPartNumber, itemNumber, removalIdentifiers);
    }

    private void PopulateBasicGbDeclarationItemData(IRemovalDeclarationItem removalDetails, IStockRemoval stockRemoval,
                                                    int itemNumber, IDictionary<string, object> context)
    {
      var declarationItem = removalDetails.DeclarationItem;
      declarationItem.ItemNumber = itemNumber;
      declarationItem.CustomsProcedureCode = stockRemoval.CpcCode;
      declarationItem.GoodsDescription = stockRemoval.StockItem.GoodsDescription;
      declarationItem.OriginCountry = stockRemoval.StockItem.OriginCountry;

      var preferenceCode = stockRemoval.StockItem.PreferenceCode;
      // When the stock item has no preference code, one is looked up only if the removal's
      // procedure code lookup says a preference is required.
      if (preferenceCode == null && m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", stockRemoval.CpcCode).IsPreferenceRequired)
      {
        // Falls back to a fixed preference code fetched from the lookup service.
        preferenceCode = m_LookupService.GetSingleLookup<IPreferenceCodeLookup>("Code = '{0}'", "100");
      }
      declarationItem.PreferenceCode = preferenceCode;

      declarationItem.QuotaNumber = stockRemoval.StockItem.QuotaOrderNumber;
      declarationItem.CommodityCode = stockRemoval.StockItem.CommodityCode;
      declarationItem.FirstAdditionalCode = stockRemoval.StockItem.CommodityAdditionalCode;
      declarationItem.ValuationAdjustmentCode = stockRemoval.StockItem.ValuationAdjustmentCode;
      declarationItem.ValuationMethod = stockRemoval.StockItem.ValuationMethodCode;
      declarationItem.ThirdQuantity = stockRemoval.StockItem.ItemThirdQuantity;
      declarationItem.ValuationAdjustmentPercent = stockRemoval.StockItem.ValuationAdjustmentPercentage;

      // Must stay after the commodity code assignment above, because the calculation reads the
      // code from the declaration item.
      declarationItem.SupplementaryUnits = PopulateSupplementaryUnits(removalDetails, context);
    }

    /// <summary>
    /// Returns a quantity only when the commodity declares second-quantity units; removals of 3 and
    /// 5 then give 8. A missing code, missing detail or no such unit gives null.
    /// </summary>
    private decimal? PopulateSupplementaryUnits(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
    {
      if (string.IsNullOrEmpty(removalDetails.DeclarationItem.CommodityCode))
      {
        return null;
      }
      ICommodityDetail commodityDetail = GetCommodityDetail(removalDetails.DeclarationItem.CommodityCode, context);

      if (commodityDetail == null)
      {
        return null;
      }

      if ((commodityDetail.CommoditySupplementaryUnits != null) && (string.IsNullOrEmpty(commodityDetail.CommoditySupplementaryUnits.SecondQuantityUnits) == false))
      {
        return removalDetails.AssociatedRemovals.Sum(removal => removal.Quantity);
      }
      return null;
    }

    /// <summary>
    /// Context acts as a cache, so each commodity code is fetched from the tariff service at most
    /// once per build when the call succeeds.
    /// </summary>
    private ICommodityDetail GetCommodityDetail(string commodityCode, IDictionary<string, object> context)
    {
      ICommodityDetail commodityDetail = context.GetCommodityDetail(commodityCode);
      if (commodityDetail == null)
      {
        Logger.Debug(x => x.Message("Retrieving commodity detail for commodityCode: [{0}] using GetCommodityDetail on DeclarationServiceClient", commodityCode));
        var response = m_CustomsTariffServiceClient.GetCommodityDetail(new GetCommodityDetailRequest { CommodityCode = commodityCode });
        // A null response is not cached, so the next item with the same code tries the service
        // again.
        if (response == null)
        {
          return null;
        }
        // The service result is mapped to the domain type before it is stored, so cached and fresh
        // values have the same shape.
        var commodityDetailDomain = CommodityDetailV4DtoMapper.ToDomain(response.CommodityDetail, m_DomainEntitiesProvider);
        context.SetCommodityDetail(commodityDetailDomain);
        commodityDetail = commodityDetailDomain;
      }
      return commodityDetail;
    }

    /// <summary>
    /// Totals are kept per declaration under a key such as "ItemTotals_X_1" for reference X and
    /// part 1, so every item of that declaration adds into one summary object.
    /// </summary>
    private void SetDeclarationItemsSummaryObjectAndAddToContext(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context, string ducr, string part)
    {
      var key = string.Format("ItemTotals_{0}_{1}", ducr, part);
      // Anything stored under the key that is not a summary is treated as absent.
      var declarationItemsSummary = context.SafeGetValue(key) as DeclarationItemsSummary;

      if (declarationItemsSummary == null)
      {
        Logger.DebugFormat("No declarationitemssummary object found in context so created one with key {0}", key);
        declarationItemsSummary = new DeclarationItemsSummary();
        // The first item of a declaration creates the summary; later items reuse it from the
        // context.
        context.Add(key, declarationItemsSummary);
      }

      // Each removal contributes its warehouse value when present, otherwise its plain value:
      // warehouse 10 plus a removal with no warehouse value and value 7 gives 17.
      var totalValue = removalDetails.AssociatedRemovals.Sum(x => x.WarehouseValue ?? x.Value);
      declarationItemsSummary.TotalValue += totalValue;

      // Removals without a mass are skipped rather than counted as zero.
      var netMass = removalDetails.AssociatedRemovals.Where(r => r.NetMass.HasValue).Sum(r => r.NetMass.Value);
      var grossMass = removalDetails.AssociatedRemovals.Where(r => r.GrossMass.HasValue).Sum(r => r.GrossMass.Value);

      // A zero total leaves the declaration totals untouched; a null running total is replaced
      // instead of added to.
      if (netMass > 0)
      {
        declarationItemsSummary.TotalNetMass = declarationItemsSummary.TotalNetMass != null ? declarationItemsSummary.TotalNetMass + netMass : netMass;
      }

      if (grossMass > 0)
      {
        declarationItemsSummary.TotalGrossMass = declarationItemsSummary.TotalGrossMass != null ? declarationItemsSummary.TotalGrossMass + grossMass : grossMass;
      }

      // The item price is always set, but the item's masses are set only when their sums are
      // positive, leaving any earlier values otherwise.
      removalDetails.DeclarationItem.ItemPrice = totalValue;
      if (netMass > 0)
      {
        removalDetails.DeclarationItem.NetMass = netMass;
      }
      if (grossMass > 0)
      {
        removalDetails.DeclarationItem.GrossMass = grossMass;
      }
    }

    private void PopulatePreviousDocuments(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
    {
      // Each populator is resolved by its registration name on every call, so the container
      // controls which implementation runs.
      var populator = m_UnityContainer.Resolve<IDeclarationItemPopulator>("populator://previousDocumentDeclarationItem//stockRemoval");
      populator.Populate(removalDetails, context);
    }

    private void PopulateDocuments(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
    {
      var populator = m_UnityContainer.Resolve<IDeclarationItemPopulator>("populator://documentDeclarationItem//stockRemoval");
      populator.Populate(removalDetails, context);
    }

    private void PopulateAiStatements(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
    {
      var populator = m_UnityContainer.Resolve<IDeclarationItemPopulator>("populator://aiStatementDeclarationItem//stockRemoval");
      populator.Populate(removalDetails, context);
    }

    private void PopulateTaxlines(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
    {
      var populator = m_UnityContainer.Resolve<IDeclarationItemPopulator>("populator://taxlineDeclarationItem//stockRemoval");
      populator.Populate(removalDetails, context);
    }

    private void PopulatePackage(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
    {
      var populator = m_UnityContainer.Resolve<IDeclarationItemPopulator>("populator://packageDeclarationItem//stockRemoval");
      populator.Populate(removalDetails, context);
    }
  }
}

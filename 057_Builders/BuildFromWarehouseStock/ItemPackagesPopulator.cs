/*
 * Adds one package entry to a declaration item built from warehouse stock removals. The package
 * gets fixed type and marks values, an Order one past the highest already on the item, and a count
 * equal to the total quantity of the item's associated removals. When that total does not fit in
 * an int, a warning is logged and the package is still added with its Number left unset. Each call
 * appends another package; none is replaced.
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
  public class ItemPackagesPopulator : IStockRemovalCdsDeclarationItemBuilder
  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    public ItemPackagesPopulator(IDomainEntitiesProvider domainEntitiesProvider)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
    }

    public void PopulateItem(IRemovalCdsDeclarationItem removalItem, IStockRecord associatedStockRecord, IAuthorisation authorisation)
    {
      Logger.Debug(x => x.Message("About to populate package for CDS Declaration item"));

      // The list is created only when null, so existing packages are kept and count towards the
      // next Order.
      if (removalItem.CdsDeclarationItem.Packages == null)
      {
        removalItem.CdsDeclarationItem.Packages = new List<ICdsPackage>();
      }

      AddPackage(removalItem);

    }

    private void AddPackage(IRemovalCdsDeclarationItem removalItemCdsDeclarationItem)
    {
      var cdsPackage = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPackage>();

      cdsPackage.Type = "CT";
      cdsPackage.Marks = "AS ADDRESSED";
      // Uses the same max-plus-one numbering as other entries: with no packages, DefaultIfEmpty
      // gives the default, so a numeric Order starts at 1.
      cdsPackage.Order = removalItemCdsDeclarationItem.CdsDeclarationItem.Packages.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
      var numberOfPackages = GetNumberOfPackagesFromQuantityRemoved(removalItemCdsDeclarationItem.AssociatedRemovals, removalItemCdsDeclarationItem.CdsDeclarationItem.ItemNumber);
      // A null count means the total was too large, so Number keeps whatever value the new entity
      // was created with.
      if (numberOfPackages != null)
      {
        Logger.DebugFormat("Total item packages calculated as {0}", numberOfPackages.Value);
        cdsPackage.Number = numberOfPackages.Value;
      }
      removalItemCdsDeclarationItem.CdsDeclarationItem.Packages.Add(cdsPackage);
    }

    private int? GetNumberOfPackagesFromQuantityRemoved(IList<IStockRemoval> associatedRemovals, int itemNumber)
    {
        // The total is computed in the Quantity type first, so the range check happens before any
        // conversion to int.
        var total = associatedRemovals.Sum(x=>x.Quantity);
        if(total > int.MaxValue)
        {
            Logger.Warn(string.Format("Unable to map total removal quantity of [{0}] to declaration item packages as the value is too large. ", total) + string.Format("The item packages for item No. [{0}].", itemNumber));
            return null;
        }
      // Sums again with each quantity converted separately, e.g. quantities 10 and 15 give 25.
      return associatedRemovals.Sum(associatedRemoval => System.Convert.ToInt32(associatedRemoval.Quantity));
    }

  }
}

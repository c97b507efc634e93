/*
 * Gives one removal declaration item a single package of kind "CT" marked "AS ADDR". The package
 * count is the total quantity of the item's associated removals. That count is also added to the
 * running TotalPackages of the declaration items summary held in the shared context. If the
 * package kind lookup fails, a build error is recorded and no package is added. If the total is
 * too large for an int, the package stays on the item with no count set and the summary is left
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.Properties;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    /// <summary>
    /// Packages Populator.
    /// </summary>
    /// <seealso cref="CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.IDeclarationItemPopulator" />
    public class PackagePopulator : IDeclarationItemPopulator
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagePopulator"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">Domain entities provider.</param>
        /// <param name="lookupService">Lookup Service.</param>
        public PackagePopulator(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Populates the specified removal details to build the item packages property for a <see cref="IGbDeclarationItem">GB customs label</see>.
        /// </summary>
        /// <param name="removalDetails">The removal details.</param>
        /// <param name="context">The context.</param>
        public void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
        {
            // This message reads the parent declaration's Id directly.
            Logger.DebugFormat("About to create an item package for item: [{0}] on declarationId: [{1}]", removalDetails.DeclarationItem.ItemNumber, removalDetails.DeclarationItem.Parent.Id);

            var packageKind = GetPackageKindLookup();
            if (packageKind == null)
            {
                // The item ends up with no package at all in this case.
                context.RecordBuildError(removalDetails.DeclarationItem, Resources.UnableToDeterminePackageKindError, removalDetails.DeclarationItem.ItemNumber);
                return;
            }

            var package = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPackage>(GuidComb.NewComb());
            package.Kind = packageKind;
            package.Marks = "AS ADDR";
            // The package is attached before the quantity check, so it remains on the item even
            // when the overflow branch below returns.
            removalDetails.DeclarationItem.Packages.Add(package);

            // Summing before converting catches totals that no int can hold, e.g. two removals of
            // 2,000,000,000 give 4,000,000,000, which is over 2,147,483,647.
            var declarationPackageQuantity = removalDetails.AssociatedRemovals.Sum(x => x.Quantity);
            if (declarationPackageQuantity > int.MaxValue)
            {
                Logger.Warn($"Unable to map total removal quantity of [{declarationPackageQuantity}] to declaration item packages as the value is too large. " +
                            $"The item packages for item No. [{removalDetails.DeclarationItem.ItemNumber}] will not be set for Declaration with DUCR: [{removalDetails.DeclarationItem.Parent?.Id}]");
                return;
            }

            // Each quantity is converted on its own; if quantities are fractional, Convert.ToInt32
            // rounds each to the nearest whole number with ties to even (2.5 gives 2, 3.5 gives
            // 4).
            var totalItemPackages = removalDetails.AssociatedRemovals.Sum(associatedRemoval => Convert.ToInt32(associatedRemoval.Quantity));

            Logger.DebugFormat("Total item packages calculated as {0}", totalItemPackages);
            package.NumberOfPackages = totalItemPackages;

            Logger.DebugFormat("Retrieving DeclarationItemsSummary from context for declarationId: [{0}]", removalDetails.DeclarationItem.Parent.Id);
            // The summary is fetched through the item, so items of the same declaration add to the
            // same running total.
            var declarationItemSummary = context.GetDeclarationItemsSummary(removalDetails.DeclarationItem);
            Logger.DebugFormat("Incrementing TotalPackages in context by {0}", totalItemPackages);
            // The count is added rather than assigned, so each item contributes once per Populate
            // call.
            declarationItemSummary.TotalPackages += totalItemPackages;
        }

        /// <summary>
        /// Retrieves the <see cref="IPackageKindLookup"/> for containers.
        /// </summary>
        /// <returns><see cref="IPackageKindLookup"/> or <c>null</c> if failed to find a matching <see cref="IPackageKindLookup"/>.</returns>
        private IPackageKindLookup GetPackageKindLookup()
        {
            // The lookup below matches the Code column against the literal "CT".
            Logger.DebugFormat("Invoking LookupService to retrieve typeof IPackageKindLookup with code 'CT");
            //Package kind is "You cannot further specify the 'Kind' other than by using code 'CT'"
            var packageKindLookup = m_LookupService.GetSingleLookup<IPackageKindLookup>("[Code] = '{0}'", "CT");
            // A missing lookup is reported as null, and the caller turns that into a build error.
            if (packageKindLookup == null)
            {
                Logger.DebugFormat("Unable to find PackageKindLookup with Code 'CT'");
                return null;
            }

            return packageKindLookup;
        }
    }
}

/*
 * Splits the stock removals of one customs warehouse stock record into groups and returns each
 * group as an IRemovalDeclarationItem. GroupRemovals gathers every removal of every stock item and
 * pairs each with its CPC code lookup from standing data in a FlatRemoval. It then groups them by
 * a tuple key of stock item and removal fields, with a shorter key for export declaration types
 * than for imports. The lookup service is the only injected state; each FlatRemoval reads only the
 * removal, record header and CPC lookup it was built with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.RemovalGrouping
{
    /// <summary>
    /// Keeps no state between calls other than the lookup service, so repeated GroupRemovals calls
    /// do not affect each other.
    /// </summary>
    public class StockRemovalGrouper : IRemovalGrouper
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// One logger shared by all instances, named after this class through reflection on the
        /// declaring type of the static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public StockRemovalGrouper(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Runs three steps in order: flatten with one CPC lookup per removal, group by key, then
        /// wrap. Removals of all stock items are merged first, so removals of different items with
        /// equal key fields end up in one group. A record with no removals yields an empty list.
        /// </summary>
        public IList<IRemovalDeclarationItem> GroupRemovals(IDeclarationBuilderInformation builderInformation)
        {
            Logger.Debug("Attempting to group stock removals...");

            // SelectMany keeps stock item order and then removal order within each item, and
            // GroupBy carries that order into the groups.
            var removals = builderInformation.StockRemovalData.StockHeader.StockItems.SelectMany(x => x.StockRemovals).ToList();

            var flattenedRemovals = FlattenRemovals(removals, builderInformation);

            var groupedByHash = GroupRemovalsByHash(builderInformation, flattenedRemovals);

            return GenerateDeclarationItemGroups(groupedByHash);
        }

        private IList<IRemovalDeclarationItem> GenerateDeclarationItemGroups(IList<List<IStockRemoval>> groupedRemovalCollection)
        {
            Logger.Debug("Grouping removals into a list of IRemovalDeclarationItem");

            // Each group's list becomes AssociatedRemovals unchanged; DeclarationItem is not set
            // here and stays null.
            return groupedRemovalCollection.Select(x => new RemovalDeclarationItem { AssociatedRemovals = x }).Cast<IRemovalDeclarationItem>().ToList();
        }

        private IList<List<IStockRemoval>> GroupRemovalsByHash(IDeclarationBuilderInformation builderInformation, IList<FlatRemoval> flattenedRemovals)
        {
            Logger.Debug("Attempting to group removals using a custom hashing algorithm...");

            IList<List<IStockRemoval>> groupedCollection;

            // Any declaration type code beginning with E or e takes the export key; every other
            // code, imports included, takes the import key.
            if (builderInformation.DeclarationType.Code.StartsWith("e", StringComparison.InvariantCultureIgnoreCase))
            {
                Logger.Debug("Grouping removals using hash specific to Exports");

                // GroupBy compares the boxed tuple keys by value, field by field with
                // case-sensitive ordinal string equality. It orders groups by where their key
                // first appears and keeps removals in source order inside each group; the result
                // selector keeps only the removals.
                groupedCollection = flattenedRemovals.GroupBy(x => x.GenerateKeyForExports(), (x, y) => y.Select(z => z.Removal).ToList()).ToList();
            }
            else
            {
                Logger.Debug("Grouping removals using hash specific to Imports");

                // The import key adds preference code, quota, valuation method, adjustment code,
                // adjustment percentage and VAT rate. Removals that agree on every export field
                // but differ in VAT rate therefore land in separate groups here.
                groupedCollection = flattenedRemovals.GroupBy(x => x.GenerateKeyForImports(), (x, y) => y.Select(z => z.Removal).ToList()).ToList();
            }

            Logger.Debug("Finished grouping removals by hash");

            return groupedCollection;
        }

        private IList<FlatRemoval> FlattenRemovals(IList<IStockRemoval> removals, IDeclarationBuilderInformation builderInformation)
        {
            Logger.Debug("Flattening removal hierarchy to generate objects which can be compared for grouping");

            IList<FlatRemoval> flatList = new List<FlatRemoval>();

            foreach (var removal in removals)
            {
                // One lookup call per removal, even when many removals share a CPC code.
                var cpcCode = GetCpcCode(removal.CpcCode);

                // Every FlatRemoval shares the same header, which supplies the owner when a
                // removal has no customer.
                flatList.Add(new FlatRemoval(removal, builderInformation.StockRemovalData.StockHeader, cpcCode));
            }

            Logger.Debug("Finished flattening out removals");

            return flatList;
        }

        private class RemovalDeclarationItem : IRemovalDeclarationItem
        {
            public IGbDeclarationItem DeclarationItem { get; set; }
            public IList<IStockRemoval> AssociatedRemovals { get; set; }
        }

        /// <summary>
        /// Returned when standing data has no row for the CPC code. Every property keeps its
        /// default, and this file reads only RequiresOutOfWarehouseCountryCode, so destination
        /// never splits such removals.
        /// </summary>
        private class EmptyCpcCodeLookup : ICpcCodeLookup
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public string Code { get; set; }
            public string Series { get; set; }
            public bool IsImport { get; set; }
            public bool IsExport { get; set; }
            public bool IsWarehouse { get; set; }
            public string AllowedEntryType { get; set; }
            public bool IsOutOfWarehouse { get; set; }
            public bool RequiresOutOfWarehouseDeclaration { get; set; }
            public bool RequiresOutOfWarehouseCountryCode { get; set; }
            public bool IsPreferenceRequired { get; set; }
            public bool PreventTaxlineCreationForOutOfWarehouse { get; set; }
            public bool IsSdiRequired { get; set; }
            public bool IsIntoWarehouse { get; set; }

            public EmptyCpcCodeLookup()
            {
                RequiresOutOfWarehouseCountryCode = default(bool);
            }
        }

        /// <summary>
        /// Wraps one removal with its header and CPC lookup and exposes the fields that make up the
        /// grouping keys. Reference lookups that are missing read as empty strings.
        /// </summary>
        private class FlatRemoval
        {
            private readonly IStockRecord m_Header;
            private readonly ICpcCodeLookup m_CpcLookup;

            internal IStockRemoval Removal { get; private set; }
            /// <summary>
            /// The removal's customer wins over the header's owner; null only when both are
            /// missing.
            /// </summary>
            private string OwnerShortCode { get { var customer = Removal.Customer ?? m_Header.Owner; return customer != null ? customer.ShortCode : null; } }
            private string DestinationCountry { get { return GetDestinationCountry(); } }
            private string CommodityCode { get { return Removal.StockItem.CommodityCode; } }
            private string CommodityAdditionalCode { get { return Removal.StockItem.CommodityAdditionalCode; } }
            private string OriginCountry { get { return Removal.StockItem.OriginCountry != null ? Removal.StockItem.OriginCountry.IsoCode : string.Empty; } }
            private string PreferenceCode { get { return Removal.StockItem.PreferenceCode != null ? Removal.StockItem.PreferenceCode.Code : string.Empty; } }
            private string CpcCode { get { return Removal.CpcCode; } }
            private string Quota { get { return Removal.StockItem.QuotaOrderNumber; } }
            private string WarehouseIdentifier { get { return Removal.StockItem.WarehouseAuthorisation; } }
            private string CurrencyCode { get { return Removal.StockItem.Currency != null ? Removal.StockItem.Currency.Code : string.Empty; } }
            private string ValuationMethodCode { get { return Removal.StockItem.ValuationMethodCode != null ? Removal.StockItem.ValuationMethodCode.Code : string.Empty; } }
            private string ValuationAdjustmentCode { get { return Removal.StockItem.ValuationAdjustmentCode != null ? Removal.StockItem.ValuationAdjustmentCode.Code : string.Empty; } }
            private decimal? ValuationAdjustmentPercentage { get { return Removal.StockItem.ValuationAdjustmentPercentage; } }
            private string VatRate { get { return Removal.StockItem.VatRate != null ? Removal.StockItem.VatRate.Code : string.Empty; } }
            /// <summary>
            /// Full timestamp; both keys use only its date part.
            /// </summary>
            private DateTime RemovalDate { get { return Removal.DateOfRemoval; } }

            internal FlatRemoval(IStockRemoval removal, IStockRecord header, ICpcCodeLookup cpcLookup)
            {
                Removal = removal;
                m_Header = header;
                m_CpcLookup = cpcLookup;
            }

            /// <summary>
            /// Returns null when the CPC code does not call for a destination country, and an empty
            /// string when it does but the removal has none. Both become the empty string in the
            /// keys, so those two cases group together.
            /// </summary>
            private string GetDestinationCountry()
            {
                if (m_CpcLookup.RequiresOutOfWarehouseCountryCode == false)
                    return null;

                return Removal.Destination != null ? Removal.Destination.IsoCode : string.Empty;
            }

            /// <summary>
            /// Folds the export key fields into an int, starting at 17 and multiplying by 23 before
            /// adding each field's hash; unchecked lets the arithmetic wrap instead of throwing on
            /// overflow.
            /// </summary>
            internal int GenerateHashForExports()
            {
                unchecked
                {
                    int hash = 17;
                    hash = hash * 23 + GenerateHash(OwnerShortCode);
                    hash = hash * 23 + GenerateHash(DestinationCountry);
                    hash = hash * 23 + GenerateHash(CommodityCode);
                    hash = hash * 23 + GenerateHash(CommodityAdditionalCode);
                    hash = hash * 23 + GenerateHash(OriginCountry);
                    hash = hash * 23 + GenerateHash(CpcCode);
                    hash = hash * 23 + GenerateHash(WarehouseIdentifier);
                    hash = hash * 23 + GenerateHash(CurrencyCode);
                    hash = hash * 23 + GenerateHash(RemovalDate);

                    return hash;
                }
            }

            /// <summary>
            /// Same scheme over the import fields, in the same order as GenerateKeyForImports.
            /// </summary>
            internal int GenerateHashForImports()
            {
                unchecked
                {
                    int hash = 17;
                    hash = hash * 23 + GenerateHash(OwnerShortCode);
                    hash = hash * 23 + GenerateHash(DestinationCountry);
                    hash = hash * 23 + GenerateHash(CommodityCode);
                    hash = hash * 23 + GenerateHash(CommodityAdditionalCode);
                    hash = hash * 23 + GenerateHash(OriginCountry);
                    hash = hash * 23 + GenerateHash(PreferenceCode);
                    hash = hash * 23 + GenerateHash(CpcCode);
                    hash = hash * 23 + GenerateHash(Quota);
                    hash = hash * 23 + GenerateHash(WarehouseIdentifier);
                    hash = hash * 23 + GenerateHash(CurrencyCode);
                    hash = hash * 23 + GenerateHash(ValuationMethodCode);
                    hash = hash * 23 + GenerateHash(ValuationAdjustmentCode);
                    hash = hash * 23 + GenerateHash(ValuationAdjustmentPercentage);
                    hash = hash * 23 + GenerateHash(VatRate);
                    hash = hash * 23 + GenerateHash(RemovalDate);

                    return hash;
                }
            }

            internal object GenerateKeyForExports()
            {
                // Builds a value tuple boxed as object, so GroupBy can compare it by value. Nulls
                // become empty strings, so null and empty compare equal. RemovalDate.Date drops
                // the time, so removals at 09:00 and 17:30 on one day share a key.
                return (OwnerShortCode ?? string.Empty, DestinationCountry ?? string.Empty, CommodityCode ?? string.Empty, CommodityAdditionalCode ?? string.Empty, OriginCountry ?? string.Empty,
                    CpcCode ?? string.Empty, WarehouseIdentifier ?? string.Empty, CurrencyCode ?? string.Empty, RemovalDate.Date);
            }

            internal object GenerateKeyForImports()
            {
                // ValuationAdjustmentPercentage stays nullable, so a missing percentage matches
                // only other missing ones. Decimal equality makes 5.0 and 5.00 match.
                return (OwnerShortCode ?? string.Empty, DestinationCountry ?? string.Empty, CommodityCode ?? string.Empty, CommodityAdditionalCode ?? string.Empty, OriginCountry ?? string.Empty,
                    PreferenceCode ?? string.Empty, CpcCode ?? string.Empty, Quota ?? string.Empty, WarehouseIdentifier ?? string.Empty, CurrencyCode ?? string.Empty, ValuationMethodCode ?? string.Empty,
                    ValuationAdjustmentCode ?? string.Empty, ValuationAdjustmentPercentage, VatRate ?? string.Empty, RemovalDate.Date);
            }

            /// <summary>
            /// Null hashes like an empty string, in line with the way the keys coalesce nulls.
            /// </summary>
            private int GenerateHash(string value)
            {
                if (value == null)
                    return string.Empty.GetHashCode();

                return value.GetHashCode();
            }

            /// <summary>
            /// A missing percentage hashes like an empty string.
            /// </summary>
            private int GenerateHash(decimal? value)
            {
                if (!value.HasValue)
                    return string.Empty.GetHashCode();

                return value.Value.GetHashCode();
            }

            /// <summary>
            /// Only the date part is hashed, so all times on one day give the same value.
            /// </summary>
            private int GenerateHash(DateTime value)
            {
                return value.Date.GetHashCode();
            }
        }

        /// <summary>
        /// Fetches the CPC row whose Code equals the removal's code through a filter string, and
        /// never returns null.
        /// </summary>
        private ICpcCodeLookup GetCpcCode(string cpcCode)
        {
            Logger.Debug(x => x.Message("Looking up CPC Code {0}", cpcCode));

            // Doubles each single quote, so a code such as A'B becomes A''B and stays inside the
            // quoted literal of the filter.
            var escapedCpcCode = cpcCode == null ? null : cpcCode.Replace("'", "''");

            var cpcCodeLookup = m_LookupService.GetSingleLookup<ICpcCodeLookup>(" [Code] = '{0}'", escapedCpcCode);

            // With no matching row, the EmptyCpcCodeLookup reports
            // RequiresOutOfWarehouseCountryCode as false, so destination drops out of grouping.
            if (cpcCodeLookup == null)
            {
                Logger.Debug("Did not find a matching CPC code in standing data");
                return new EmptyCpcCodeLookup();
            }

            Logger.Debug("Found CPC Code details");

            return cpcCodeLookup;
        }
    }
}

/*
 * Flattens one stock removal into the customs fields that decide whether removals can share a
 * declaration item, and builds an equality key and a hash from them. Most fields come from the
 * removal's stock item or its associated stock item. Missing values read as null, and the key and
 * hash both treat null as an empty string.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.StockRemovalGrouping
{
    public partial class RemovalGrouper
    {
        private class FlatRemoval
        {
            public IStockRemoval Removal { get; }

            private string CommodityCode => Removal.StockItem.CommodityCode;
            /// <summary>
            /// Only a VAT rate of "Z" (any case) maps to "VATZ". Any other rate, or no associated
            /// stock item, gives null.
            /// </summary>
            private string CommodityAdditionalCode => "Z".Equals(Removal.StockItem.AssociatedStockItem?.VatRate, System.StringComparison.OrdinalIgnoreCase) ? "VATZ" : null;
            /// <summary>
            /// The CPC code is split by length. A seven-character code such as "4000001" gives
            /// "4000" here and "001" as the additional code. A code shorter than four characters
            /// gives null.
            /// </summary>
            private string ProcedureCode => Removal.CpcCode.Length >= 4 ? Removal.CpcCode.Substring(0, 4) : null;
            private string ProcedureAdditionalCode => Removal.CpcCode.Length == 7 ? Removal.CpcCode.Substring(4, 3) : null;
            private string OriginCountry => Removal.StockItem.AssociatedStockItem?.OriginCountry;
            private string PreferentialOriginCountry => Removal.StockItem.AssociatedStockItem?.CountryOfPreferentialOrigin;
            private string PreferenceCode => Removal.StockItem.AssociatedStockItem?.PreferenceCode;
            private string Quota => Removal.StockItem.QuotaOrderNumber;
            private string ValuationMethodCode => Removal.StockItem.AssociatedStockItem?.ValuationMethod;
            /// <summary>
            /// A null or empty value becomes "0000", so this field is never null. That is why the
            /// key below applies no empty-string fallback to it.
            /// </summary>
            private string ValuationIndicators => !string.IsNullOrEmpty(Removal.StockItem.AssociatedStockItem?.ValuationIndicators) ? Removal.StockItem.AssociatedStockItem?.ValuationIndicators : "0000";

            public FlatRemoval(IStockRemoval removal)
            {
                Removal = removal;
            }

            /// <summary>
            /// Combines the ten field hashes in a fixed order, starting at 17 and multiplying by 23
            /// at each step. Reordering the lines changes the result.
            /// </summary>
            public int GenerateHashForImports()
            {
                int hash = 17;
                hash = 23 * hash + GenerateHash(CommodityCode);
                hash = 23 * hash + GenerateHash(CommodityAdditionalCode);
                hash = 23 * hash + GenerateHash(ProcedureCode);
                hash = 23 * hash + GenerateHash(ProcedureAdditionalCode);
                hash = 23 * hash + GenerateHash(OriginCountry);
                hash = 23 * hash + GenerateHash(PreferentialOriginCountry);
                hash = 23 * hash + GenerateHash(PreferenceCode);
                hash = 23 * hash + GenerateHash(Quota);
                hash = 23 * hash + GenerateHash(ValuationMethodCode);
                hash = 23 * hash + GenerateHash(ValuationIndicators);

                return hash;
            }

            /// <summary>
            /// Returns a ten-field value tuple. Tuples compare element by element with ordinal,
            /// case-sensitive string equality, so two removals land in the same group only when
            /// every field matches. Null and empty strings count as equal.
            /// </summary>
            public object GenerateKeyForImports()
            {
                return (CommodityCode ?? string.Empty, CommodityAdditionalCode ?? string.Empty, ProcedureCode ?? string.Empty, ProcedureAdditionalCode ?? string.Empty, OriginCountry ?? string.Empty,
                    PreferentialOriginCountry ?? string.Empty, PreferenceCode ?? string.Empty, Quota ?? string.Empty, ValuationMethodCode ?? string.Empty, ValuationIndicators);
            }

            /// <summary>
            /// Hashing null as the empty string keeps this consistent with the key, which maps null
            /// to empty.
            /// </summary>
            private int GenerateHash(string value)
            {
                return value == null ? string.Empty.GetHashCode() : value.GetHashCode();
            }
        }
    }
}

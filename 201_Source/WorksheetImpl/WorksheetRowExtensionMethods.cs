/*
 * Computes a hash of the fields that decide whether worksheet rows may share one declaration item,
 * folding each field in by multiplying by 23 and adding, from a seed of 17.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.WorksheetService.WorksheetImpl
{
    public static class WorksheetRowExtensionMethods
    {
        /// <summary>
        /// Null strings hash like empty ones, and VatRate, DutyRate and the consignor and consignee
        /// parts are trimmed first, so such differences do not split rows; other strings count
        /// exactly, case included. string.GetHashCode is not guaranteed stable across processes, so
        /// compare results only within one run.
        /// </summary>
        public static int GetDeclarationItemHash(this IWorksheetRow row)
        {
            // E.g. the first step gives 17 * 23 = 391 plus the destination country's hash; in C#'s
            // default unchecked context later products wrap on overflow.
            int hash = 17;
            
            hash = hash * 23 + GenerateHash(row.DestinationCountry);
            hash = hash * 23 + GenerateHash(row.DispatchCountry);
            hash = hash * 23 + GenerateHash(row.CommodityCode);
            hash = hash * 23 + GenerateHash(row.OriginCountry);
            hash = hash * 23 + GenerateHash(row.PreferenceCode);
            hash = hash * 23 + GenerateHash(row.CustomsProcedureCode);
            hash = hash * 23 + GenerateHash(row.QuotaOrderNumber);
            hash = hash * 23 + GenerateHash(row.Currency);
            hash = hash * 23 + GenerateHash(row.ValuationMethodCode);
            hash = hash * 23 + GenerateHash(row.ValuationAdjustmentCode);
            hash = hash * 23 + row.ValuationAdjustmentPercentage.GetHashCode();
            hash = hash * 23 + GenerateHash(row.UnDangerousGoodsCode);
            hash = hash * 23 + GenerateHash(string.IsNullOrEmpty(row.VatRate) ? string.Empty : row.VatRate.Trim());
            hash = GenerateDutyHash(row, hash);
            // Identifier and name are joined with '|' and hashed as one value.
            hash = hash * 23 + GenerateHash((string.IsNullOrEmpty(row.ConsignorTid) ? string.Empty : row.ConsignorTid.Trim()) + "|" + (string.IsNullOrEmpty(row.ConsignorName) ? string.Empty : row.ConsignorName.Trim()));
            hash = hash * 23 + GenerateHash((string.IsNullOrEmpty(row.ConsigneeTid) ? string.Empty : row.ConsigneeTid.Trim()) + "|" + (string.IsNullOrEmpty(row.ConsigneeName) ? string.Empty : row.ConsigneeName.Trim()));
            hash = hash * 23 + GenerateHash(row.CommodityAdditionalCode);
            hash = hash * 23 + GenerateHash(row.TaxRateOverrideCode);
            hash = hash * 23 + GenerateHash(row.TaxAmount.HasValue ? row.TaxAmount.ToString() : string.Empty);
            hash = hash * 23 + GenerateHash(row.VatRateOverrideCode);
            hash = hash * 23 + GenerateHash(row.VatAmount.HasValue ? row.VatAmount.ToString() : string.Empty);
            hash = hash * 23 + GenerateHash(row.DutyMethodOfPayment);
            hash = hash * 23 + GenerateHash(row.VatMethodOfPayment);
            
            return hash;
        }

        /// <summary>
        /// Rate and type count only when both are non-empty; otherwise two empty-string hashes are
        /// added, so a rate without a type hashes like no duty at all.
        /// </summary>
        private static int GenerateDutyHash(IWorksheetRow row, int hash)
        {
            if (!string.IsNullOrEmpty(row.DutyRate) && !string.IsNullOrEmpty(row.DutyType))
            {
                hash = hash * 23 + GenerateHash(row.DutyRate.Trim());
                hash = hash * 23 + GenerateHash(row.DutyType);
            } 
            else
            {
                hash = hash * 23 +  string.Empty.GetHashCode();
                hash = hash * 23 + string.Empty.GetHashCode();
             
            }
            return hash;
        }

        private static int GenerateHash(string value)
        {
            if (value == null)
            {
                return string.Empty.GetHashCode();
            }

            return value.GetHashCode();
        }
    }
}

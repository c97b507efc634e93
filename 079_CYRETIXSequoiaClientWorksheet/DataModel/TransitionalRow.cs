/*
 * Main part of TransitionalRow, a row of the transitional table. It declares the PropertyChanged
 * event and a set of item, tax and VAT fields, and it has two methods that fold a row's
 * declaration fields into one integer. Each fold starts at 17 and, for every field in a fixed
 * order, computes hash * 23 + the field's hash, so rows with equal values in the chosen fields
 * give equal results. One overload lets a RowMatcherConfigurator pick which fields count; the
 * other always uses all of them. String hash codes are only stable within one process, so these
 * values suit in-memory comparison, not storage.
 */
using System;
using System.Linq;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    /// <summary>
    /// Represents a row in the transitional table
    /// </summary>
    public partial class TransitionalRow : INotifyPropertyChanged
    {
        /// <summary>
        /// Declared here for INotifyPropertyChanged; no code in the class raises it directly,
        /// leaving that to the property attributes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of the TransitionalRow class.
        /// </summary>
        public TransitionalRow()
        {
        }

        /// <summary>
        /// The attribute names its handler method by string, so renaming that method means changing
        /// this string too.
        /// </summary>
        [NotifyProperty("OnPreviousDocument3TypeChanged")]
        public string PreviousDocument3Type { get; set; }

        [NotifyProperty("OnPreviousDocument3ReferenceChanged")]
        public string PreviousDocument3Reference { get; set; }

        /// <summary>
        /// CommodityAdditionalCode is the last field folded into both hashes.
        /// </summary>
        public string CommodityAdditionalCode { get; set; }

        public string SerialNumber { get; set; }

        public string PurchaseOrder { get; set; }

        public string ItemInvoiceNumber { get; set; }

        public string TaxRateOverrideCode { get; set; }

        /// <summary>
        /// TaxAmount and VatAmount are hashed through ToString, which keeps a decimal's scale: 1.5
        /// and 1.50 give different strings and so different hashes.
        /// </summary>
        public decimal? TaxAmount { get; set; }

        public string VatRateOverrideCode { get; set; }

        public decimal? VatAmount { get; set; }

        public decimal? ApportionedNetMass { get; set; }

        public bool HasBeenLinkedToDeclarationItem { get; set; }

        public string DutyMethodOfPayment { get; set; }

        public string VatMethodOfPayment { get; set; }

        /// <summary>
        /// Gets the hash code for the declaration item row.
        /// </summary>
        /// <param name="configurator">The configurator to use to decide what to generate the hash code from.</param>
        /// <returns>The hash code.</returns>
        public int GetDeclarationItemHash(RowMatcherConfigurator configurator)
        {
            // See http://en.wikipedia.org/wiki/GetHashCode#Examples
            int hash = 17;

            // Always get the hash code for our parent, which must all have the same keys
            hash = configurator.UseDestinationCountry ? hash * 23 + GenerateHash(this.DestinationCountry) : hash * 23 + GenerateHash(string.Empty);
            // Each configurator flag chooses either the field's value or an empty-string
            // placeholder, so the number of steps stays fixed and a switched-off field counts
            // exactly like an empty one. With UseDispatchCountry off, rows that differ only in
            // dispatch country hash alike. The multiply-and-add relies on C#'s default unchecked
            // arithmetic, which wraps on overflow.
            hash = configurator.UseDispatchCountry ? hash * 23 + GenerateHash(this.DispatchCountry) : hash * 23 + GenerateHash(string.Empty);
            hash = configurator.UseCommodityCode ? hash * 23 + GenerateHash(this.CommodityCode) : hash * 23 + GenerateHash(string.Empty);
            hash = configurator.UseOriginCountry ? hash * 23 + GenerateHash(this.OriginCountry) : hash * 23 + GenerateHash(string.Empty);
            hash = configurator.UsePreference ? hash * 23 + GenerateHash(this.PreferenceCode) : hash * 23 + GenerateHash(string.Empty);
            hash = configurator.UseCustomsProcedureCode ? hash * 23 + GenerateHash(this.CustomsProcedureCode) : hash * 23 + GenerateHash(string.Empty);
            hash = configurator.UseQuotaOrderNumber ? hash * 23 + GenerateHash(this.QuotaOrderNumber) : hash * 23 + GenerateHash(string.Empty);
            hash = configurator.UseCurrency ? hash * 23 + GenerateHash(this.Currency) : hash * 23 + GenerateHash(string.Empty);
            hash = configurator.UseValuationMethodCode ? hash * 23 + GenerateHash(this.ValuationMethodCode) : hash * 23 + GenerateHash(string.Empty);
            hash = configurator.UseValuationAdjustmentCode ? hash * 23 + GenerateHash(this.ValuationAdjustmentCode) : hash * 23 + GenerateHash(string.Empty);

            // Unlike the fields around it, the percentage adds no step when its flag is off, and
            // consignor and consignee below behave the same way. Hashes are therefore only
            // comparable when made with the same configurator.
            if (configurator.UseValuationAdjustmentPercentage)
            {
                hash = hash * 23 + this.ValuationAdjustmentPercentage.GetHashCode();
            }

            hash = configurator.UseUnDangerousGoodsCode ? hash * 23 + GenerateHash(this.UnDangerousGoodsCode) : hash * 23 + GenerateHash(string.Empty);

            // Check for exceptionals duty rates
            bool iAmDutyException = configurator.UseDutyRate;

            // When the flag is off, five empty placeholders stand in for GenerateDutyHash's five
            // steps. The array only supplies that count; its values are not read.
            if (iAmDutyException)
            {
                hash = this.GenerateDutyHash(hash);
            }
            else
            {
                object[] dutyValues = new object[] { this.DutyRate, this.DutyType, this.DutyMethodOfPayment, this.TaxRateOverrideCode, this.TaxAmount };
                for (int dutyValue = 0; dutyValue < dutyValues.Length; dutyValue++)
                {
                    hash = hash * 23 + GenerateHash(string.Empty);
                }
            }

            // Check for exceptionals vat rates
            bool iAmVatException = configurator.UseVatRate;

            // Same scheme for VAT: four placeholders stand in for GenerateVatHash's four steps.
            if (iAmVatException)
            {
                hash = this.GenerateVatHash(hash);
            }
            else
            {
                object[] vatValues = new object[] { this.VatRate, this.VatAmount, this.VatMethodOfPayment, this.VatRateOverrideCode };
                for (int vatValue = 0; vatValue < vatValues.Length; vatValue++)
                {
                    hash = hash * 23 + GenerateHash(string.Empty);
                }
            }

            // TID and name are trimmed and joined with '|', so ' X1 ' and 'Name' give 'X1|Name'.
            // The separator keeps 'AB' + 'C' apart from 'A' + 'BC'.
            if (configurator.UseConsignor)
            {
                hash = hash * 23 + GenerateHash((string.IsNullOrEmpty(this.ConsignorTid) ? string.Empty : this.ConsignorTid.Trim()) + "|" + (string.IsNullOrEmpty(this.ConsignorName) ? string.Empty : this.ConsignorName.Trim()));
            }

            if (configurator.UseConsignee)
            {
                hash = hash * 23 + GenerateHash((string.IsNullOrEmpty(this.ConsigneeTid) ? string.Empty : this.ConsigneeTid.Trim()) + "|" + (string.IsNullOrEmpty(this.ConsigneeName) ? string.Empty : this.ConsigneeName.Trim()));
            }
            
            hash = configurator.UseCommodityAdditionalCode ? hash * 23 + GenerateHash(this.CommodityAdditionalCode) : hash * 23 + GenerateHash(string.Empty);
            
            return hash;
        }

        /// <summary>
        /// Folds every field unconditionally, in the same order as the configurator overload, so it
        /// equals that overload with every flag on.
        /// </summary>
        public int GetDeclarationItemHash()
        {
            // See http://en.wikipedia.org/wiki/GetHashCode#Examples
            int hash = 17;

            // Always get the hash code for our parent, which must all have the same keys
            hash = hash * 23 + GenerateHash(this.DestinationCountry);
            hash = hash * 23 + GenerateHash(this.DispatchCountry);
            hash = hash * 23 + GenerateHash(this.CommodityCode);
            hash = hash * 23 + GenerateHash(this.OriginCountry);
            hash = hash * 23 + GenerateHash(this.PreferenceCode);
            hash = hash * 23 + GenerateHash(this.CustomsProcedureCode);
            hash = hash * 23 + GenerateHash(this.QuotaOrderNumber);
            hash = hash * 23 + GenerateHash(this.Currency);
            hash = hash * 23 + GenerateHash(this.ValuationMethodCode);
            hash = hash * 23 + GenerateHash(this.ValuationAdjustmentCode);
            hash = hash * 23 + this.ValuationAdjustmentPercentage.GetHashCode();
            hash = hash * 23 + GenerateHash(this.UnDangerousGoodsCode);

            // Duty, then VAT: the same order the configurator overload uses.
            hash = this.GenerateDutyHash(hash);
            hash = this.GenerateVatHash(hash);

            hash = hash * 23 + GenerateHash((string.IsNullOrEmpty(this.ConsignorTid) ? string.Empty : this.ConsignorTid.Trim()) + "|" + (string.IsNullOrEmpty(this.ConsignorName) ? string.Empty : this.ConsignorName.Trim()));
            hash = hash * 23 + GenerateHash((string.IsNullOrEmpty(this.ConsigneeTid) ? string.Empty : this.ConsigneeTid.Trim()) + "|" + (string.IsNullOrEmpty(this.ConsigneeName) ? string.Empty : this.ConsigneeName.Trim()));
          
           
            hash = hash * 23 + GenerateHash(this.CommodityAdditionalCode);

            return hash;
        }

        private int GenerateVatHash(int hash)
        {
            // Folds VatRate, VatAmount, VatRateOverrideCode and VatMethodOfPayment in that order,
            // using the empty-string hash for missing values. VatRate is not trimmed, so ' 20' and
            // '20' differ here.
            hash = !string.IsNullOrEmpty(this.VatRate) ? hash * 23 + GenerateHash(this.VatRate) : hash * 23 + GenerateHash(string.Empty);
            hash = this.VatAmount.HasValue ? hash * 23 + GenerateHash(this.VatAmount.ToString()) : hash * 23 + GenerateHash(string.Empty);
            hash = !string.IsNullOrEmpty(this.VatRateOverrideCode) ? hash * 23 + GenerateHash(this.VatRateOverrideCode) : hash * 23 + GenerateHash(string.Empty);
            hash = !string.IsNullOrEmpty(this.VatMethodOfPayment) ? hash * 23 + GenerateHash(this.VatMethodOfPayment) : hash * 23 + GenerateHash(string.Empty);
            return hash;
        }

        private int GenerateDutyHash(int hash)
        {
            // Only DutyRate is trimmed, so ' 5' and '5' match. Missing values add string.Empty's
            // hash directly, the same value GenerateHash gives for empty.
            hash = !string.IsNullOrEmpty(this.DutyRate) ? hash * 23 + GenerateHash(this.DutyRate.Trim()) : hash * 23 + string.Empty.GetHashCode();
            hash = !string.IsNullOrEmpty(this.DutyType) ? hash * 23 + GenerateHash(this.DutyType) : hash * 23 + string.Empty.GetHashCode();
            hash = !string.IsNullOrEmpty(this.DutyMethodOfPayment) ? hash * 23 + GenerateHash(this.DutyMethodOfPayment) : hash * 23 + string.Empty.GetHashCode();
            hash = !string.IsNullOrEmpty(this.TaxRateOverrideCode) ? hash * 23 + GenerateHash(this.TaxRateOverrideCode) : hash * 23 + string.Empty.GetHashCode();
            hash = this.TaxAmount.HasValue ? hash * 23 + GenerateHash(this.TaxAmount.ToString()) : hash * 23 + string.Empty.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Null maps to the empty string's hash, so null and '' are treated alike. Any other value
        /// uses string.GetHashCode, which is case-sensitive, and equal hashes can still come from
        /// different values.
        /// </summary>
        private int GenerateHash(string value)
        {
            if (value == null)
            {
                return string.Empty.GetHashCode();
            }
            else
            {
                return value.GetHashCode();
            }
        }
    }
}

#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The duty vat.
    /// </summary>
    public interface ICdsMessageDutyVatData
    {
        /// <summary>
        ///     The ad valorem tax base amount.
        /// </summary>
        decimal AdValoremTaxBaseAmount { get; set; }

        /// <summary>
        ///     The deduct amount.
        /// </summary>
        decimal DeductAmount { get; set; }

        /// <summary>
        ///     The preference.
        /// </summary>
        string Preference { get; set; }

        /// <summary>
        ///     The tax rate.
        /// </summary>
        decimal TaxRate { get; set; }

        /// <summary>
        ///     The type code.
        /// </summary>
        string TypeCode { get; set; }

        /// <summary>
        ///     The payment tax assessed amount.
        /// </summary>
        decimal PaymentTaxAssessedAmount { get; set; }

        /// <summary>
        ///     The payment amount.
        /// </summary>
        decimal PaymentAmount { get; set; }
    }
}

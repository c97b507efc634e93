#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The taxline.
    /// </summary>
    public interface ICdsTaxlineData
    {
        /// <summary>
        ///     The type.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        ///     The method of payment.
        /// </summary>
        string MethodOfPayment { get; set; }

        /// <summary>
        ///     The tax base quantity.
        /// </summary>
        decimal? TaxBaseQuantity { get; set; }

        /// <summary>
        ///     The tax payable.
        /// </summary>
        decimal? TaxPayable { get; set; }

        /// <summary>
        ///     The total.
        /// </summary>
        decimal? Total { get; set; }

        /// <summary>
        ///     The tax base currency.
        /// </summary>
        string TaxBaseCurrency { get; set; }

        /// <summary>
        ///     The tax base amount.
        /// </summary>
        decimal? TaxBaseAmount { get; set; }

        /// <summary>
        ///     The order.
        /// </summary>
        int Order { get; set; }

        /// <summary>
        ///     The specific tax measure.
        /// </summary>
        string SpecificTaxMeasure { get; set; }
    }
}

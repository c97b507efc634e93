#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The guarantee payment details.
    /// </summary>
    public interface ICdsGuaranteeData
    {
        /// <summary>
        ///     The type.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        ///     The reference.
        /// </summary>
        string Reference { get; set; }

        /// <summary>
        ///     The other reference.
        /// </summary>
        string OtherReference { get; set; }

        /// <summary>
        ///     The access code.
        /// </summary>
        string AccessCode { get; set; }

        /// <summary>
        ///     The currency.
        /// </summary>
        string Currency { get; set; }

        /// <summary>
        ///     The amount.
        /// </summary>
        decimal? Amount { get; set; }

        /// <summary>
        ///     The office.
        /// </summary>
        string Office { get; set; }

        /// <summary>
        ///     The order.
        /// </summary>
        int Order { get; set; }
    }
}

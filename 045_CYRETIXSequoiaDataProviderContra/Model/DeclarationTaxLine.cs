/*
 * Declares the shape of one tax line: required key and type Guids, optional rate, override and
 * payment-method links, and optional amounts.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IDeclarationTaxLineData
    {
        Guid TaxlineId { get; set; }

        Guid? RateId { get; set; }

        Guid? OverrideCodeId { get; set; }

        Guid TypeId { get; set; }

        Guid? PaymentMethodId { get; set; }

        decimal? BaseAmount { get; set; }

        /// <summary>
        /// The quantity is a double while both amounts are decimal, and C# has no implicit
        /// conversion between the two.
        /// </summary>
        double? BaseQuantity { get; set; }

        decimal? Amount { get; set; }
    }
}

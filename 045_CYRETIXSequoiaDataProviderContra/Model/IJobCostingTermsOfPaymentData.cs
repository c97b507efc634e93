/*
 * Describes a payment term by code and description, valid from a set date with an optional end
 * date.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobCostingTermsOfPaymentData
    {
        Guid TermsOfPaymentId { get; set; }
        string PaymentTerm { get; set; }
        string Description { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime? ValidTo { get; set; }
    }
}

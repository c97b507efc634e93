/*
 * Describes a payment term code and description, valid from ValidFrom with an optional ValidTo end
 * date.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface ITermsOfPayment : ISequoiaEntity, IUniqueIdentifier
    {
        string PaymentTerm { get; set; }
        string Description { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime? ValidTo { get; set; }
    }
}

/*
 * Entity contract for one guarantee: type, reference, other reference, access code, an optional
 * amount with its currency, the office, and an integer Order.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsGuarantee : ISequoiaEntity, IUniqueIdentifier
    {
        string Type { get; set; }

        string Reference { get; set; }

        string OtherReference { get; set; }

        string AccessCode { get; set; }

        string Currency { get; set; }

        decimal? Amount { get; set; }

        string Office { get; set; }

        int Order { get; set; }
    }
}

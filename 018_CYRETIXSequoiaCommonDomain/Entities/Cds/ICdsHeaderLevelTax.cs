/*
 * Entity contract for header-level tax payment data. It holds non-nullable assessed and paid
 * amounts, a due date, a payment reference, and a mutable list of obligation reference strings.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsHeaderLevelTax : ISequoiaEntity, IUniqueIdentifier
    {
        decimal PaymentTaxAssessedAmount { get; set; }
        decimal PaymentAmount { get; set; }
        DateTime PaymentDueDate { get; set; }
        string PaymentReference { get; set; }
        IList<string> ObligationReferences { get; set; }
    }
}

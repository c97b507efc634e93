/*
 * Plain data holder for a header-level tax payment: assessed and paid amounts, due date, payment
 * reference and the obligation references it covers.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public class CdsHeaderLevelTax : ICdsHeaderLevelTax
    {
        public CdsHeaderLevelTax()
        {
            // Starts the list empty so callers can add references without a null check; the public
            // setter can still replace it, even with null.
            ObligationReferences = new List<string>();
        }

        #region Implementation of ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        public decimal PaymentTaxAssessedAmount { get; set; }

        public decimal PaymentAmount { get; set; }

        public DateTime PaymentDueDate { get; set; }

        public String PaymentReference { get; set; }

        public IList<String> ObligationReferences { get; set; }
    }
}

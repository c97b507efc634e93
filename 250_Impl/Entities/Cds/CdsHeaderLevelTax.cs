/*
 * Holds header-level tax payment figures: the assessed and paid amounts, due date, payment
 * reference and a list of obligation references. The constructor creates that list empty, so
 * callers can add references at once. The decimals read 0 and the due date DateTime.MinValue until
 * set.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsHeaderLevelTax), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsHeaderLevelTax : ICdsHeaderLevelTax
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public decimal PaymentTaxAssessedAmount { get; set; }
        public decimal PaymentAmount { get; set; }
        public DateTime PaymentDueDate { get; set; }
        public string PaymentReference { get; set; }
        public IList<string> ObligationReferences { get; set; }

        public CdsHeaderLevelTax()
        {
            ObligationReferences = new List<string>();
        }

    }
}

/*
 * Holds a payment term code with a description and a validity period from ValidFrom to an optional
 * ValidTo.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class TermsOfPayment: Domain.Entities.JobCosting.ITermsOfPayment
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region ITermsOfPayment

        public string PaymentTerm { get; set; }

        public string Description { get; set; }

        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// ValidTo is nullable while ValidFrom is not, so a term can have a start without an end;
        /// nothing here orders the two.
        /// </summary>
        public DateTime? ValidTo { get; set; }

        #endregion
    }
}

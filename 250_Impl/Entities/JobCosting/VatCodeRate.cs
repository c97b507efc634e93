/*
 * Holds one rate value with a validity period; ValidTo is nullable while ValidFrom is not.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class VatCodeRate: Domain.Entities.JobCosting.IVatCodeRate
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IVatCodeRate

        /// <summary>
        /// Rate is a plain decimal with no unit or range check, so callers decide its scale.
        /// </summary>
        public decimal Rate { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime? ValidTo { get; set; }

        #endregion
    }
}

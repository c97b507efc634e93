/*
 * Holds a VAT code with a description, an accounts code and a validity period, plus a list of
 * rates that each carry their own period.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class VatCode : Domain.Entities.JobCosting.IVatCode
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IVatCode

        public string Code { get; set; }

        public string Description { get; set; }

        public string AccountsCode { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime? ValidTo { get; set; }

        /// <summary>
        /// VatCodeRates has no initialiser, so it is null until assigned, and nothing ties the
        /// rates' periods to the code's own period.
        /// </summary>
        public IList<Domain.Entities.JobCosting.IVatCodeRate> VatCodeRates { get; set; }


        #endregion
    }
}

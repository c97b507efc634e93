/*
 * Lookup entry for a VAT rate: code, description, import and export flags, a tariff code string
 * and the rate itself.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    public class VatRateLookup :IVatRateLookup
    {
        #region Implementation of IUniqueIdentifier


        public Guid Id
        {
            get;
            set;
        }
        #endregion
        #region Implementation of ISequoiaEntity


        public ISequoiaEntity Parent
        {
            get;
            set;
        }
        #endregion
        #region Implementation of IVatRateLookup

        public string Description
        {
            get;
            set;
        }

        public string Code
        {
            get;
            set;
        }

        public bool IsImport
        {
            get;
            set;
        }

        public bool IsExport
        {
            get;
            set;
        }

        public string TariffCode
        {
            get;
            set;
        }

        /// <summary>
        /// A non-nullable decimal with no range check; this class does not fix whether it holds a
        /// fraction such as 0.20 or a percentage such as 20, so read it the way the code that fills
        /// it does.
        /// </summary>
        public decimal Rate
        {
            get;
            set;
        }
        #endregion
    }
}

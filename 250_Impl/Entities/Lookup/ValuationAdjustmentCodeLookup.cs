/*
 * Lookup entry for a valuation adjustment code with a code, description and four bool flags; it
 * declares its Parent after the lookup members, which has no effect on behaviour.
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
    public class ValuationAdjustmentCodeLookup : IValuationAdjustmentCodeLookup
    {
        #region Implementation of IUniqueIdentifier
        public Guid Id
        {
            get;
            set;
        }
        #endregion
        #region Implementation of IValuationAdjustmentCodeLookup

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

        /// <summary>
        /// IsPreCif, IsCif, IsPostCif and IsCAndF are separate flags with no rule tying them
        /// together, so any mix, including all false or several true, can be stored.
        /// </summary>
        public bool IsPreCif
        {
            get;
            set;
        }

        public bool IsCif
        {
            get;
            set;
        }

        public bool IsPostCif
        {
            get;
            set;
        }

        public bool IsCAndF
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

    }
}

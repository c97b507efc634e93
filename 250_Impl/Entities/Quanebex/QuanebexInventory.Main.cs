/*
 * Holds a serializable Quanebex inventory record as plain read-write auto-properties; this part
 * adds no validation or logic, so callers set each value directly.
 */
#region

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using PostSharp.Aspects;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    [Serializable]
    public partial class QuanebexInventory : IQuanebexInventory
    {
        public bool Status1EventPublished { get; set; }

        public IShedLookup PreviousShed { get; set; }

        public IList<string> CommunityHandlingCodes { get; set; }

        #region Implementation of IQuanebexInventory

        public string MovementReferenceNumber { get; set; }

        #endregion

        #region Implementation of IExchangeDocument

        public string ExternalReference { get; set; }

        #endregion

        /// <summary>
        /// Nullable, so an unknown arrival date is null rather than a default DateTime.
        /// </summary>
        public DateTime? P5ArrivalDate { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        /// <summary>
        /// Both modification fields are nullable, so a record that was never modified can leave
        /// them unset, unlike the creation pair.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
    }
}

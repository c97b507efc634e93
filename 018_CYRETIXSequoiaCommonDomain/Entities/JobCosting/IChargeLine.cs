/*
 * Describes one charge line that pairs a charge code with an IAccrual and an ISale, ordered by
 * DisplayOrder and carrying job and other references.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IChargeLine : ISequoiaEntity, IUniqueIdentifier
    {
        IJobCostingChargeCodeLookup ChargeCode { get; set; }
        IAccrual Accrual { get; set; }
        ISale Sale { get; set; }
        int DisplayOrder { get; set; }
        
        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid? ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// ParentChargeLineIdentifier lets a line refer to another line by identifier rather than
        /// by object reference.
        /// </summary>
        IEntityIdentifier ParentChargeLineIdentifier { get; set; }

        string JobReference { get; set; }

        string OtherReference { get; set; }
    }
}

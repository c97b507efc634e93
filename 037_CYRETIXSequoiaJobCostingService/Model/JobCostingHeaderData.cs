/*
 * Plain settable implementation of IJobCostingHeaderData, carrying a header's ids, status, audit
 * stamps, finalised flag and charge lines.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    public class JobCostingHeaderData:IJobCostingHeaderData
    {
         public Guid    JobCostingHeaderId { get; set;}
         public Guid JobCostingStatusId { get; set;}
         public decimal? ChargeableWeight { get; set;}
         public Guid CreatedBy { get; set;}
         public DateTime CreatedOn { get; set;}
         public Guid? ModifiedBy { get; set;}
         public DateTime? ModifiedOn { get; set;}
         public bool IsFinalised { get; set; }
         /// <summary>
         /// Starts as null because nothing here creates the list, so it must be assigned before
         /// lines are added.
         /// </summary>
         public IList<IChargeLineData> ChargeLines { get; set; }
    }
}

/*
 * Internal mapping of a job costing header key and its invoice or credit note numbers, held as a
 * list of strings, over [JobCosting].[ConsignmentParentView].
 */
using System;
using System.Collections.Generic;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[JobCosting].[ConsignmentParentView]")]
    [PrimaryKey("JobHeaderID", autoIncrement = false)]
    internal class JobCostingSummaryPoco
    {
        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }
        [Column("InvoiceCreditNoteNumber")]
        public IList<string> InvoiceNumbers { get; set; }
    }
}

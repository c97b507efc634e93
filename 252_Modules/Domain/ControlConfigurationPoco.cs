/*
 * Maps [JobCosting].[ControlConfiguration], whose rows hold a caller-assigned Guid key and a
 * CurrentInvoicingPeriod date.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[ControlConfiguration]")]
    [PrimaryKey("ControlConfigurationID", autoIncrement = false)]
    public class ControlConfigurationPoco
    {
        [Column("ControlConfigurationID")]
        public Guid ControlConfigurationId { get; set; }
        [Column("CurrentInvoicingPeriod")]
        public DateTime CurrentInvoicingPeriod { get; set; }
    }
}

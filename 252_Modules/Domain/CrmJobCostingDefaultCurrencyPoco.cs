/*
 * Maps [JobCosting].[CrmJobCostingDefaultCurrency], rows that each tie one currency to a
 * CrmJobCostingDefault record by Guid; CrmJobCostingDefaultPoco has an unmapped list typed to hold
 * these rows.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[CrmJobCostingDefaultCurrency]")]
    [PrimaryKey("CrmJobCostingDefaultCurrencyId", autoIncrement=false)]
    public class CrmJobCostingDefaultCurrencyPoco
    {
        [Column("CrmJobCostingDefaultCurrencyID")]
        public Guid CrmJobCostingDefaultCurrencyId { get; set; }
        [Column("CrmJobCostingDefaultID")]
        public Guid CrmJobCostingDefaultId { get; set; }
        [Column("CurrencyID")]
        public Guid CurrencyId { get; set; }
    }
}

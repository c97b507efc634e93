/*
 * Pairs a SAD acceptance response id with a taxline response id under its own Guid key. Both link
 * columns are nullable, so a row can hold one side, both sides or neither.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[SadAcceptanceResponseTaxlineResponse]")]
    [PrimaryKey("SadAcceptanceResponseTaxlineResponseId", AutoIncrement = false)]
    public class SadAcceptanceResponseTaxlineResponsePoco
    {
        [Column("SadAcceptanceResponseTaxlineResponseID")]
        public Guid SadAcceptanceResponseTaxlineResponseId { get; set; }

        [Column("SadAcceptanceResponseID")]
        public Guid? SadAcceptanceResponseId { get; set; }

        [Column("TaxlineResponseID")]
        public Guid? TaxlineResponseId { get; set; }
    }
}

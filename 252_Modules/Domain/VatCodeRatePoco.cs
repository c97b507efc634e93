#region Imports

using System;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store the vat code rate data.
    /// </summary>
    [TableName("[JobCosting].[VatCodeRate]")]
    [PrimaryKey("VatCodeRateID", AutoIncrement = false)]
    public class VatCodeRatePoco
    {
        /// <summary>
        /// Gets and Sets the Id of the vat code rate.
        /// </summary>
        [Column("VatCodeRateID")]
        public Guid VatCodeRateId { get; set; }

        /// <summary>
        /// Gets and Sets the Id of the vat code to be used to retrieve the current record.
        /// </summary>
        [Column("VatCodeId")]
        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Gets and Sets the Vat rate as a percentage.
        /// </summary>
        [Column("RatePercentage")]
        public decimal Rate { get; set; }

        /// <summary>
        /// Gets and Sets the Valid From Date.
        /// </summary>
        [Column("ValidFrom")]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets and Sets the Valid To Date.
        /// </summary>
        [Column("ValidTo")]
        public DateTime? ValidTo { get; set; }

    }
}

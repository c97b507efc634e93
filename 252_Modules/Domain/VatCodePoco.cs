#region Imports

using System;
using System.Collections.Generic;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store the vat code data.
    /// </summary>
    [TableName("[JobCosting].[VatCode]")]
    [PrimaryKey("VatCodeID", AutoIncrement = false)]
    public class VatCodePoco
    {
        /// <summary>
        /// Gets and Sets the Id of the vat code.
        /// </summary>
        [Column("VatCodeID")]
        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Gets and Sets the Vat code.  An abbreviation for code to comply with the standard.
        /// </summary>
        [Column("Code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets and Sets the Vat code description.
        /// </summary>
        [Column("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets and Sets the Account code.
        /// </summary>
        [Column("AccountsCode")]
        public string AccountsCode { get; set; }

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

        /// <summary>
        /// Gets and Sets a collection of related <see cref="VatCodeRatePoco"/>.
        /// </summary>
        [Ignore]
        public List<VatCodeRatePoco> VatCodeRates { get; set; }
    }
}

#region Imports

using System;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store the Payment data.
    /// </summary>
    [TableName("[JobCosting].[TermsOfPayment]")]
    [PrimaryKey("TermsOfPaymentID", AutoIncrement = false)]
    public class TermsOfPaymentPoco
    {
        /// <summary>
        /// Gets and Sets the Id of the Payment.
        /// </summary>
        [Column("TermsOfPaymentID")]
        public Guid TermsOfPaymentId { get; set; }

        /// <summary>
        /// Gets and Sets the Payment Terms.
        /// </summary>
        [Column("PaymentTerm")]
        public string PaymentTerm { get; set; }

        /// <summary>
        /// Gets and Sets the Payment Description.
        /// </summary>
        [Column("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets and Sets a Valid FromDate
        /// </summary>
        [Column("ValidFrom")]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets and Sets a Valid To Date.
        /// </summary>
        [Column("ValidTo")]
        public DateTime? ValidTo { get; set; }

    }
}

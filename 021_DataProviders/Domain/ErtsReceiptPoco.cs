/*
 * Maps rows of [Dormelio].[ErtsReceipt] through PetaPoco, tying each receipt to a badge by BadgeId
 * and to a receiver by the ReceivedBy Guid. The caller assigns the key, as autoIncrement is false.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.PetaPoco.Domain
{
    [TableName("[Dormelio].[ErtsReceipt]")]
    [PrimaryKey("ErtsReceiptID", autoIncrement = false)]
    public class ErtsReceiptPoco
    {
        [Column(Name = "ErtsReceiptID")]
        public Guid ErtsReceiptId { get; set; }
        [Column(Name = "BadgeID")]
        public Guid BadgeId { get; set; }
        [Column(Name = "Reference")]
        public string Reference { get; set; }
        [Column(Name = "ReceivedBy")]
        public Guid ReceivedBy { get; set; }
        [Column(Name = "ReceiveTime")]
        public DateTime ReceiveTime { get; set; }
        [Column(Name = "Notes")]
        public string Notes { get; set; }
        [Column(Name = "IsDeleted")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// As in the other tables here, RowVersion is an ordinary column that PetaPoco does not
        /// manage.
        /// </summary>
        [Column(Name = "RowVersion")]
        public int RowVersion { get; set; }
    }
}

/*
 * Maps one row of the System.HeliosMessageBrokerQueue table to an object through PetaPoco, holding
 * a key, a process URI, two timestamps and an attempt count.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Mpe.Helios.DataProvider.PetaPoco.Models
{
    [TableName("[System].[HeliosMessageBrokerQueue]")]
    [PrimaryKey("HeliosMessageBrokerQueueID", autoIncrement = false)]
    public class HeliosMessageBrokerQueuePoco
    {

        [Column("HeliosMessageBrokerQueueID")]
        public System.Guid HeliosMessageBrokerQueueId { get; set; }

        [Column("Key")]
        public string Key { get; set; }

        [Column("ProcessUri")]
        public string ProcessUri { get; set; }

        [Column("CreatedOn")]
        public System.DateTime CreatedOn { get; set; }

        /// <summary>
        /// Unlike the Nullable dates in the correlation model, this DateTime cannot be null and
        /// defaults to DateTime.MinValue if never set.
        /// </summary>
        [Column("LastProcessedDateTime")]
        public System.DateTime LastProcessedDateTime { get; set; }

        [Column("AttemptNumber")]
        public int AttemptNumber { get; set; }
    }
}

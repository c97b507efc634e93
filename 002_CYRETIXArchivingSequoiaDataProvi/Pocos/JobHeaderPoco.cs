/*
 * PetaPoco mapping of job header summary columns from [Job].[JobHeader], keyed by a Guid the
 * caller supplies since autoIncrement is off. Each property names its column explicitly, so
 * renaming a property leaves the SQL mapping intact.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[Job].[JobHeader]")]
    [PrimaryKey("JobHeaderID", autoIncrement = false)]
    public class JobHeaderSummaryPoco
    {
        /// <summary>
        /// This is the property PetaPoco uses as the primary key for key-based updates and deletes.
        /// </summary>
        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("JobType")]
        public string JobType { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        [Column("CustomerShortCode")]
        public string CustomerShortCode { get; set; }

        [Column("CustomerName")]
        public string CustomerName { get; set; }

        [Column("ConsignorShortCode")]
        public string ConsignorShortCode { get; set; }

        [Column("ConsignorName")]
        public string ConsignorName { get; set; }

        [Column("ConsigneeShortCode")]
        public string ConsigneeShortCode { get; set; }

        [Column("ConsigneeName")]
        public string ConsigneeName { get; set; }

        /// <summary>
        /// Origin and destination each carry a code, name and IATA port code, the same trio
        /// UnLocationLocationSummaryPoco holds.
        /// </summary>
        [Column("OriginCode")]
        public string OriginCode { get; set; }

        [Column("OriginName")]
        public string OriginName { get; set; }

        [Column("OriginIataPortCode")]
        public string OriginIataPortCode { get; set; }

        [Column("DestinationCode")] 
        public string DestinationCode { get; set; }

        [Column("DestinationName")]
        public string DestinationName { get; set; }

        [Column("DestinationIataPortCode")]
        public string DestinationIataPortCode { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
    }
}

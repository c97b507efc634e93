/*
 * PetaPoco mapping of the [Ics].[IcsInformationRequestResponseDetail] table. It links a local
 * reference number and a message log id to one text column of request and response information.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Pocos
{
    [TableName("[Ics].[IcsInformationRequestResponseDetail]")]
    [PrimaryKey("IcsInformationRequestResponseDetailID", autoIncrement = false)]
    public class IcsInformationRequestResponseDetailPoco
    {
        [Column("IcsInformationRequestResponseDetailID")]
        public Guid IcsInformationRequestResponseDetailId { get; set; }

        [Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        [Column("HeliosMessageLogID")]
        public Guid HeliosMessageLogId { get; set; }

        [Column("RequestAndResponseInformation")]
        public string RequestAndResponseInformation { get; set; }
    }
}

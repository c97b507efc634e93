using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    /// <summary>
    /// this is a job service dto.
    /// </summary>
    [ProtoContract, DataContract]
    public class ExternalJobReferenceTypeDto
    {
        /// <summary>
        /// The Reference Type id.
        /// </summary>
        [ProtoMember(10), DataMember]
        public Guid JobReferenceTypeId { get; set; }

        /// <summary>
        /// The Code.
        /// </summary>
        [ProtoMember(20), DataMember]
        public string Code { get; set; }


        /// <summary>
        /// Reference type Description.
        /// </summary>
        [ProtoMember(30), DataMember]
        public string Description { get; set; }

         
        /// <summary>
        /// Whether the the reference type Is System or User Defined. 
        /// </summary>
        [ProtoMember(40), DataMember]
        public bool IsUserDefined { get; set; }


        /// <summary>
        /// Whether to map External Reference On Inventory Link
        /// </summary>
        [ProtoMember(50), DataMember]
        public bool MapExternalReferenceOnInventoryLink { get; set; }
        /// <summary>
        /// Whether is mandatory for air import jobs
        /// </summary>
        [ProtoMember(60), DataMember]
        public bool MandatoryForAirImportJobs { get; set; }

        /// <summary>
        /// Whether is mandatory in ocean  import job. 
        /// </summary>
        [ProtoMember(70), DataMember]
        public bool MandatoryForOceanImportJobs { get; set; }

        /// <summary>
        /// Whether is is mandatory in road import job. 
        /// </summary>
        [ProtoMember(80), DataMember]
        public bool MandatoryForRoadImportJobs { get; set; }

        /// <summary>
        /// Whether is mandatory in air exports job. 
        /// </summary>
        [ProtoMember(90), DataMember]
        public bool MandatoryForAirExportJobs { get; set; }

        /// <summary>
        ///  Whether is mandatory in ocean exports job. 
        /// </summary>
        [ProtoMember(100), DataMember]
        public bool MandatoryForOceanExportJobs { get; set; }


        /// <summary>
        ///  Whether is mandatory in road exports job. 
        /// </summary>
        [ProtoMember(110), DataMember]
        public bool MandatoryForRoadExportJobs { get; set; }



        /// <summary>
        ///  Whether is mandatory for  Transit Movements. 
        /// </summary>
        [ProtoMember(120), DataMember]
        public bool MandatoryForTransitMovements { get; set; }
    }
}

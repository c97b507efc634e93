/*
 * Describes a customs warehouse authorisation and the sites it covers, for WCF data contract and
 * protobuf-net serialization. The authorisation holds its own active date range and common-storage
 * flag, and each CustomsWarehouseSiteDto in Sites carries fields of the same names plus an
 * AuthorisationId of its own.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CustomsWarehouseAuthorisationDto
    {
        /// <summary>
        /// Starts Sites as an empty list so callers can add sites without a null check;
        /// DataContractSerializer builds instances without running constructors, so after a WCF
        /// round trip Sites can still be null.
        /// </summary>
        public CustomsWarehouseAuthorisationDto()
        {
            Sites = new List<CustomsWarehouseSiteDto>();
        }

        #region Properties

        [DataMember]
        [ProtoMember(10)]
        public Guid WarehouseAuthorisationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string WarehouseAuthorisation { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string WarehouseName { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public bool AllowCommonStorage { get; set; }

        [DataMember]
        [ProtoMember(45)]
        public bool IsAuthorisedForLcpRemovals { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public DateTime ActiveFromDate { get; set; }

        /// <summary>
        /// Nullable, unlike ActiveFromDate, so only the end of the date range may be absent.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public DateTime? ActiveToDate { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public IList<CustomsWarehouseSiteDto> Sites { get; set; }
        
        [DataMember]
        [ProtoMember(80)]
        public bool DeclareRemovalsToCds { get; set; }
        
        [DataMember]
        [ProtoMember(90)]
        public WarehouseType WarehouseType { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string CdsAuthorisationNumber { get; set; }
        
        [DataMember]
        [ProtoMember(110)]
        public string WarehouseOperatorEori { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string EirAuthorisationNumber { get; set; }

        #endregion
    }
}

/*
 * Records a fallback status for a shipment: its own id, the shipment's identifier as an
 * EntityIdentifierDto, free status text, a status date and a location string. All values are plain
 * field-backed properties, set and read without checks.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ShipmentFallbackStatusDto
    {
        #region Member Accessor Field - ShipmentFallbackStatusId

        /// <summary>
        /// A Guid defaults to Guid.Empty. That is what an unset id reads as after deserialization
        /// when tag 10 is absent.
        /// </summary>
        private Guid _ShipmentFallbackStatusId;
        /// <summary>
        /// Gets or sets the ShipmentFallbackStatusId property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public Guid ShipmentFallbackStatusId
        {
            get { return _ShipmentFallbackStatusId; }
            set { _ShipmentFallbackStatusId = value; }
        }

        #endregion

        #region Member Accessor Field - ShipmentIdentifier

        /// <summary>
        /// The identifier is a nested DTO rather than a bare id. It stays null until assigned, so
        /// callers must check it before reading its members.
        /// </summary>
        private EntityIdentifierDto _ShipmentIdentifier;

        /// <summary>
        /// Gets or sets the ShipmentIdentifier property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public EntityIdentifierDto ShipmentIdentifier
        {
            get { return _ShipmentIdentifier;  }
            set { _ShipmentIdentifier = value; }
        }

        #endregion

        #region Member Accessor Field - StatusText

        private string _StatusText;
        /// <summary>
        /// Gets or sets the StatusText property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public string StatusText
        {
            get { return _StatusText; }
            set { _StatusText = value; }
        }

        #endregion

        #region Member Accessor Field - StatusDate
        
        /// <summary>
        /// StatusDate is a non-nullable DateTime, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _StatusDate;
        /// <summary>
        /// Gets or sets the StatusDate property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public DateTime StatusDate
        {
            get { return _StatusDate; }
            set { _StatusDate = value; }
        }

        #endregion

        #region Member Accessor Field - Location
        
        /// <summary>
        /// Location is plain text, not a lookup object like the country held by
        /// FhlRegulatoryControlInformationDto.
        /// </summary>
        private string _Location;
        /// <summary>
        /// Gets or sets the Location property
        /// </summary>
        [DataMember, ProtoMember(50)]
        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        #endregion
    }
}

/*
 * Carries one task record, which holds two Guid ids plus reference and status strings, for
 * transfer by the data-contract and protocol-buffer serializers. Each property only wraps its
 * backing field and does no checks. Unlike the consignment DTO it has no Serializable attribute,
 * so only the two contract serializers are declared for it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class IcsConsignmentTaskDto
    {
        #region Member Accessor Field - _IcsConsignmentTaskId

        /// <summary>
        /// Guid is a value type, so this id is never null. An instance built without setting it
        /// holds the default Guid instead of a missing value.
        /// </summary>
        private Guid _IcsConsignmentTaskId;
        /// <summary>
        /// Gets or sets the IcsConsignmentTaskId property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public Guid IcsConsignmentTaskId
        {
            get { return _IcsConsignmentTaskId; }
            set { _IcsConsignmentTaskId = value; }
        }

        #endregion

        #region Member Accessor Field - _IcsDeclarationId

        /// <summary>
        /// Holds only the id of a declaration, not the declaration object, so a consumer has to
        /// resolve it separately.
        /// </summary>
        private Guid _IcsDeclarationId;
        /// <summary>
        /// Gets or sets the IcsDeclarationId property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public Guid IcsDeclarationId
        {
            get { return _IcsDeclarationId; }
            set { _IcsDeclarationId = value; }
        }

        #endregion

        #region Member Accessor Field - _MovementReferenceNumber

        private string _MovementReferenceNumber;
        /// <summary>
        /// Gets or sets the MovementReferenceNumber property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public string MovementReferenceNumber
        {
            get { return _MovementReferenceNumber; }
            set { _MovementReferenceNumber = value; }
        }

        #endregion

        #region Member Accessor Field - _LocalReferenceNumber

        private string _LocalReferenceNumber;
        /// <summary>
        /// Gets or sets the LocalReferenceNumber property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public string LocalReferenceNumber
        {
            get { return _LocalReferenceNumber; }
            set { _LocalReferenceNumber = value; }
        }

        #endregion

        #region Member Accessor Field - _Status

        private string _Status;
        /// <summary>
        /// Gets or sets the Status property
        /// </summary>
        [DataMember, ProtoMember(50)]
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        #endregion

        #region Member Accessor Field - _StatusDateTime

        /// <summary>
        /// This field is nullable, so a task with no status time holds null instead of a default
        /// date. It is set independently of Status, and nothing keeps the two in step.
        /// </summary>
        private DateTime? _StatusDateTime;
        /// <summary>
        /// Gets or sets the StatusDateTime property
        /// </summary>
        [DataMember, ProtoMember(60)]
        public DateTime? StatusDateTime
        {
            get { return _StatusDateTime; }
            set { _StatusDateTime = value; }
        }

        #endregion
    }
}

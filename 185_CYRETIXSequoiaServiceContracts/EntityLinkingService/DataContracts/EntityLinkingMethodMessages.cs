/*
 * Defines the request and response messages for an entity-linking service. Most lookup requests
 * carry one EntityIdentifierDto naming the entity to start from, and each response returns either
 * one linked identifier or a list of them. Link and unlink requests get responses with no members.
 * Every class is marked both ProtoContract and DataContract, and each member uses the same number
 * for its protobuf tag and its DataMember order, so the message can be carried by either
 * protobuf-net or the data contract serializer. Responses with list members differ in whether a
 * constructor pre-fills the list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    /// <summary>
    /// These messages carry no behaviour. Tag 10 on each member is part of the wire format, so
    /// renumbering or reusing it breaks exchange with peers built against the current numbers.
    /// </summary>
    [ProtoContract]
    [DataContract]
    public class GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse
    {
        /// <summary>
        /// The constructor starts the list empty, so a response built in code can be filled with
        /// Add at once. DataContractSerializer does not run constructors, so a deserialized
        /// instance whose payload lacks the member still holds null.
        /// </summary>
        public GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse()
        {
            MovementReferenceNumbers = new List<string>();
        }

        [DataMember(Order = 10), ProtoMember(10)]
        public IList<string> MovementReferenceNumbers { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetDepHeaderIdentifiersLinkedToCdsDeclarationRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse
    {
        public GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse()
        {
            DepHeaderIdentifiers = new List<EntityIdentifierDto>();
        }

        /// <summary>
        /// Unlike its neighbours, this member is declared as the concrete List rather than IList.
        /// Changing the declared type changes the public contract that callers compile against.
        /// </summary>
        [DataMember(Order = 10), ProtoMember(10)]
        public List<EntityIdentifierDto> DepHeaderIdentifiers { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetCdsDeclarationLinkedToIcsDeclarationRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto IcsDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetIcsDeclarationLinkedToCdsDeclarationResponse
    {
        /// <summary>
        /// The response holds a single identifier rather than a list, so one call reports at most
        /// one linked ICS declaration.
        /// </summary>
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto IcsDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetJobLinkedToIcsDeclarationRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }
    }


    [ProtoContract]
    [DataContract]
    public class GetJobLinkedToIcsDeclarationResponse
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto JobHeaderIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetOfflineExportCdsDeclarationsLinkedToJobResponse
    {
        public GetOfflineExportCdsDeclarationsLinkedToJobResponse()
        {
            DeclarationIdentifiers = new List<EntityIdentifierDto>();
        }

        [DataMember(Order = 10), ProtoMember(10)]
        public IList<EntityIdentifierDto> DeclarationIdentifiers { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetOfflineExportCdsDeclarationsLinkedToJobRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetOfflineCdsDeclarationsLinkedToJobResponse
    {
        public GetOfflineCdsDeclarationsLinkedToJobResponse()
        {
            DeclarationIdentifiers = new List<EntityIdentifierDto>();
        }

        [DataMember(Order = 10), ProtoMember(10)]
        public IList<EntityIdentifierDto> DeclarationIdentifiers { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetOfflineCdsDeclarationsLinkedToJobRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetStockRecordAssociatedWithCdsOfflineImportDeclarationRequest
    {
        /// <summary>
        /// Like the other lookups, the request names one entity, and the response returns one
        /// StockHeaderIdentifier rather than a collection.
        /// </summary>
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto CdsOfflineImportDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetStockRecordAssociatedWithCdsOfflineImportDeclarationResponse
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto StockHeaderIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class UnlinkCdsDeclarationFromDepRequest
    {
        /// <summary>
        /// Only the DEP header identifier is sent; the request names no CDS declaration for the
        /// unlink.
        /// </summary>
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto DepHeaderIdentifier { get; set; }
    }

    /// <summary>
    /// Empty responses still carry both contract attributes, so the operation can return a
    /// serializable message with no members.
    /// </summary>
    [ProtoContract]
    [DataContract]
    public class UnlinkCdsDeclarationFromDepResponse
    {
    }

    [ProtoContract]
    [DataContract]
    public class GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationResponse
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto SafetyAndSecurityDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class LinkSafetyAndSecurityDeclarationToCdsDeclarationRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto SafetyAndSecurityDeclarationIdentifier { get; set; }

        /// <summary>
        /// The second identifier takes tag and order 20, which leaves numbers free between the
        /// members. A new member needs a fresh number that no existing member uses.
        /// </summary>
        [DataMember(Order = 20), ProtoMember(20)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class LinkSafetyAndSecurityDeclarationToCdsDeclarationResponse
    {
    }

    [ProtoContract]
    [DataContract]
    public class GetIcsDeclarationLinkedToCdsDeclarationRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetCdsDeclarationLinkedToIcsDeclarationResponse
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class LinkIcsDeclarationToCdsDeclarationsRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto IcsDeclarationIdentifier { get; set; }

        /// <summary>
        /// No constructor gives this list a default, so a request built with an object initializer
        /// that leaves it out sends null rather than an empty list.
        /// </summary>
        [DataMember(Order = 20), ProtoMember(20)]
        public IList<EntityIdentifierDto> CdsDeclarationIdentifiers { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class LinkIcsDeclarationToCdsDeclarationsResponse
    {
    }

    [ProtoContract]
    [DataContract]
    public class UnlinkIcsDeclarationFromCdsDeclarationsRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto IcsDeclarationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class UnlinkIcsDeclarationFromCdsDeclarationsResponse
    {
    }

    [ProtoContract]
    [DataContract]
    public class GetIcsDeclarationsLinkedToJobHeaderRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetIcsDeclarationsLinkedToConsolidationRequest
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto ConsolidationIdentifier { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetIcsDeclarationsLinkedToConsolidationResponse
    {
        /// <summary>
        /// No constructor fills this list, so consumers must handle null when no identifiers were
        /// set. The offline export responses above, by contrast, start with an empty list.
        /// </summary>
        [DataMember(Order = 10), ProtoMember(10)]
        public IList<EntityIdentifierDto> IcsDeclarationIdentifiers { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetIcsDeclarationsLinkedToJobHeaderResponse
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public IList<EntityIdentifierDto> IcsDeclarationIdentifiers { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetIcsDeclarationsLinkedToShipmentRequest
    {
        /// <summary>
        /// Like the job header and consolidation requests above, this request sends one identifier
        /// under tag 10.
        /// </summary>
        [DataMember(Order = 10), ProtoMember(10)]
        public EntityIdentifierDto ShipmentIdentifier { get; set; }
    }
}

/*
 * Carries an account's CFSP and warehouse defaults: trader and supplementary-declaration flags, a
 * badge, warehouse premises, a removal customer, an authorisation number, default warehouse
 * identity and site, and a list of branch references. The Account field ties these defaults to one
 * account through an EntityIdentifierDto.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsCrmCfspWarehouseDefaultDto
    {
        /// <summary>
        /// The constructor gives BranchReferences an empty list, so code that builds this object
        /// can add to it at once. DataContractSerializer creates objects without running
        /// constructors, so receivers should still allow for null.
        /// </summary>
        public CdsCrmCfspWarehouseDefaultDto()
        {
            BranchReferences = new List<CdsCrmCfspWarehouseDefaultBranchReferenceDto>();
        }

        [DataMember, ProtoMember(10)]
        public Guid CdsCrmCfspWarehouseDefaultId { get; set; }

        [DataMember, ProtoMember(20)]
        public EntityIdentifierDto Account { get; set; }

        /// <summary>
        /// The bool flags default to false, so an omitted flag cannot be told from an explicit
        /// false.
        /// </summary>
        [DataMember, ProtoMember(40)]
        public bool IsCfspTrader { get; set; }

        [DataMember, ProtoMember(50)]
        public bool RequiresSupplementaryDeclarations { get; set; }

        [DataMember, ProtoMember(60)]
        public BadgeLookupDto SupplementaryBadge { get; set; }

        [DataMember, ProtoMember(75)]
        public WarehousePremisesLookupDto WarehousePremises { get; set; }

        [DataMember, ProtoMember(90)]
        public AccountLookupDto RemovalCustomer { get; set; }

        [DataMember, ProtoMember(100)]
        public bool RequiresFinalSupplementaryDeclarations { get; set; }

        [DataMember, ProtoMember(110)]
        public string CfspAuthorisationNumber { get; set; }

        [DataMember, ProtoMember(120)]
        public IList<CdsCrmCfspWarehouseDefaultBranchReferenceDto> BranchReferences { get; set; }

        [DataMember, ProtoMember(130)]
        public string DefaultWarehouseIdentity { get; set; }

        [DataMember, ProtoMember(140)]
        public string DefaultWarehouseSite { get; set; }
    }
}

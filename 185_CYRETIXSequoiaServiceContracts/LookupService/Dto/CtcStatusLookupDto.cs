/*
 * Data-only record for a status lookup entry: an integer Code, a description and twelve boolean
 * flags, serializable by DataContractSerializer and protobuf-net.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcStatusLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CtcStatusLookupId { get; set; }

        [DataMember, ProtoMember(20)]
        public int Code { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }

        /// <summary>
        /// The flags hold no logic of their own; false is both the default and the value read when
        /// a member is missing.
        /// </summary>
        [DataMember, ProtoMember(40)]
        public bool CanDeleteDeclaration { get; set; }

        [DataMember, ProtoMember(50)]
        public bool ReasonForDeletionRequired { get; set; }

        [DataMember, ProtoMember(60)]
        public bool CanDeleteMovement { get; set; }

        /// <summary>
        /// The Is flags are independent bools, so nothing here stops several of them from being
        /// true at once.
        /// </summary>
        [DataMember, ProtoMember(70)]
        public bool IsDeclaration { get; set; }

        [DataMember, ProtoMember(80)]
        public bool IsArrival { get; set; }

        [DataMember, ProtoMember(90)]
        public bool IsUnloading { get; set; }

        [DataMember, ProtoMember(100)]
        public bool IsReleased { get; set; }

        [DataMember, ProtoMember(110)]
        public bool IsPresentation { get; set; }

        [DataMember, ProtoMember(120)]
        public bool CanDeleteArrival { get; set; }

        [DataMember, ProtoMember(130)]
        public bool CanDeleteUnloadingRemarks { get; set; }

        [DataMember, ProtoMember(140)]
        public bool IsOmittedFromStatusSearch { get; set; }

        /// <summary>
        /// A member added later needs an unused tag; reusing one would misread payloads written
        /// under its old meaning.
        /// </summary>
        [DataMember, ProtoMember(150)]
        public bool CanUpdateManually { get; set; }
    }
}

/*
 * Carries one contact of an account as a flat set of protobuf-net fields: two Guid keys, string
 * contact details and a primary-contact flag. Each property has a fixed field number, and the
 * numbers step by ten.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class AccountContactLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid AccountId { get; set; }

        /// <summary>
        /// Tag 25 sits between AccountId's 20 and FirstName's 30, so Title fits in without
        /// renumbering any other field; changing a tag breaks reading of data written under the old
        /// one.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public string Title { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string FirstName { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string LastName { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Telephone { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Fax { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Mobile { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string Email { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string Position { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string Notes { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public bool IsPrimaryContact { get; set; }
    }
}

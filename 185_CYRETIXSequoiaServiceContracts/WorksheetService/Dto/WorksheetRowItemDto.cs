/*
 * Holds the masses, quantities and values of one worksheet row item, linked to its row through
 * WorksheetRowID and to a declaration item through DeclarationItemID. It also carries audit fields
 * and an integer RowVersion, for both WCF data-contract serialization and protobuf-net. Its
 * measure fields share names and nullable decimal types with TransitionalDataDto but use different
 * tags, so the two types are not interchangeable on the protobuf wire.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class WorksheetRowItemDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid WorksheetRowItemID { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid DeclarationItemID { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Guid WorksheetRowID { get; set; }

        /// <summary>
        /// Every measure is a nullable decimal, so null means not given, and a 0 that was set stays
        /// distinct from null.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public decimal? ItemGrossMass { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public decimal? ItemNetMass { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public decimal? Quantity { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public decimal? UnitPrice { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public decimal? TotalValue { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public decimal? ItemThirdQuantity { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public decimal? ItemStatisticalValue { get; set; }

        /// <summary>
        /// Audit values are non-nullable, so unset ones read as Guid.Empty and DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public Guid ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public int RowVersion { get; set; }
    }
}

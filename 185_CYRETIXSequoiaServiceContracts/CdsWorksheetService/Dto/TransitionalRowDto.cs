/*
 * Links one worksheet row to one declaration item through their Guid identifiers and carries that
 * item's gross and net mass, quantity, unit price, total and statistical value. All figures are
 * nullable decimals.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    
    [ProtoContract]
    [DataContract]
    public class TransitionalRowDto
    {
        /// <summary>
        /// Tags in this class start at 20, not 10. Keep them as they are, since they identify
        /// fields in protobuf data.
        /// </summary>
        [ProtoMember(20)]
        [DataMember]
        public Guid WorksheetTransitionalRowId { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public Guid WorksheetRowId { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public Guid CdsDeclarationItemId { get; set; }

        /// <summary>
        /// Null means the figure was not supplied, which is distinct from zero.
        /// </summary>
        [ProtoMember(50)]
        [DataMember]
        public decimal? ItemGrossMass { get; set; }

        [ProtoMember(60)]
        [DataMember]
        public decimal? ItemNetMass { get; set; }

        [ProtoMember(70)]
        [DataMember]
        public decimal? Quantity { get; set; }

        [ProtoMember(80)]
        [DataMember]
        public decimal? UnitPrice { get; set; }

        [ProtoMember(90)]
        [DataMember]
        public decimal? TotalValue { get; set; }

        [ProtoMember(100)]
        [DataMember]
        public decimal? ItemStatisticalValue { get; set; }
    }
}

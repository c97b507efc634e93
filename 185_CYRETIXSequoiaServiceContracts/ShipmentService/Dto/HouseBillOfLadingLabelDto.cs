/*
 * Data for printing house bill of lading labels: a label image, the bill numbers, the route, piece
 * and weight totals, the consignee, and print settings.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    [DataContract]
    [ProtoContract]
    public class HouseBillOfLadingLabelDto
    {
        [DataMember]
        [ProtoMember(10)]
        public byte[] LabelImage { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string MasterBillOfLadingNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string HouseBillOfLadingNumber { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Destination { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Origin { get; set; }

        /// <summary>
        /// These are nullable, so a missing piece count or weight stays distinct from zero.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public int? TotalNumberOfPieces { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public decimal? TotalWeight { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string Consignee { get; set; }

        /// <summary>
        /// Copies, label count and start position are plain ints, so each holds 0 when the sender
        /// leaves it unset.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public int NumberOfCopies { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public int NumberOfLabels { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public int StartPosition { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public bool PrintToThermalPrinter { get; set; }
    }
}

/*
 * Holds the remark data for one goods item during unloading: its link to a declaration item, its
 * item number, commodity code and masses.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsUnloadingRemarksItemDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsUnloadingRemarksItemId { get; set; }

        /// <summary>
        /// DeclarationItemId uses tag 15, between the remark's own id and ItemNumber.
        /// </summary>
        [DataMember(Order = 15)]
        [ProtoMember(15)]
        public Guid DeclarationItemId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public int ItemNumber { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Both masses are nullable decimals, so an item can carry one mass without the other.
        /// </summary>
        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public decimal? GrossMass { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public decimal? NetMass { get; set; }
    }
}

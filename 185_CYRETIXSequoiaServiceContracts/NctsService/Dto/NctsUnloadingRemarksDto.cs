/*
 * Carries the unloading remarks for one movement: the movement and its declaration id, the
 * transport at departure, the presentation office and the destination trader. It also holds the
 * declared totals, three outcome flags, the unloading date and a list of per-item remarks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsUnloadingRemarksDto
    {
        /// <summary>
        /// Items starts as an empty list so per-item remarks can be appended to a newly built
        /// object without a null check.
        /// </summary>
        public NctsUnloadingRemarksDto()
        {
            Items = new List<NctsUnloadingRemarksItemDto>();
        }

        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsUnloadingRemarksId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public NctsMovementDto Movement { get; set; }

        /// <summary>
        /// Orders 23, 26, 28 and 29 fall between 20 and 30, so DataContractSerializer places these
        /// members after Movement and before IdentityOfMeansOfTransportAtDeparture. Their protobuf
        /// tags match.
        /// </summary>
        [DataMember(Order = 23)]
        [ProtoMember(23)]
        public CountryLookupDto NationalityOfMeansOfTransportAtDeparture { get; set; }

        [DataMember(Order = 26)]
        [ProtoMember(26)]
        public EuCustomsOfficeLookupDto PresentationCustomsOffice { get; set; }

        [DataMember(Order = 28)]
        [ProtoMember(28)]
        public NctsPartyDto DestinationTrader { get; set; }

        /// <summary>
        /// NctsDeclarationId is a non-nullable Guid, so it is always sent, as Guid.Empty if unset.
        /// </summary>
        [DataMember(Order = 29)]
        [ProtoMember(29)]
        public Guid NctsDeclarationId { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public string IdentityOfMeansOfTransportAtDeparture { get; set; }

        /// <summary>
        /// The totals are nullable, so unknown counts and mass are sent as absent rather than as 0.
        /// </summary>
        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public int? TotalNumberOfItems { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public int? TotalNumberOfPackages { get; set; }

        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public decimal? TotalGrossMass { get; set; }

        /// <summary>
        /// StateOfSeals, UnloadingCompletion and Conform are plain bools; any of them left unset
        /// arrives as false.
        /// </summary>
        [DataMember(Order = 70)]
        [ProtoMember(70)]
        public bool StateOfSeals { get; set; }

        [DataMember(Order = 80)]
        [ProtoMember(80)]
        public string UnloadingRemarks { get; set; }

        [DataMember(Order = 85)]
        [ProtoMember(85)]
        public bool UnloadingCompletion { get; set; }

        [DataMember(Order = 90)]
        [ProtoMember(90)]
        public bool Conform { get; set; }

        [DataMember(Order = 100)]
        [ProtoMember(100)]
        public DateTime? UnloadingDate { get; set; }

        [DataMember(Order = 110)]
        [ProtoMember(110)]
        public IList<NctsUnloadingRemarksItemDto> Items { get; set; }
    }
}

/*
 * Summarises an accepted declaration: acceptance and entry times, entry number, EPU and version
 * strings, the Mrn, lookup references for route and export status, and a set of optional revenue,
 * duty and VAT figures.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbSadAcceptanceSummaryDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid AcceptanceSummaryId { get; set; }

        /// <summary>
        /// Both times are nullable, so an entry may carry neither, either or both.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public DateTime? AcceptanceTime { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public DateTime? EntryTime { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string EntryNumber { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string EntryEpuNumber { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string EntryVersionNumber { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Mrn { get; set; }

        /// <summary>
        /// Every money figure is a nullable decimal, so null stays distinct from zero; nothing here
        /// totals the others, so any relation between paid and payable amounts is left to callers.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public decimal? RevenuePayable { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public EntryRouteLookupDto EntryRoute { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public StatusOfExportEntryLookupDto StatusOfExportEntry { get; set; }

        /// <summary>
        /// Spelled DeferedRevenue; renaming the property changes its DataContract member name,
        /// while protobuf-net keys on tag 110.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public decimal? DeferedRevenue { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public decimal? CustomsDutyPayable { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public decimal? ImmediateRevenue { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public decimal? VatPayable { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public decimal? DutyPaid { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public decimal? VatPaid { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public decimal? OtherRevenuePaid { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public decimal? OtherRevenue { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public decimal? RevenuePaid { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string IcsCode { get; set; }
    }
}

/*
 * Holds an authorised trader's Eori, a reporting period and a branch reference, under its own Guid
 * identifier.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CdsFinalSupplementaryDeclarationDetailsDto       
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsFinalSupplementaryDeclarationDetailsId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string AuthorisedTraderEori { get; set; }

        /// <summary>
        /// Non-nullable, so an unset period is default(DateTime), not absent.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public DateTime ReportingPeriod { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string BranchReference { get; set; }
    }
}

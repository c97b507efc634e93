/*
 * Result of building unloading remarks. It carries the remarks, an arrived declaration and any
 * build errors, and the constructor creates the error list empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts
{
    [DataContract, ProtoContract]
    public class BuildNewCtcUnloadingRemarksResponse
    {
        public BuildNewCtcUnloadingRemarksResponse()
        {
            BuildErrors = new List<string>();
        }

        [DataMember, ProtoMember(10)]
        public CtcUnloadingRemarksDto CtcUnloadingRemarks { get; set; }

        [DataMember, ProtoMember(20)]
        public CtcDeclarationDto CtcArrivedDeclaration { get; set; }

        /// <summary>
        /// Tag 30 follows the two payload tags, and tags must stay fixed once messages are being
        /// exchanged.
        /// </summary>
        [DataMember, ProtoMember(30)]
        public IList<string> BuildErrors { get; set; }
    }
}

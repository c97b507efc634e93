/*
 * Result of building a declaration, holding the built declaration and a list of build errors that
 * starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts
{
    [DataContract, ProtoContract]
    public class BuildNewCtcDeclarationResponse
    {
        public BuildNewCtcDeclarationResponse()
        {
            BuildErrors = new List<string>();
        }

        [DataMember, ProtoMember(10)]
        public CtcDeclarationDto CtcDeclaration { get; set; }

        /// <summary>
        /// protobuf-net writes nothing for an empty list, so a response with no errors sends no
        /// data for tag 20.
        /// </summary>
        [DataMember, ProtoMember(20)]
        public IList<string> BuildErrors { get; set; }
    }
}

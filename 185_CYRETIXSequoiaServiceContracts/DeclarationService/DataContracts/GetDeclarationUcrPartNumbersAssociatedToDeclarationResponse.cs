/*
 * Returns the part numbers found for a declaration UCR as a list of strings.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDeclarationUcrPartNumbersAssociatedToDeclarationResponse
    {
        /// <summary>
        /// Starts the list empty so a reply with no matches has zero items rather than null, as
        /// long as this constructor runs.
        /// </summary>
        public GetDeclarationUcrPartNumbersAssociatedToDeclarationResponse()
        {
            PartNumbers = new List<string>();
        }
        
        [DataMember]
        [ProtoMember(10)]
        public IList<string> PartNumbers { get; set; }
    }
}

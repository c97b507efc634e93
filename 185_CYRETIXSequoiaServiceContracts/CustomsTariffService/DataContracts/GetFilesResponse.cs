/*
 * Response listing file names as plain strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetFilesResponse
    {
        /// <summary>
        /// No constructor initializes this list, so it stays null unless it is assigned or filled
        /// by deserialization.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public List<string> FileNames { get; set; }
    }
}

/*
 * Response reporting a Saved flag and a list of error strings, the same pair of members at the
 * same tags as in ImportWorksheetResponse.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class ToggleFinaliseWorksheetResponse
    {
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public bool Saved { get; set; }

        [DataMember(Order = 1000)]
        [ProtoMember(1000, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public List<string> Errors { get; set; }

        /// <summary>
        /// Errors starts empty, so a reply built with new needs no null check.
        /// </summary>
        public ToggleFinaliseWorksheetResponse()
        {
            Errors = new List<string>();
        }
    }
}

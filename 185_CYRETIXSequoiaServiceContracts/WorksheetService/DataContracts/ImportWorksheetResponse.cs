/*
 * Response reporting whether the import saved, the resulting worksheet reference and any error
 * messages.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class ImportWorksheetResponse
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public bool Saved { get; set; }

        [DataMember(Order = 2)]
        [ProtoMember(20, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string WorksheetReference { get; set; }

        /// <summary>
        /// Order and tag 1000 place Errors after every other member and leave the numbers below it
        /// free for new fields.
        /// </summary>
        [DataMember(Order = 1000)]
        [ProtoMember(1000, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public List<string> Errors { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Errors starts empty, so a reply built with new carries an empty list rather than null.
        /// </summary>
        public ImportWorksheetResponse()
        {
            Errors = new List<string>();
        }
        #endregion
    }
}

/*
 * Request naming a translator, a worksheet reference, a worksheet type and a customer short code,
 * all plain strings under tags 10 to 40.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class ImportWorksheetRequest
    {
        #region Properties
        /// <summary>
        /// No member is validated or defaulted in this type; each string is null until the caller
        /// sets it.
        /// </summary>
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string TranslatorName { get; set; }

        [DataMember(Order = 2)]
        [ProtoMember(20, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string WorksheetReference { get; set; }

        [DataMember(Order = 3)]
        [ProtoMember(30, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string WorksheetType { get; set; }

        [DataMember(Order = 4)]
        [ProtoMember(40, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string CustomerShortCode { get; set; }
        #endregion

        #region Constructors
        #endregion
    }
}

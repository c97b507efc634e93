/*
 * Request holding raw XML text as a single string under tag 10; this type does no parsing or
 * checking.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class MapXmlToWorksheetRequest
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string Xml { get; set; }
        #endregion

        #region Constructors
        #endregion
    }
}

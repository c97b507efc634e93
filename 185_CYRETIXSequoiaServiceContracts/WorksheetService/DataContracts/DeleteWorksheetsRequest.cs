/*
 * Request listing the worksheet references to delete. The IList is never initialised, so it is
 * null unless the caller assigns a collection.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeleteWorksheetsRequest
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public IList<string> WorksheetReferences { get; set; }
        #endregion

        #region Constructors
        #endregion
    }
}

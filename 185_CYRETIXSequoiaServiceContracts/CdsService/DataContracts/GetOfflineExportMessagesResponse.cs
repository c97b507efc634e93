/*
 * Returns a list of offline export messages, created empty in the constructor so entries can be
 * appended without a null test.
 */
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    public class GetOfflineExportMessagesResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsOfflineExportMessageDto> ExportResponseMessages { get; set; }

        public GetOfflineExportMessagesResponse()
        {
            // Each instance built here starts with an empty list.
            ExportResponseMessages = new List<CdsOfflineExportMessageDto>();
        }
    }
}

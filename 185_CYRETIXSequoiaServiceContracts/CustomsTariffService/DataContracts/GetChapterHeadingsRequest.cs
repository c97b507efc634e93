using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// GetChapterHeadings service request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetChapterHeadingsRequest
    {
    }
}

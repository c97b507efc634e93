using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    /// <summary>
    ///     Response from creating an arrival ctc template
    /// </summary>
    public class CreateArrivalTemplateResponse
    {
        //Nothing to return         
    }

}

/*
 * Names a loading place, either by UN/LOCODE or by country plus free-text location. The class
 * itself does not require either form.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcPlaceOfLoadingDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string UNLocode { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string Country { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string Location { get; set; }
    }
}

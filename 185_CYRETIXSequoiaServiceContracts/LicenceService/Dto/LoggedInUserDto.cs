/*
 * Describes one logged-in user by name, process id and machine name. Here process id is tag 20 and
 * machine name tag 30, the reverse of LoginRequest's tags.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.Dto
{
    [DataContract]
    [ProtoContract]
    public class LoggedInUserDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Name { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public int ProcessId { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public string MachineName { get; set; }
    }
}

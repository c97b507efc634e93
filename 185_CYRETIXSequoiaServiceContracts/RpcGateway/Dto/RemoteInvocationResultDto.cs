/*
 * Result of a remote call, matched to its invocation by correlation id, with the return value or a
 * JSON-serialized exception.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto
{
    [DataContract]
    [ProtoContract]
    public class RemoteInvocationResultDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CorrelationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public object Result { get; set; }

        /// <summary>
        /// Holds the exception as JSON text; the mapper turns it back into an Exception.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string ExceptionValue { get; set; }
    }
}

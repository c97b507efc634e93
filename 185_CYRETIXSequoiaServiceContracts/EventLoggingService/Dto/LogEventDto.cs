/*
 * Flat record of one log entry, serialized both by the data-contract serializer and by
 * protobuf-net under tags 1 to 16. The mapper copies it to and from the domain log event by
 * matching property name and type, so a renamed or retyped property here silently stops being
 * copied.
 */
namespace CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Dto
{
	using System;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[DataContract]
    [ProtoContract]
    [Serializable]
    public class LogEventDto
    {
        /// <summary>
        /// Protobuf tags identify fields on the wire; renumbering or reusing one breaks decoding of
        /// messages written with the old tags.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public string MachineName { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public string UserName { get; set; }

        [DataMember]
        [ProtoMember(3)]
        public string Domain { get; set; }

        [DataMember]
        [ProtoMember(4)]
        public string Identity { get; set; }

        [DataMember]
        [ProtoMember(5)]
        public string Message { get; set; }

        [DataMember]
        [ProtoMember(6)]
        public string LoggerName { get; set; }

        [DataMember]
        [ProtoMember(7)]
        public string LogLevel { get; set; }

        [DataMember]
        [ProtoMember(8)]
        public DateTime Timestamp { get; set; }

        [DataMember]
        [ProtoMember(9)]
        public string ThreadName { get; set; }

		/// <summary>
		/// The exception travels as text, not as an exception object.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public string Exception { get; set; }

	    [DataMember]
	    [ProtoMember(11)]
	    public string AssemblyVersion { get; set; }

	    [DataMember]
	    [ProtoMember(12)]
	    public long TimeIndex { get; set; }

	    [DataMember]
	    [ProtoMember(13)]
	    public long SessionIndex { get; set; }

		[DataMember]
		[ProtoMember(14)]
		public string EntryAssembly { get; set; }

		[DataMember]
		[ProtoMember(15)]
		public string OrganisationName { get; set; }

		[DataMember]
		[ProtoMember(16)]
		public Guid OrganisationId { get; set; }
	}
}

/*
 * Fault payload carrying validation messages for a scheduled report save, serializable by data
 * contract and as protobuf member 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.DataContacts
{
    [DataContract]
	public class SaveScheduledReportValidationFault
    {
        [DataMember]
        [ProtoMember( 10 )]
		public IList<string> ValidationErrors { get; set; }

        public SaveScheduledReportValidationFault()
        {
            // Starts empty so errors can be added without a null check.
            ValidationErrors = new List<string>();
        }
    }
}

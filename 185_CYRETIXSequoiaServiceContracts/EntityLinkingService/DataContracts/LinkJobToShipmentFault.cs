/*
 * Fault contract listing validation error messages, serialized only by the data contract
 * serializer, with no protobuf attributes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	public class LinkJobToShipmentValidationFault
	{
		public LinkJobToShipmentValidationFault ()
		{
			ValidationErrors = new List<string> ();
		}

		[DataMember]
		public IList<string> ValidationErrors { get; set; }
	}
}

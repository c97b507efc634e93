/*
 * Fault that carries one message string. It has only a constructor that takes the message, which
 * the WCF data contract serializer does not need when reading it.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	public class UserInfoFault
	{
		[DataMember]
		public string Message { get; set; }

		public UserInfoFault(string message)
		{
			Message = message;
		}
	}        
}

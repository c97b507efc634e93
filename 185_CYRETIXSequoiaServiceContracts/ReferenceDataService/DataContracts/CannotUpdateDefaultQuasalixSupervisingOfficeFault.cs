/*
 * Fault contract whose only serialized member is a message string for the caller.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
	[DataContract] 
	public class CannotUpdateDefaultQuasalixSupervisingOfficeFault
	{
		[DataMember]
		public string Message{ get; set; }
	}
}

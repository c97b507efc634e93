/*
 * Fault payload that lists the validation messages for an air waybill batch. The constructor
 * starts the list empty rather than null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	[DataContract]
	public class AirWaybillBatchValidationFault 
	{
		public AirWaybillBatchValidationFault()
		{
			this.ValidationErrors = new List<string>();
		}
		
		[DataMember]
		public IList<string> ValidationErrors { get; set; }
	}
}

/*
 * Fault detail listing why a worksheet's customer could not be changed.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[DataContract]
	public class UnableToUpdateWorksheetCustomerFault
	{
		/// <summary>
		/// Reasons starts as an empty list, so reasons can be added at once.
		/// </summary>
		public UnableToUpdateWorksheetCustomerFault()
		{
			Reasons = new List<string>();
		}

		[DataMember]
		[ProtoMember(10)]
		public IList<string> Reasons { get; set; }
	}
}

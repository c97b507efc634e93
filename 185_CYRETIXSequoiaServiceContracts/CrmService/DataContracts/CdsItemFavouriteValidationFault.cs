/*
 * Holds validation error messages for data contract and protobuf serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class CdsItemFavouriteValidationFault
	{
		/// <summary>
		/// Starts with an empty list so messages can be added without a null check.
		/// </summary>
		public CdsItemFavouriteValidationFault()
		{
			this.ValidationErrors = new List<string>();
		}

		[DataMember]
		[ProtoMember(10)]
		public IList<string> ValidationErrors { get; set; }
	}
}

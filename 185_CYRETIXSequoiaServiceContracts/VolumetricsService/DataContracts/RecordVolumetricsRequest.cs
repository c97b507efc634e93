/*
 * Request carrying captured volumetrics as a list of key/value DTOs.
 */
namespace CYRETIX.Sequoia.Service.Contracts.VolumetricsService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class RecordVolumetricsRequest
	{
		/// <summary>
		/// The list starts empty so callers can add entries without a null check.
		/// </summary>
		public RecordVolumetricsRequest()
		{
			CapturedInformation = new List<VolumetricsKeyValuePairDto>();
		}

		[DataMember]
		[ProtoMember(10)]
		public List<VolumetricsKeyValuePairDto> CapturedInformation { get; set; }
	}
}

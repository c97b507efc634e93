/*
 * Data contract with no members, used as an empty reply.
 */
namespace CYRETIX.Sequoia.Service.Contracts.VolumetricsService.DataContracts
{
	using System;
	using System.Runtime.Serialization;

    [Serializable]
	[DataContract]
	public class UploadVolumetricsResponse
	{
	}
}

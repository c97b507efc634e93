/*
 * Uploads volumetrics for one organisation id, with the whole payload carried as a single string.
 */
namespace CYRETIX.Sequoia.Service.Contracts.VolumetricsService.DataContracts
{
	using System;
	using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
	public class UploadVolumetricsRequest
	{
        [DataMember]
        public Guid OrganisationId { get; set; }

        [DataMember]
        public string Volumetrics { get; set; }
	}
}

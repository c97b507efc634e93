#region Using Directives

using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.DataContracts;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.VolumetricsService.ServiceContracts
{
    /// <summary>
    /// Interface for the Volumetric Service.
    /// This service is used to house volumentric actions and events.
    /// </summary>
    [ServiceContract]
    public interface IVolumetricsService
    {
        /// <summary>
        /// Records volumetrics to the event log as an event that is picked
        /// up by the volumetric log parser.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsOneWay = true)]
        void RecordVolumetrics(RecordVolumetricsRequest request);
    }

    /// <summary>
    /// Interface for Volumetric Upload Service.
    /// </summary>
    [ServiceContract]
    public interface IVolumetricsUploadService
    {
        /// <summary>
        /// Uploads the volumetrics.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsOneWay = false)]
        UploadVolumetricsResponse UploadVolumetrics(UploadVolumetricsRequest request);
    }
}

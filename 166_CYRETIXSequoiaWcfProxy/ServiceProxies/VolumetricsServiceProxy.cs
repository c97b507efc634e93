/*
 * Implements the volumetrics WCF service contract with one operation that accepts a
 * RecordVolumetricsRequest.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    /// <summary>
    /// PerCall gives each request a fresh instance, so no instance state carries over between
    /// calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class VolumetricsServiceProxy : IVolumetricsService
    {
        [MethodIntercept("VolumetricsService")]
        public void RecordVolumetrics(RecordVolumetricsRequest request)
        {
        }
    }
}

/*
 * Declares two volumetrics client contracts: one records key/value string pairs, and the other
 * uploads string entries for an organisation Guid. Unlike the other clients here, neither one
 * extends IServiceClient.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.VolumetricsService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Server.Client.VolumetricsService
{
    public interface IVolumetricsServiceClient
    {
        void RecordVolumetrics(IEnumerable<KeyValuePair<string, string>> volumetricInformation);
    }

    public interface IVolumetricsUploadServiceClient
    {
        void UploadVolumetrics(Guid organisationId, IEnumerable<string> volumetrics);
    }
}

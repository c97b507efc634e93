/*
 * Builds a text block describing the dimensions and total volume for a job, or for all jobs linked
 * to a shipment. GetFormattedDimensionText resolves the jobs through the job service client, then
 * fetches one chargeable volume per job. If no jobs are found, or any job lacks usable volume
 * data, it shows an alert and returns an empty string. Otherwise it groups the volumes by volume
 * code and, for each code, writes an optional dimensions line followed by a VOL line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.Formatters
{
    public class DimensionsFormatter : IDimensionsFormatter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public DimensionsFormatter(IServiceClientFactory serviceClientFactory, IMessageBoxService messageBoxService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public string GetFormattedDimensionText(IEntityIdentifier parentIdentifier)
        {
            IList<IJobHeader> jobs = new List<IJobHeader>();
            var jobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();

            #region Get list of jobs

            // The entity type is matched by its exact type-name string. Any other type returns an
            // empty string without showing an alert.
            switch (parentIdentifier.EntityType)
            {
                case "IJobHeader":
					IJobHeader job = jobServiceClient.GetJob(parentIdentifier.Id, m_DomainEntitiesProvider);
                    if (job != null)
                    {
                        jobs.Add(job);
                    }
                    break;
                case "IShipment":
                    jobs = jobServiceClient.GetJobsLinkedToParent(parentIdentifier);
                    break;
                default:
                    return "";
            }

            // The list is empty when a single job lookup returns null or the shipment has no
            // linked jobs.
            if (!jobs.Any())
            {
                m_MessageBoxService.Alert(Resources.DimensionsFormatterDimensionsErrorCaption, Resources.DimensionsFormatterDimensionsInstruction, Resources.DimensionsFormatterMissingJobsText); 
                return "";
            }

            #endregion Get list of jobs

            #region Get list of volumes for jobs

            var volumes = new List<IChargeableVolume>();
            foreach (var job in jobs)
            {
                IEntityIdentifier entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(job.Id);
				var volume = jobServiceClient.GetChargeableVolume(entityIdentifier);

                // This rejects a missing volume, or one that says dimensions exist but lists none.
                // A volume flagged NoDimensionsAvailable passes even with no dimensions. One
                // failing job aborts the whole result.
                if (volume == null ||
                    !volume.NoDimensionsAvailable && !volume.Dimensions.Any())
                {
                    m_MessageBoxService.Alert(Resources.DimensionsFormatterDimensionsErrorCaption, Resources.DimensionsFormatterDimensionsInstruction, Resources.DimensionsFormatterMissingDimensionsText);
                    return "";
                }

                volumes.Add(volume);
            }

            #endregion Get list of volumes for jobs

            // Distinct keeps the codes in the order they first appear, so each group's output
            // follows the job order.
            var volumeCodes = volumes.Select(x => x.VolumeCode.Code).Distinct();

            string retVol = "";
            foreach (var code in volumeCodes)
            {
                var volForCode = volumes.Where(x => x.VolumeCode.Code == code).ToList();

                // Flagged volumes add no dimensions, so a group made only of them yields an empty
                // dimension string.
                var dimsList = volForCode.Where(x => !x.NoDimensionsAvailable).SelectMany(x => x.Dimensions).ToList();

                var dim = GetFormattedDimension(dimsList);

                // An empty dimension string adds no line, so such a group outputs only its VOL
                // line.
                retVol += dim + (string.IsNullOrEmpty(dim) ? "" : Environment.NewLine);

                var vol = GetFormattedVolume(code, volForCode);

                retVol += vol + Environment.NewLine;
            }

            return retVol;
        }
        
        #region Private Methods

        private string GetFormattedVolume(string volumeCode, List<IChargeableVolume> volumeList)
        {
            if (!volumeList.Any())
            {
                return "";
            }
            // This filter repeats the caller's grouping. For example, two volumes of code M3 with
            // 1.5 and 2.25 give "VOL=3.75 M3".
            decimal totalVol = volumeList.Where(x => x.VolumeCode.Code == volumeCode).Sum(x => x.TotalVolume);

            return string.Format("VOL={0} {1}", totalVol, volumeCode);
        }

        private string GetFormattedDimension(IList<IChargeableDimension> dimensionList)
        {
            if (!dimensionList.Any())
            {
                return "";
            }
            var dims = dimensionList.Select(x => string.Format("{0}@{1:0.##}X{2:0.##}X{3:0.##}",
                                                                 x.NumberOfPieces, x.Length, x.Width, x.Height)).ToList();
            return string.Join(", ", dims) + " cms";
        }

        #endregion Private Methods
    }
}

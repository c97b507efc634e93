/*
 * Decides whether a job costing task may be added to a job. The user must be licensed for the Job
 * Costing module, and the enterprise configuration from the job costing service must enable the
 * task and have a start date already reached.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    public class JobCostingJobTaskValidator : IJobCostingJobTaskValidator
    {
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly IUserInfoService m_UserInfoService;

        public JobCostingJobTaskValidator(IServiceClientFactory serviceClientFactory, IUserInfoService userInfoService)
        {
            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
            m_UserInfoService = userInfoService;
        }

        public bool CanJobCostingTaskBeAdded()
        {
            // The licence is checked first, so the configuration service call is skipped for
            // unlicensed users.
            if (IsJobCostingLicensed() == false)
                return false;

            return IsJobCostingConfiguredForJobTask();
        }

        private bool IsJobCostingLicensed()
        {
            return m_UserInfoService.IsLicensedForModule("Job Costing");
        }

        private bool IsJobCostingConfiguredForJobTask()
        {
            IJobCostingEnterpriseConfiguration enterpriseConfiguration = m_JobCostingServiceClient.GetEnterpriseConfiguration();
            // A missing configuration counts as not configured rather than raising an error.
            if (enterpriseConfiguration == null)
                return false;

            if (enterpriseConfiguration.AddJobCostingTaskToJobs && enterpriseConfiguration.JobCostingStartDate.HasValue)
            {
                // Only calendar dates are compared: a start date of today at any hour passes,
                // while a start date of tomorrow returns false until that day.
                return enterpriseConfiguration.JobCostingStartDate.Value.Date <= DateTime.Now.Date;
            }
            return false;
        }
    }
}

/*
 * Converts the job costing control configuration between layers: ToDto turns the data-layer record
 * into the service DTO, and ToData turns the domain object into a new PetaPoco-layer
 * JobCostingControlConfigurationData. Each copies only the id and the current invoicing period.
 * Neither checks its receiver, so calling either on null throws NullReferenceException.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ControlConfigurationImplementation;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    internal static class ControlConfigurationExtensions
    {
        /// <summary>
        /// The data's ControlConfigurationId becomes the DTO's JobCostingControlConfigurationId,
        /// and CurrentInvoicingPeriod becomes JobCostingControlDate.
        /// </summary>
        internal static JobCostingControlConfigurationDto ToDto(this IJobCostingControlConfigurationData data)
        {
            return new JobCostingControlConfigurationDto
                       {
                           JobCostingControlConfigurationId = data.ControlConfigurationId, //sets the Id of the control configuration object
                           JobCostingControlDate = data.CurrentInvoicingPeriod// the current invoicing period
                       };
        }
/// <summary>
/// Goes the other way from ToDto, building a fresh data object from the domain's Id and
/// JobCostingControlDate.
/// </summary>
internal static IJobCostingControlConfigurationData ToData(this IJobCostingControlConfiguration domain)
{
    var configurationData = new JobCostingControlConfigurationData();
    configurationData.CurrentInvoicingPeriod = domain.JobCostingControlDate;//The Current invoicing period
    configurationData.ControlConfigurationId = domain.Id;//The Id of the JobCostingControlConfiguration
    return configurationData;
}
    }
}

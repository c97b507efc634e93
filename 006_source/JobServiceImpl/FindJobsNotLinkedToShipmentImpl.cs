/*
 * Answers a paged search for jobs not yet linked to a shipment. The request's query is converted
 * to its domain form and passed, with the request's NextPage value, to the job data provider. Each
 * returned row is copied into an UnassignedJobHeader and then turned into a DTO. The provider's
 * last-page flag is passed through, so the caller knows whether to ask for another page.
 */
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.JobService.JobServiceImpl
{
    internal class FindJobsNotLinkedToShipmentImpl
    {
        /// <summary>
        /// One logger is shared by all instances. It is named after the declaring type, which is
        /// found through reflection when the class is loaded.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IJobDataProvider m_DataProvider;

        public FindJobsNotLinkedToShipmentImpl(IJobDataProvider dataProvider)
        {
            m_DataProvider = dataProvider;
        }

        /// <summary>
        /// Mapping enumerates result.JobsNotLinkedToShipment, so the provider must return a list,
        /// even an empty one. An empty list yields an empty header list while IsLastPage is still
        /// copied.
        /// </summary>
        internal FindJobsNotLinkedToShipmentResultDto FindJobsNotLinkedToShipment(FindJobsNotLinkedToShipmentRequest request)
        {
            Logger.Debug(x => x.Message("Invoking data provider to FindJobsNotLinkedToShipment"));
            var result = m_DataProvider.FindJobsNotLinkedToShipment(request.SequoiaQuery.ToDomain(), request.NextPage);

            Logger.Debug(x => x.Message("Found {0} Unassigned jobs", result.JobsNotLinkedToShipment.Count));

            var unassignedJobHeader = MapDataToUnassignedJobHeaders(result);

            // The headers are materialised with ToList, so the DTO holds a fixed collection rather
            // than a deferred query over the headers.
            return new FindJobsNotLinkedToShipmentResultDto
            {
                UnassignedJobHeaders = unassignedJobHeader.Select(x => x.ToDto()).ToList(),
                IsLastPage = result.IsLastPage
            };
        }

        /// <summary>
        /// Copies ten fields per row, one for one, and keeps row order. The data's JobReference
        /// becomes the header's Reference; that is the only field whose name changes.
        /// </summary>
        private IList<UnassignedJobHeader> MapDataToUnassignedJobHeaders(IFindJobsNotLinkedToShipmentData results)
        {
            return results.JobsNotLinkedToShipment.Select(x => new UnassignedJobHeader
                                                                   {
                                                                       Consignee = x.Consignee,
                                                                       Consignor = x.Consignor,
                                                                       Customer = x.Customer,
                                                                       Destination = x.Destination,
                                                                       Origin = x.Origin,
                                                                       Packages = x.Packages,
                                                                       Reference = x.JobReference,
                                                                       JobHeaderId = x.JobHeaderId,
                                                                       GoodsDescription = x.GoodsDescription,
                                                                       CommunityTransitStatus = x.CommunityTransitStatus,
                                                                   }).ToList();
        }
    }
}

/*
 * Implements two operations of the CTC service contract, each of which calls the Helios gateway
 * client. The find-page operation reads a configured page size and converts the request's query
 * DTO to a domain query and then to a Helios query. It then fetches one page and maps the results
 * back to DTOs. The delete operation removes an arrival template through the local data provider
 * first and then through the gateway, turning gateway errors into a validation fault. Both
 * operations log any exception and rethrow it unchanged.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        /// <summary>
        /// Returns one page of arrival templates, or an empty response object when the page size is
        /// zero, the gateway reply is null or the page has no results.
        /// </summary>
        public GetCtcArrivalTemplateFindPageResponse GetCtcArrivalTemplateFindPage(
            GetCtcArrivalTemplateFindPageRequest request)
        {
            var pageSize = FetchPageSizeFromConfig(PagedSizeEnum.GetCtcArrivalTemplate);
            // A page size of zero is treated as not configured, so the gateway is never called and
            // the caller gets an empty response rather than an exception.
            if (pageSize == 0)
            {
                Logger.Error(l => l.Message("Unable to call Helios Gateway service {0}, Pagesize not specified",
                    "GetCtcArrivalTemplateFindPage"));
                return new GetCtcArrivalTemplateFindPageResponse();
            }

            try
            {
                // The query goes through two mappings, DTO to domain and then domain to Helios,
                // before it is sent.
                var heliosQueryDomain =
                    HeliosQueryMapping.ToHeliosQuery(
                        SequoiaQueryDtoMapper.ToDomain(request.SequoiaQuery));

                Logger.Debug(l => l.Message("Invoking Helios Gateway to {0}", "GetCtcArrivalTemplateFindPage"));
                // The caller's NextPageToken is passed through as given, together with the
                // configured page size.
                var pagedResponse =
                    this.HeliosGatewayServiceClient.GetNctsArrivalTemplateFindPage(heliosQueryDomain, request.NextPageToken,
                        pageSize);

                if (pagedResponse == null)
                {
                    Logger.Debug(l => l.Message("Empty Response received from Helios Gateway service GetNctsMovementFindPage"));
                    return new GetCtcArrivalTemplateFindPageResponse();
                }
                var pagedFindResults = pagedResponse.PagedResults;

                // A non-null reply with no results still yields an empty response, leaving
                // FindResults and the paging fields at their defaults.
                if (!pagedFindResults.Any())
                {
                    Logger.Debug(l => l.Message("Empty Response received from Helios Gateway service GetNctsMovementFindPage"));
                    return new GetCtcArrivalTemplateFindPageResponse();
                }

                // The gateway's string token becomes a nullable Guid. A null or empty token gives
                // null, and any other value must parse as a GUID, or Guid.Parse throws and the
                // catch below logs and rethrows.
                var findMovementPageResponse = new GetCtcArrivalTemplateFindPageResponse()
                {
                    FindResults = pagedFindResults.Select(pagedResult => pagedResult.ToDto()).ToList(),
                    NextPageToken = string.IsNullOrEmpty(pagedResponse.NextPageToken)
                        ? default(Guid?)
                        : Guid.Parse(pagedResponse.NextPageToken),
                    IsLastPage = pagedResponse.IsLastPage,
                    TotalNumberOfRecords = pagedResponse.TotalNumberOfRecords
                };

                return findMovementPageResponse;
            }
            catch (Exception ex)
            {
                Logger.Error(
                    l =>
                        l.Message(
                            "An unexpected error occurred when while invoking GetNctsArrivalTemplateFindPage on the HeliosGatewayServiceClient. See error logs")
                            .Exception(ex));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Deletes a template by name in two steps and returns an empty response only when both
        /// succeed.
        /// </summary>
        public DeleteCtcArrivalTemplateResponse DeleteCtcArrivalTemplate(DeleteCtcArrivalTemplateRequest request)
        {
            try
            {
                Logger.Debug(l => l.Message("Invoking Data provider to Delete Arrival Template {0} locally", request.TemplateName));
                // The local delete is issued before the gateway delete, and a later gateway error
                // or exception does not undo it here.
                this.m_DataProvider.DeleteCtcArrivalTemplate(request.TemplateName);

                Logger.Debug(l => l.Message("Invoking Helios Gateway Service to Delete Arrival Template {0}", request.TemplateName));
                var outputResult = this.HeliosGatewayServiceClient.DeleteCtcArrivalTemplate(request.TemplateName);
                // Any gateway error becomes a typed WCF fault carrying the error list as
                // ValidationErrors, so the client can catch it by fault type.
                if (outputResult.Errors.Any())
                {
                    throw new FaultException<CtcArrivalTemplateValidationFault>(
                        new CtcArrivalTemplateValidationFault()
                        {
                            ValidationErrors = outputResult.Errors
                        });
                }

                return new DeleteCtcArrivalTemplateResponse();
            }
            catch (Exception ex)
            {
                // The validation fault thrown above also lands here, so it is logged as an
                // unexpected error before being rethrown.
                Logger.Error(
                    l =>
                        l.Message(
                            "An unexpected error occurred when while invoking Delete Arrival Template on the HeliosGatewayServiceClient. See error logs")
                            .Exception(ex));
                throw;
            }
        }
    }
}

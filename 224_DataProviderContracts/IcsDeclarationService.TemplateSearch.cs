/*
 * Provides two ICS declaration template operations: a paged search and an update. The search
 * converts the caller's query into a Helios query, fetches one page from the Helios gateway and
 * maps each result to a DTO. The update maps the incoming DTO to a domain template and stamps user
 * names from the current operation's credential. It then has the Helios gateway validate the
 * template, upserts its data form and invalidates the template lookup cache.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.IcsDeclarationService.Model;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
    public partial class IcsDeclarationService : IIcsDeclarationService
    {
        public GetIcsDeclarationTemplateFindPageResponse GetIcsDeclarationTemplateFindPage(
            GetIcsDeclarationTemplateFindPageRequest request)
        {
            var pageSize = Properties.Settings.Default.FindIcsPageSize;

            // A page size of zero counts as unconfigured, so the method logs and returns an empty
            // response without calling the gateway.
            if (pageSize == 0)
            {
                Logger.Error(x => x.Message("Unable to call Helios Gateway service {0}, Pagesize not specified", "GetIcsDeclarationTemplateFindPage"));
                return new GetIcsDeclarationTemplateFindPageResponse();
            }

            try
            {
                // The query conversion sits inside the try block, so a failure there is logged and
                // rethrown the same way as a gateway failure.
                var heliosQuery = request.SequoiaQuery.ToDomain().ToHeliosQuery();

                Logger.Debug(x => x.Message("Invoking Helios Gateway to {0}", "GetIcsDeclarationTemplateFindPage"));
                var response = HeliosGatewayServiceClient.GetIcsDeclarationTemplateFindPage(heliosQuery, request.NextPageToken, pageSize);

                if (response == null)
                {
                    Logger.Debug(x => x.Message("Empty Response received from Helios Gateway service GetIcsDeclarationTemplateFindPage"));
                    return new GetIcsDeclarationTemplateFindPageResponse();
                }

                var pagedFindIcsDeclarationTemplateResults = response.PagedResults;

                // An empty page returns an empty response, so NextPageToken, IsLastPage and
                // TotalNumberOfRecords keep their defaults even if the gateway set them.
                if (!pagedFindIcsDeclarationTemplateResults.Any())
                {
                    Logger.Debug(x => x.Message("Empty Response received from Helios Gateway service GetIcsDeclarationTemplateFindPage"));
                    return new GetIcsDeclarationTemplateFindPageResponse();
                }

                var getTransportCompanyFindPageResponse = new GetIcsDeclarationTemplateFindPageResponse
                {
                    FindResults =
                        pagedFindIcsDeclarationTemplateResults
                            .Select(pagedResult => pagedResult.ToDto()).ToList()
                };

                // The gateway sends the token as a string: null or empty becomes a null Guid,
                // otherwise it is parsed. A non-GUID string would throw FormatException, which is
                // logged and rethrown below.
                getTransportCompanyFindPageResponse.NextPageToken = !string.IsNullOrEmpty(response.NextPageToken) ?
                    Guid.Parse(response.NextPageToken) : (Guid?)null;
                getTransportCompanyFindPageResponse.IsLastPage = response.IsLastPage;
                getTransportCompanyFindPageResponse.TotalNumberOfRecords = response.TotalNumberOfRecords;

                return getTransportCompanyFindPageResponse;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking GetIcsDeclarationTemplateFindPage on the HeliosGatewayServiceClient. See error logs")
                    .Exception(e));

                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        public UpdateIcsDeclarationTemplateResponse UpdateIcsDeclarationTemplate(UpdateIcsDeclarationTemplateRequest request)
        {
            var icsDeclarationTemplate = IcsDeclarationTemplateDtoMapper.ToDomain(request.IcsDeclarationTemplate, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to Update ICS declaration template with Name: [{0}]", icsDeclarationTemplate.Name));

            // Local validation runs before any user lookup or gateway call.
            ValidateIcsDeclarationTemplate(icsDeclarationTemplate);

            // Guid.Empty marks that no credential was found and carries that through to the
            // ModifiedBy choice further down.
            var userId = Guid.Empty;

            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            if (credential != null)
            {
                var userInformation = UserService.GetUserInformationById(credential.UserId);
                icsDeclarationTemplate.Declaration.ModifiedBy = userInformation.FullName;

                // CreatedBy is filled only when it is empty, so an existing creator is kept on
                // later updates.
                if (string.IsNullOrEmpty(icsDeclarationTemplate.Declaration.CreatedBy))
                {
                    icsDeclarationTemplate.Declaration.CreatedBy = userInformation.FullName;
                }

                userId = userInformation.Id;
            }

            Logger.Debug(x => x.Message("Invoking Helios gateway to Update ICS declaration for ICS declaration template with Name: [{0}]", icsDeclarationTemplate.Name));
            var result = HeliosGatewayServiceClient.UpdateIcsDeclarationTemplate(icsDeclarationTemplate);

            // Helios validation errors end the request as a fault before anything is persisted or
            // the cache is touched.
            if (result.Errors.Any())
            {
                Logger.Debug(x => x.Message("The following Helios Validation errors occurred for ICS declaration template with Name: [{0}] {1}{2}", icsDeclarationTemplate.Name, Environment.NewLine, string.Join(Environment.NewLine, result.Errors)));
                throw new FaultException<IcsDeclarationTemplateValidationFault>(new IcsDeclarationTemplateValidationFault { ValidationErrors = result.Errors });
            }

            var templateData = icsDeclarationTemplate.ToData();

            // The persisted record stores the user's Id, while the domain declaration carries the
            // full name. Without a credential, ModifiedBy is stored as null.
            if (userId != Guid.Empty)
            {
                templateData.ModifiedBy = userId;
            }
            else
            {
                templateData.ModifiedBy = null;
            }

            Logger.Debug(x => x.Message("Invoking data provider to UpsertIcsDeclarationTemplate for name matching: [{0}]", templateData.Name));
            m_DataProvider.UpsertIcsDeclarationTemplate(templateData);

            Logger.Debug(x => x.Message("Invalidating Look up cache."));
            // The cache is invalidated only after the upsert, so lookups reload templates that
            // include this change.
            InvalidateLookupCache(typeof(IIcsDeclarationTemplateLookup));

            return new UpdateIcsDeclarationTemplateResponse();
        }
    }
}

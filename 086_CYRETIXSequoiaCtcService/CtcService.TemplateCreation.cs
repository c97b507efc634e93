/*
 * Serves two CTC declaration template operations through the Helios gateway. The find-page
 * operation reads a configured page size and gives up with an empty response when that size is
 * zero. Otherwise it converts the Sequoia query to a Helios query, fetches one page, maps the
 * results to DTOs and copies the paging details. The create operation maps and validates the
 * template and stamps creator and modifier names from the calling user. It then submits the
 * template to the gateway, turns any gateway errors into a validation fault, and only then upserts
 * the template into the local store, with the user ID as modifier.
 */
namespace CYRETIX.Sequoia.CtcService
{
    #region

    using System;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.CtcService.Model;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.Service.Common;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;


    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query;
    using CreateDeclarationTemplateRequest = CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts.CreateDeclarationTemplateRequest;

    #endregion

    public partial class CtcService : ICtcService
    {
        #region Public Methods and Operators

        /// <summary>
        ///     The Get declaration template find page service operation.
        /// </summary>
        /// <param name="request">
        ///     The get declaration template find page request.
        /// </param>
        /// <returns>
        ///     The <see cref="GetCtcDeclarationTemplateFindPageResponse" />.
        /// </returns>
        public GetCtcDeclarationTemplateFindPageResponse GetCtcDeclarationTemplateFindPage(GetCtcDeclarationTemplateFindPageRequest request)
        {
            int pageSize = FetchPageSizeFromConfig(PagedSizeEnum.GetCtcDeclarationTemplate);
            // A zero page size is logged and answered with an empty response, and the gateway is
            // not called.
            if (pageSize == 0)
            {
                Logger.Error(x => x.Message("Unable to call Helios Gateway service {0}, Pagesize not specified", "GetCtcDeclarationTemplateFindPage"));
                return new GetCtcDeclarationTemplateFindPageResponse { };
            }

            try
            {
                var heliosQuery = request.SequoiaQuery.ToDomain().ToHeliosQuery();
                Logger.Debug(x => x.Message("Invoking Helios Gateway to {0}", "GetCtcDeclarationTemplateFindPage"));
                var response = HeliosGatewayServiceClient.GetNctsDeclarationTemplateFindPage(heliosQuery, request.NextPageToken, pageSize);

                if (response == null)
                {
                    Logger.Debug(x => x.Message("Empty Response received from Helios Gateway service GetNctsMovementFindPage"));
                    return new GetCtcDeclarationTemplateFindPageResponse();
                }

                var pagedresults = response.PagedResults;
                // An empty page gives the same empty response as a null one, with no token,
                // last-page flag or total set.
                if (!pagedresults.Any())
                {
                    Logger.Debug(x => x.Message("Empty Response received from Helios Gateway service GetNctsMovementFindPage"));
                    return new GetCtcDeclarationTemplateFindPageResponse();
                }

                var result = new GetCtcDeclarationTemplateFindPageResponse { FindResults = pagedresults.Select(pagedResult => pagedResult.ToDto()).ToList() };

                // An empty token becomes null. Any other value must parse as a GUID, and if it
                // does not, the FormatException is caught below and rethrown.
                result.NextPageToken = string.IsNullOrEmpty(response.NextPageToken) ? (Guid?)null : Guid.Parse(response.NextPageToken);
                result.IsLastPage = response.IsLastPage;
                result.TotalNumberOfRecords = response.TotalNumberOfRecords;
                return result;
            }
            catch (Exception e)
            {
                // The catch covers query conversion, the gateway call and token parsing. Every
                // failure is rethrown after logging.
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking GetNctsDeclarationTemplateFindPage on the HeliosGatewayServiceClient. See error logs").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// The create declartion template.
        /// </summary>
        /// <param name="request">
        /// The create declartion template.
        /// </param>
        /// <returns>
        /// The <see cref="CreateDeclarationTemplateResponse"/>.
        /// </returns>
        public CreateDeclarationTemplateResponse CreateDeclarationTemplate(CreateDeclarationTemplateRequest request)
        {
            var ctcDeclarationTemplate = CtcDeclarationTemplateDtoMapper.ToDomain(request.CtcDeclarationTemplate, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to Create CTC declaration template with Name: [{0}]", ctcDeclarationTemplate.Name));
            // Validation runs before the user lookup and the gateway call.
            ValidateDeclarationTemplate(ctcDeclarationTemplate);
            // Guid.Empty stands for "no calling user" and decides below whether the stored
            // ModifiedBy gets an ID or null.
            var userId = Guid.Empty;
            var credential = this.GetCredentialFromOperationContext(OperationContext.Current);
            
            if (credential != null)
            {
                var usertemp = UserServiceClient.GetUserInformationById(credential.UserId);
                // An existing CreatedBy is preserved, so only a blank one takes the caller's name.
                // ModifiedBy is always overwritten.
                if (string.IsNullOrEmpty(ctcDeclarationTemplate.DeclarationTemplate.CreatedBy))
                {
                    ctcDeclarationTemplate.DeclarationTemplate.CreatedBy = usertemp.FullName;
                }
                ctcDeclarationTemplate.DeclarationTemplate.ModifiedBy = usertemp.FullName;
                userId = usertemp.Id;
            }
            Logger.Debug(x => x.Message("Invoking Helios gateway to Create CTC declaration for CTC declaration template with Name: [{0}]", ctcDeclarationTemplate.Name));
            // The gateway is called before the local upsert, so gateway errors leave the local
            // store untouched.
            var result = HeliosGatewayServiceClient.CreateDeclarationTemplate(ctcDeclarationTemplate);
            if (result.Errors.Any())
            {
                Logger.Debug(
                    x =>
                    x.Message(
                            "The following Helios Validation errors occurred for CTC declaration template with Name: [{0}] {1}{2}",
                            ctcDeclarationTemplate.Name,
                            Environment.NewLine,
                            string.Join(Environment.NewLine, result.Errors)));
                // The fault carries the gateway's error list as returned, so callers see the same
                // messages that were logged.
                throw new FaultException<CtcDeclarationTemplateValidationFault>(new CtcDeclarationTemplateValidationFault { ValidationErrors = result.Errors });
            }

            // The data object's ModifiedBy holds the user ID, unlike the domain template's
            // ModifiedBy, which holds a full name. It is set to null when no credential was found.
            var ctcDeclarationTemplateData = ctcDeclarationTemplate.ToData();
            if (userId != Guid.Empty)
            {
                ctcDeclarationTemplateData.ModifiedBy = userId;
            }
            else
            {
                ctcDeclarationTemplateData.ModifiedBy = null;
            }
            Logger.Debug(x => x.Message("Invoking data provider to UpsertCtcDeclarationTemplate for name matching: [{0}]", ctcDeclarationTemplateData.Name));
            m_DataProvider.UpsertCtcDeclarationTemplate(ctcDeclarationTemplateData);
            return new CreateDeclarationTemplateResponse();
        }

        #endregion
    }
}

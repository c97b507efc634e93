/*
 * Email report and CDS declaration item favourite endpoints of the CRM service. Saving email
 * reports maps the incoming DTOs to domain objects and then to data records. It asks the provider
 * to replace the account's whole set, then re-reads that set so the response shows what was
 * stored. The read handlers send each provider record through the entity mappers, from data to
 * domain to DTO, using the shared m_DomainEntitiesProvider. Emailable report types are rebuilt by
 * hand: an IReportType entity is created from each data row and filled with its fields. Empty or
 * null provider results lead to different response shapes in each handler.
 */
#region using statements

using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.CrmService.Model;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Validation;

#endregion
namespace CYRETIX.Sequoia.CrmService
{
    public partial class CrmService : ICrmService
    {
        /// <summary>
        /// Saves the email reports.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The email reports that were saved.</returns>
        private SaveEmailReportsResponse SaveEmailReports2(SaveEmailReportsRequest request)
        {
            // The account identifier DTO resolves to a domain identifier whose Id keys both the
            // replace call and the read that follows it.
            var accountIdentifier = EntityIdentifierDtoMapper.ToDomain(request.AssociatedAccountIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to save Email reports for AccountID: [{0}]", accountIdentifier.Id));

            // A null or empty EmailReports collection becomes an empty list, so the replace call
            // never receives null. The Select is lazy and runs only when the next step enumerates
            // it.
            IEnumerable<ICrmEmailReport> emailReports = (request.EmailReports != null && request.EmailReports.Any()) ? request.EmailReports.Select(x => CrmEmailReportDtoMapper.ToDomain(x, m_DomainEntitiesProvider)) : new List<ICrmEmailReport>();

            Logger.Debug(x => x.Message("Invoking data provider to replace Email reports"));
            // The provider receives the complete set together with the account id. When the
            // request held no reports, that set is an empty list.
            m_CrmDataProvider.ReplaceEmailReports(emailReports.Select(x => x.ToData()).ToList(), accountIdentifier.Id);

            // then retrieve all reports
            Logger.Debug(x => x.Message("Getting Email reports to return associated to AccountID: [{0}]", accountIdentifier.Id));
            // The response is built from a fresh read rather than from the request, so it reflects
            // the provider's state after the replace.
            var emailReportData = m_CrmDataProvider.GetEmailReports(accountIdentifier.Id);
            Logger.Debug(x => x.Message("Returning {0} results", emailReportData.Count));
            return new SaveEmailReportsResponse
            {
                EmailReports = emailReportData.Select(x => CrmEmailReportDtoMapper.ToDto(x.ToDomain(m_DomainEntitiesProvider))).ToList()
            };
        }

        /// <summary>
        /// Gets the email reports associcated to an account.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The email reports associated to an account.</returns>
        public GetEmailReportsResponse GetEmailReports(GetEmailReportsRequest request)
        {
            var accountIdentifier = EntityIdentifierDtoMapper.ToDomain(request.AssociatedAccountIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to get Email reports for AccountID: [{0}]. Invoking data provider to get Email reports", accountIdentifier.Id));
            // The account's stored email reports are read and mapped one by one from data to
            // domain to DTO.
            var emailReportData = m_CrmDataProvider.GetEmailReports(accountIdentifier.Id);
            Logger.Debug(x => x.Message("Returning {0} results", emailReportData.Count));
            return new GetEmailReportsResponse
            {
                EmailReports = emailReportData.Select(x => CrmEmailReportDtoMapper.ToDto(x.ToDomain(m_DomainEntitiesProvider))).ToList()
            };
        }

        /// <summary>
        /// Gets the emailable report types.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The emailable report types.</returns>
        public GetEmailableReportTypesResponse GetEmailableReportTypes(GetEmailableReportTypesRequest request)
        {
            Logger.Debug(x => x.Message("A request has been received to Get E-Mailable report types. Invoking Data Provider."));
            // The provider result may be null, and the response construction below checks for
            // that.
            var reportTypeData = m_CrmDataProvider.GetEmailableReportTypes();

            Logger.Debug(x => x.Message("Returning E-Mailable report types."));

            // A null provider result yields null ReportTypes rather than an empty list, so callers
            // must test for null.
            return new GetEmailableReportTypesResponse
                                    {
                                        ReportTypes = reportTypeData == null ? null : reportTypeData.Select(x =>
                                                                            {
                                                                                // The entity is created with the report type id, and
                                                                                // only Code, Name and DisplayName are copied onto it
                                                                                // before the DTO mapping.
                                                                                var reportType = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportType>(x.ReportTypeId);
                                                                                reportType.Code = x.Code;
                                                                                reportType.Name = x.Name;
                                                                                reportType.DisplayName = x.DisplayName;

                                                                                return ReportTypeDtoMapper.ToDto(reportType);
                                                                            }).ToList()
                                    };
        }

        /// <summary>
        /// Gets the CDS item favourites.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Cds items Favouirites associcated to an account.</returns>
        public GetCdsDeclarationItemFavouritesResponse GetCdsDeclarationItemFavourites(GetCdsDeclarationItemFavouritesRequest request)
        {
            // The log message reads EntityId straight from the request DTO, before any mapping to
            // a domain identifier.
            Logger.Debug(x => x.Message("A request has been received to Get CDS Declaration Item Favourites for AccountId: [{0}].", request.AccountIdentifier.EntityId));
            var domain = EntityIdentifierDtoMapper.ToDomain(request.AccountIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Invoking data provider to Get CDS Declaration Item Favourites for account ID: [{0}]", domain.Id));
            // The favourites are fetched through the DataProvider property rather than the
            // m_CrmDataProvider field used elsewhere in these handlers.
            var cdsDeclarationItemFavouriteData = this.DataProvider.GetCdsDeclarationItemFavourites(domain.Id);

            // With no favourites, the response is returned with its list left unset, not assigned
            // an empty list.
            if (cdsDeclarationItemFavouriteData == null || !cdsDeclarationItemFavouriteData.Any())
                return new GetCdsDeclarationItemFavouritesResponse();

            // Both Selects are lazy and run in one pass when ToList builds the response list.
            var cdsDeclarationItemFavourites = cdsDeclarationItemFavouriteData.Select(x => x.ToDomain(m_DomainEntitiesProvider));
            var cdsDeclarationItemFavouriteDtos = cdsDeclarationItemFavourites.Select(x => CdsDeclarationItemFavouriteDtoMapper.ToDto(x));

            return new GetCdsDeclarationItemFavouritesResponse()
            {
                CdsDeclarationItemFavourites = cdsDeclarationItemFavouriteDtos.ToList()
            };
        }
    }
}

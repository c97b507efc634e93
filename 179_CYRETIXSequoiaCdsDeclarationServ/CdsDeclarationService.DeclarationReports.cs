/*
 * Builds the data behind CDS declaration reports. GenerateCdsDeclarationReport resolves the
 * calling user from the current service operation context and picks that user's import or export
 * role and a report name. It then passes a report reference record pointing at the declaration to
 * SerialiseAndSendReferenceData. The remaining helpers gather report content: an exchange rate for
 * a non-GBP invoice currency, and the import report response. That response combines the
 * declaration with tax, bank and payment details from the newest TAX message and with tax type
 * lookups converted to DTOs.
 */
namespace CYRETIX.Sequoia.CdsDeclarationService
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.ServiceModel;

	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
	using CYRETIX.Sequoia.Common.Domain.Entities.User;
	using CYRETIX.Sequoia.CdsDeclarationService.Model;
	using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using CYRETIX.Sequoia.DataProvider.Contracts;
	using CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using CYRETIX.Sequoia.Service.Common.FaultHandling;
	using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Server.Client.UserService;

	public partial class CdsDeclarationService : ICdsDeclarationService
	{
		/// <summary>
		/// Sends the request for one declaration report on behalf of the user behind the current
		/// service call.
		/// </summary>
		private void GenerateCdsDeclarationReport(EntityIdentifierDto requestCdsDeclarationIdentifier, bool requestIsPreLodgedDeclarationReport, bool requestSuppressPrint, ICdsDeclarationData declarationData)
		{
			var credential = GetCredentialFromOperationContext(OperationContext.Current);

			Logger.Debug(x => x.Message("Retrieving the logged on user ID: [{0}]", credential.UserId));
			var userInfo = UserService.GetUserInformationById(credential.UserId);
			if (userInfo == null)
			{
				// When the user cannot be found, the method returns after logging and sends no
				// reference data.
				Logger.Error(x => x.Message("Unable to retrieve user ID: [{0}]", credential.UserId));
				return;
			}

			Logger.Debug(x => x.Message("About to retrieve role information for user: [{0}]", userInfo.UserName));
			// Import versus export comes from the internal declaration type and drives both the
			// role choice and the report name.
			var isImport = declarationData.InternalDeclarationTypeId.IsDeclarationImportType();
			var role = GetUserReportRole(userInfo, isImport);

			var referenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
			referenceData.Author = userInfo.FullName;
			// When no role matches, UserRole and PrintClientName stay null and the report request
			// is still sent.
			referenceData.UserRole = role?.RoleName;
			referenceData.PrintClientName = role?.PrintClientName;
			// The data source here is the declaration identifier, whereas the safety and security
			// report passes a cache key.
			referenceData.ReportDataSource = requestCdsDeclarationIdentifier;
			referenceData.ReportName = GetReportName(
				requestIsPreLodgedDeclarationReport, isImport);
			referenceData.SuppressPrint = requestSuppressPrint;
			referenceData.BadgeCode = declarationData.BadgeCode;

			SerialiseAndSendReferenceData(referenceData);
		}

		/// <summary>
		/// Returns the first role whose RoleTypeKey is IA or IO for imports, or EA or EO for
		/// exports. IA and EA match in any letter case, while IO and EO must match exactly. Null
		/// role information yields null.
		/// </summary>
		private IUserRoleInformation GetUserReportRole(IUserInformation userInfo, bool isImport)
		{
			var roles = userInfo.RoleInformation;
			return isImport ? roles?.FirstOrDefault(x =>
				x.RoleTypeKey.Equals("IA", StringComparison.InvariantCultureIgnoreCase) ||
				x.RoleTypeKey.Equals("IO", StringComparison.InvariantCulture)) : roles?.FirstOrDefault(x =>
				x.RoleTypeKey.Equals("EA", StringComparison.InvariantCultureIgnoreCase) ||
				x.RoleTypeKey.Equals("EO", StringComparison.InvariantCulture));
		}

		/// <summary>
		/// Two flags select one of four fixed names; for example, an import pre-lodged report gives
		/// CdsPreLodgedImportDeclarationReport, and an export that is not pre-lodged gives
		/// CdsExportDeclarationReport.
		/// </summary>
		private static string GetReportName(bool isPreLodgedDeclarationReport, bool isImport)
		{
			if (isImport)
			{
				return isPreLodgedDeclarationReport
					? "CdsPreLodgedImportDeclarationReport"
					: "CdsImportDeclarationReport";
			}

			return isPreLodgedDeclarationReport
				? "CdsPreLodgedExportDeclarationReport"
				: "CdsExportDeclarationReport";
		}

		/// <summary>
		/// Returns at most one entry, keyed by the invoice currency. A missing or GBP currency, or
		/// no matching rate, gives an empty dictionary.
		/// </summary>
		private Dictionary<string, decimal> GetExchangeRatesForExportDeclarion(ICdsDeclaration cdsDeclaration)
		{
			var exchangeRates = new Dictionary<string, decimal>();
			if (string.IsNullOrEmpty(cdsDeclaration.InvoiceCurrency) || cdsDeclaration.InvoiceCurrency == "GBP")
			{
				return exchangeRates;
			}
			// The rate date falls back from entry date to acceptance date to status date; for
			// example, with no entry date but an acceptance date, the acceptance date is used.
			var lookupDate = cdsDeclaration.EntryDate ?? cdsDeclaration.CdsAcceptanceDate ?? cdsDeclaration.StatusDateTime;
			// Doubling single quotes keeps a quote inside the currency code within the quoted
			// literal of the filter text.
			var currencyCode = cdsDeclaration.InvoiceCurrency.Replace("'", "''");
			// A rate qualifies only if it started strictly before the lookup date and either ends
			// strictly after it or has no end date.
			var exchangeRateQuery = $"CurrencyCode = '{currencyCode}' AND " +
				$"ValidFrom < '{lookupDate}' AND " +
				$"(ValidTo > '{lookupDate}' OR ValidTo IS NULL)";
			var exchangeRate = m_LookupService.GetSingleLookup<IExchangeRateLookup>(exchangeRateQuery);
			if (exchangeRate != null)
			{
				exchangeRates.Add(cdsDeclaration.InvoiceCurrency, exchangeRate.Rate);
			}
			return exchangeRates;
		}



		private GetReportInformationResponse MapImportDeclarationRelatedRepoortData(
			GetReportInformationRequest request,
			ICdsDeclaration cdsDeclaration,
			IOrganisation organisation,
			IUserInformation userInformation)
		{	
			var exchangeRates = GetExchangeRatesUsedInDeclaration(cdsDeclaration);
			// Only the most recently created message of type TAX is used.
			var taxMessageData = m_DataProvider
														.GetDeclarationMessages(request.DeclarationIdentifier.EntityId)
														.Where(x => x.MessageType == "TAX")
														.OrderByDescending(x => x.CreatedOn)
														.FirstOrDefault();


			var taxDetailsData = taxMessageData?.Notification?.TaxDetails;
			// Without a TAX notification, an empty tax details entity is used, and item level
			// taxes and tax types stay empty.
			var taxDetails = taxDetailsData == null ? m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTaxDetails>() : taxDetailsData.ToDomain(m_DomainEntitiesProvider);
			var cdsItemLevelTaxDtos = new List<CdsItemLevelTaxDto>();
			var taxTypes = new Dictionary<string, ICdsTaxTypeLookup>();

			if (taxDetailsData != null)
			{
				foreach (var itemLevelTaxEntity in taxDetails.ItemLevelTax)
				{
					cdsItemLevelTaxDtos.Add(CdsItemLevelTaxDtoMapper.ToDto(itemLevelTaxEntity));
				}
				taxTypes = GetTaxTypesUsedInTheDeclaration(taxDetails.ItemLevelTax);
			}

			// Bank details are optional, and a missing block leaves BankDetails null in the
			// response.
			var bankDetails = taxMessageData?.Notification?.BankDetails?.ToDomain(m_DomainEntitiesProvider);

			var response = new GetReportInformationResponse
			{
				CdsDeclaration = cdsDeclaration.ToDto(),
				OrganisationName = organisation.OrganisationName,
				SiteName = userInformation?.SiteName,
				ExchangeRates = exchangeRates,
				CdsNotificationTaxDetails = cdsItemLevelTaxDtos,
				TaxTypes = MapTaxTypes(taxTypes),
				BankDetails = bankDetails != null ? CdsBankDetailsDtoMapper.ToDto(bankDetails) : null,
				PaymentReference = taxDetails?.HeaderLevelTax?.FirstOrDefault()?.PaymentReference
			};

			return response;
		}

		/// <summary>
		/// Copies each entry under the same key, converting the lookup to its DTO.
		/// </summary>
		private Dictionary<string, CdsTaxTypeLookupDto> MapTaxTypes(Dictionary<string, ICdsTaxTypeLookup> taxTypes)
		{
			var taxTypeLookupDtos = new Dictionary<string, CdsTaxTypeLookupDto>();

			foreach (var taxType in taxTypes)
			{
				taxTypeLookupDtos.Add(taxType.Key, CdsTaxTypeLookupDtoMapper.ToDto(taxType.Value));
			}

			return taxTypeLookupDtos;
		}
	}
}

/*
 * Reads, deletes and reports on ICS declaration templates and declarations. A template read takes
 * the template from the Helios gateway, then finds a local record by the template's name. Any
 * stored account ids are copied onto the declaration's parties and onto matching house
 * consignments before the template is mapped to a DTO, and nothing is written back. Deletion
 * removes the template in the gateway first, and removes the local record and the lookup cache
 * only after the gateway reports no errors. A report request needs the declaration to exist in the
 * local store.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;

namespace CYRETIX.Sequoia.IcsDeclarationService
{

	/// <summary>
	/// Ics Declaration Service
	/// </summary>
	public partial class IcsDeclarationService : IIcsDeclarationService
	{
		/// <summary>
		/// Gets an IcsDeclarationTemplate from Helios gateway and from local db (if exists).
		/// </summary>
		/// <param name="request">Service request with Template name.</param>
		/// <returns>IcsDeclarationTemplate</returns>
		public GetIcsDeclarationTemplateResponse GetIcsDeclarationTemplate(GetIcsDeclarationTemplateRequest request)
		{
			try
			{
				Logger.Debug(x => x.Message("About to invoke HeliosGatewayServiceClient to GetIcsDeclarationTemplate, Name:  {0}", request.TemplateName));

				// Null here covers both a missing gateway result and a result with no template,
				// and either one gives an empty response.
				var icsDeclarationTemplate = InvokeHeliosGatewayToGetIcsDeclarationTemplate(request);

				if (icsDeclarationTemplate == null)
				{
					Logger.Debug(x => x.Message("No IcsDeclaration template returned from Helios for Name [{0}].", request.TemplateName));

					return new GetIcsDeclarationTemplateResponse();
				}

				Logger.Debug(x => x.Message("About to get locally stored data for IcsDeclaration."));

				// The local record is keyed by the name on the gateway's template, not by the name
				// in the request.
				var localIcsDeclarationTemplate = m_DataProvider.GetIcsDeclarationTemplateByNaturalKey(icsDeclarationTemplate.Name);

				//check if there is any local data matching the template. If yes, map the associated account ids onto the declaration
				if (localIcsDeclarationTemplate != null)
				{
					Logger.Debug(x => x.Message("About to map data from local declaration data"));
					// Only the template's declaration receives local ids. All other template
					// fields come unchanged from the gateway.
					MapFromDeclarationTemplateData(icsDeclarationTemplate.Declaration, localIcsDeclarationTemplate);
				}

				return new GetIcsDeclarationTemplateResponse { IcsDeclarationTemplate = IcsDeclarationTemplateDtoMapper.ToDto(icsDeclarationTemplate) };
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to GetIcsDeclarationTemplate.").Exception(e));
				throw;
			}
		}

		private IIcsDeclarationTemplate InvokeHeliosGatewayToGetIcsDeclarationTemplate(GetIcsDeclarationTemplateRequest request)
		{
			Logger.Debug(x => x.Message("About to invoke HeliosGatewayServiceClient to GetIcsDeclarationTemplate"));
			Server.Client.HeliosGatewayService.SequoiaContracts.IHeliosResult<IIcsDeclarationTemplate> getIcsDeclarationTemplateResult = HeliosGatewayServiceClient.GetIcsDeclarationTemplate(request.TemplateName);

			// The null-conditional covers a null result object as well as a null Result. No errors
			// the result may carry are examined here.
			if (getIcsDeclarationTemplateResult?.Result == null)
			{
				Logger.Debug(x => x.Message("No Declaration on GetIcsDeclarationTemplateResult after invoking HeliosGatewayServiceClient to GetIcsDeclarationTemplate."));
				return null;
			}

			return getIcsDeclarationTemplateResult.Result;
		}

		/// <summary>
		/// maps GetIcsDeclarationTemplate data to the matching IcsDeclarationTemplate if matching consignment is found.
		/// </summary>
		/// <param name="icsDeclaration"></param>
		/// <param name="localIcsDeclarationTemplateData"></param>
		private static void MapFromDeclarationTemplateData(IIcsDeclaration icsDeclaration, IIcsDeclarationTemplateData localIcsDeclarationTemplateData)
		{
			// Party ids are applied only when the consignment exists. Inside it, each stored id
			// overwrites the party's associated account id only when the id has a value, and a
			// null id leaves the gateway value in place.
			if (icsDeclaration.Consignment != null)
			{
				if (localIcsDeclarationTemplateData.ConsignorAccountId.HasValue)
				{
					icsDeclaration.Consignment.Consignor.AssociatedAccountId = localIcsDeclarationTemplateData.ConsignorAccountId.Value;
				}
				if (localIcsDeclarationTemplateData.ConsigneeAccountId.HasValue)
				{
					icsDeclaration.Consignment.Consignee.AssociatedAccountId = localIcsDeclarationTemplateData.ConsigneeAccountId.Value;
				}
				if (localIcsDeclarationTemplateData.CarrierAccountId.HasValue)
				{
					icsDeclaration.Consignment.Carrier.AssociatedAccountId = localIcsDeclarationTemplateData.CarrierAccountId.Value;
				}
			}
			// The declarant and representative are handled the same way, each guarded by its own
			// null check.
			if (icsDeclaration.Declarant != null)
			{
				if (localIcsDeclarationTemplateData.DeclarantAccountId.HasValue)
				{
					icsDeclaration.Declarant.AssociatedAccountId = localIcsDeclarationTemplateData.DeclarantAccountId.Value;
				}
			}
			if (icsDeclaration.Representative != null)
			{
				if (localIcsDeclarationTemplateData.RepresentativeAccountId.HasValue)
				{
					icsDeclaration.Representative.AssociatedAccountId = localIcsDeclarationTemplateData.RepresentativeAccountId.Value;
				}
			}

			// House-level buyer and seller ids are applied after the declaration-level ids, in a
			// separate pass.
			MapIcsDeclarationFromTemplateItemData(icsDeclaration, localIcsDeclarationTemplateData);
		}

		/// <summary>
		/// This method map template item level account ids to the Ics declaration.
		/// </summary>
		/// <param name="icsDeclaration"></param>
		/// <param name="localIcsDeclarationTemplateData"></param>
		private static void MapIcsDeclarationFromTemplateItemData(IIcsDeclaration icsDeclaration,
			IIcsDeclarationTemplateData localIcsDeclarationTemplateData)
		{
			// Without a consignment or stored house data there is nothing to match, so the method
			// returns without changes.
			if (icsDeclaration.Consignment == null || localIcsDeclarationTemplateData.HouseData == null)
			{
				return;
			}

			// Each stored house row goes to the first house consignment with the same HouseNumber,
			// and a row with no match is skipped. For example, stored rows H1 and H3 against
			// consignments H1 and H2 apply only H1's buyer and seller ids.
			foreach (var localTemplateHouseData in localIcsDeclarationTemplateData.HouseData)
			{
				var icsHouseConsignment =
						   icsDeclaration.Consignment.HouseConsignments.FirstOrDefault(
							   x => x.HouseNumber == localTemplateHouseData.HouseNumber);

				if (icsHouseConsignment != null)
				{
					if (localTemplateHouseData.BuyerId.HasValue)
					{
						icsHouseConsignment.GoodsShipment.Buyer.AssociatedAccountId = localTemplateHouseData.BuyerId.Value;
					}
					if (localTemplateHouseData.SellerId.HasValue)
					{
						icsHouseConsignment.GoodsShipment.Seller.AssociatedAccountId = localTemplateHouseData.SellerId.Value;
					}
				}
			}
		}

		/// <summary>
		/// DeleteIcsDeclarationTemplate service method
		/// </summary>
		public DeleteIcsDeclarationTemplateResponse DeleteIcsDeclarationTemplate(DeleteIcsDeclarationTemplateRequest request)
		{
			try
			{
				Logger.Debug(x => x.Message("Invoking Helios Gateway Service to Delete Declaration Template {0}", request.TemplateName));

				// The gateway is called first, and the local record is deleted only if the gateway
				// reports no errors.
				var deleteIcsDeclarationTemplateResult = HeliosGatewayServiceClient.DeleteIcsDeclarationTemplate(request.TemplateName);

				// A null Errors list counts as success, the same as an empty one.
				if (deleteIcsDeclarationTemplateResult.Errors != null && deleteIcsDeclarationTemplateResult.Errors.Any())
				{
					// This fault is thrown inside the try block, so the catch below also logs it
					// as an unexpected error before rethrowing it.
					throw new FaultException<IcsDeclarationTemplateValidationFault>(
						new IcsDeclarationTemplateValidationFault { ValidationErrors = deleteIcsDeclarationTemplateResult.Errors });
				}

				Logger.Debug(x => x.Message("Calling data provider to delete ICS Declaration template with Name: [{0}]", request.TemplateName));
				m_DataProvider.DeleteIcsDeclarationTemplate(request.TemplateName);

				Logger.Debug(x => x.Message("Invalidating Look up cache."));
				// The lookup cache is invalidated after the local delete, so template lookups stop
				// listing the deleted name.
				InvalidateLookupCache(typeof(IIcsDeclarationTemplateLookup));

				return new DeleteIcsDeclarationTemplateResponse();
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected error occurred when while deleting ICS Declaration template. See error logs").Exception(e));
				throw;
			}
		}

		/// <summary>
		/// Sends a request to generate the ICS declaration report
		/// </summary>
		/// <param name="request">ID of declaration to retrieve and flag indicating whether to prevent printing</param>
		/// <returns>Generate report response</returns>
		public GenerateIcsDeclarationReportResponse GenerateIcsDeclarationReport(GenerateIcsDeclarationReportRequest request)
		{
			Logger.Debug(x => x.Message("Request received to create report for Ics declaration with ID: [{0}]. Value of suppressPrint = {1}", request.LocalReferenceNumber, request.SuppressPrint));

			// The declaration must exist in the local store. If none is found for the LRN, an
			// InvalidOperationException is thrown before any report work starts.
			var icsDeclaration = m_DataProvider.GetIcsDeclaration(request.LocalReferenceNumber);
			if (icsDeclaration == null)
				throw new InvalidOperationException(string.Format("No Ics Declaration found for Local Reference Number: [{0}]", request.LocalReferenceNumber));

			// The loaded declaration is passed on together with the LRN and the suppress-print
			// flag.
			GenerateDeclarationReport(request.LocalReferenceNumber, request.SuppressPrint, icsDeclaration);

			return new GenerateIcsDeclarationReportResponse();
		}
	}
}

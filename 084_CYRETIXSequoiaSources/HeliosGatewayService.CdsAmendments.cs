/*
 * Forwards CDS declaration amendments, CDS deletions, CDS offline export saves and deletions, and
 * ICS template creation to a Helios HTTP endpoint, blocking until each reply arrives. Every method
 * looks up its URI by a fixed key in m_HeliosConfigurationReader, builds the message with
 * CreateHttpRequestMessage, sends it through the shared m_Client and returns the raw response body
 * as a string. Success and 400 Bad Request both pass straight through, so a caller must inspect
 * ResponseContent to tell validation errors apart from success; any other status goes to
 * HandleUnsuccessfulResponse first.
 */
namespace CYRETIX.Sequoia.Gateways.Helios
{
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
	using System.Net;
	using System.Net.Http;
	using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;

	public partial class HeliosGatewayService : IHeliosGatewayService
	{
		/// <summary>
		/// Sends the import declaration with PUT; .Result on SendAsync and on ReadAsStringAsync
		/// blocks the calling thread until the service answers and the body has been read.
		/// </summary>
		public AmendHeliosCdsDeclarationResponse AmendCdsImportDeclaration(AmendHeliosCdsDeclarationRequest request)
		{
			Logger.Debug(x => x.Message("Received request to Amend a CDS Import Declaration"));
			var uriSegmentToSend = m_HeliosConfigurationReader.GetConfigurationValue("SaveImportDeclarationAmendment");
			using (var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Put, uriSegmentToSend, request.Declaration))
			{
				Logger.Debug(x => x.Message("Invoking HTTP Client to SaveImportDeclarationAmendment on URI: [{0}]", uriSegmentToSend));
				var response = m_Client.SendAsync(httpRequestMessage).Result;
				// A 400 is kept out of the failure path so that the service's error body reaches
				// the caller as ordinary content; if HandleUnsuccessfulResponse returns rather
				// than throwing, the body below is still read and returned.
				if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
				{
					HandleUnsuccessfulResponse(response);
				}
				return new AmendHeliosCdsDeclarationResponse()
				{
					ResponseContent = response.Content.ReadAsStringAsync().Result
				};
			}
		}

		/// <summary>
		/// Same flow as the import amendment, differing only in the configuration key, so the two
		/// endpoints can be pointed elsewhere independently through configuration.
		/// </summary>
		public AmendHeliosCdsDeclarationResponse AmendCdsExportDeclaration(AmendHeliosCdsDeclarationRequest request)
		{
			Logger.Debug(x => x.Message("Received request to Amend a CDS Export Declaration"));
			var uriSegmentToSend = m_HeliosConfigurationReader.GetConfigurationValue("SaveExportDeclarationAmendment");
			using (var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Put, uriSegmentToSend, request.Declaration))
			{
				Logger.Debug(x => x.Message("Invoking HTTP Client to SaveExportDeclarationAmendment on URI: [{0}]", uriSegmentToSend));
				var response = m_Client.SendAsync(httpRequestMessage).Result;
				if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
				{
					HandleUnsuccessfulResponse(response);
				}
				return new AmendHeliosCdsDeclarationResponse()
				{
					ResponseContent = response.Content.ReadAsStringAsync().Result
				};
			}
		}

		public DeleteHeliosCdsDeclarationResponse DeleteCdsDeclaration(DeleteHeliosCdsDeclarationRequest request)
		{
			Logger.Debug(x => x.Message("Received request to Delete a CDS Declaration"));
			var unFormattedUri = m_HeliosConfigurationReader.GetConfigurationValue("RemoveCDS");
			// The configured value is a format template whose {0} takes the local reference
			// number; for a template "cds/{0}" and reference "LRN1" the URI becomes "cds/LRN1". A
			// template without {0} silently drops the number, and one with {1} or higher throws
			// FormatException.
			var formattedUri = string.Format(unFormattedUri, request.LocalReferenceNumber);
			// A DELETE carries no payload here, so null is passed as the content.
			using (var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Delete, formattedUri, null))
			{
				Logger.Debug(x => x.Message("Invoking HTTP Client to DeleteCdsDeclaration on URI: [{0}]", formattedUri));
				var response = m_Client.SendAsync(httpRequestMessage).Result;
				if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
				{
					HandleUnsuccessfulResponse(response);
				}
				return new DeleteHeliosCdsDeclarationResponse()
				{
					ResponseContent = response.Content.ReadAsStringAsync().Result
				};
			}
		}

		public SaveHeliosCdsOfflineExportDeclarationResponse SaveCdsOfflineExportDeclaration(SaveHeliosCdsOfflineExportDeclarationRequest request)
		{
			Logger.Debug(x => x.Message("Received request to Save an CDS Offline Export Declaration"));
			var saveOleDeclarationUri = m_HeliosConfigurationReader.GetConfigurationValue("saveCdsOfflineExport");
			// The configured URI is used as it stands, unlike the delete calls, and the
			// declaration to save travels as the PUT body.
			using (var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Put, saveOleDeclarationUri, request.DeclarationToSave))
			{
				Logger.Debug(x => x.Message("Invoking HTTP Client to SaveCdsOfflineExportDeclaration on URI: [{0}]", saveOleDeclarationUri));
				var response = m_Client.SendAsync(httpRequestMessage).Result;
				if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
				{
					HandleUnsuccessfulResponse(response);
				}
				return new SaveHeliosCdsOfflineExportDeclarationResponse()
				{
					ResponseContent = response.Content.ReadAsStringAsync().Result
				};
			}
		}

		public DeleteHeliosCdsOfflineExportAssociatedDeclarationResponse DeleteCdsOfflineExportAssociatedDeclaration(DeleteHeliosCdsOfflineExportAssociatedDeclarationRequest request)
		{
			Logger.Debug(x => x.Message("Received request to Delete CDS offline export associated declaration"));
			var unFormattedUri = m_HeliosConfigurationReader.GetConfigurationValue("deleteCdsOfflineExportDeclaration");
			// Here the movement reference number fills the {0} slot of the template, rather than
			// the local reference number used by DeleteCdsDeclaration.
			var formattedUri = string.Format(unFormattedUri, request.MovementReferenceNumber);
			using (var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Delete, formattedUri, null))
			{
				Logger.Debug(x => x.Message("Invoking HTTP Client to DeleteCdsOfflineExportAssociatedDeclaration on URI: [{0}]", formattedUri));
				var response = m_Client.SendAsync(httpRequestMessage).Result;
				if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
				{
					HandleUnsuccessfulResponse(response);
				}
				return new DeleteHeliosCdsOfflineExportAssociatedDeclarationResponse()
				{
					ResponseContent = response.Content.ReadAsStringAsync().Result
				};
			}
		}

		public CreateHeliosIcsDeclarationTemplateResponse CreateIcsDeclarationTemplate(CreateHeliosIcsDeclarationTemplateRequest request)
		{
			Logger.Debug(x => x.Message("Received request to Create an ICS Declaration Template"));
			var saveIcsDeclarationTemplateUri = m_HeliosConfigurationReader.GetConfigurationValue("saveIcsDeclarationTemplate");
			// Unlike the other save and amend calls, which use PUT, the template is sent with
			// POST.
			using (var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Post, saveIcsDeclarationTemplateUri, request.DeclarationTemplate))
			{
				Logger.Debug(x => x.Message("Invoking HTTP Client to SaveIcsDeclarationTemplate on URI: [{0}]", saveIcsDeclarationTemplateUri));
				var response = m_Client.SendAsync(httpRequestMessage).Result;
				if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
				{
					HandleUnsuccessfulResponse(response);
				}
				return new CreateHeliosIcsDeclarationTemplateResponse()
				{
					ResponseContent = response.Content.ReadAsStringAsync().Result
				};
			}
		}
	}
}

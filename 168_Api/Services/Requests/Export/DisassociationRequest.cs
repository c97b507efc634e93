/*
 * Handles an export disassociation request: the XML body is deserialized to exportDisassociation.
 * A disassociation for the declaration UCR and its part is then sent through the export proxy,
 * using a credential that carries the caller's user id. The proxy result becomes the response
 * return value as invariant-culture text. A missing badge or missing DUCR is reported as "False"
 * plus an error message, and other exceptions are not caught here.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.ExportService.DataContracts;
using Microsoft.Practices.Unity;
using System;
using System.Globalization;

namespace CYRETIX.Sequoia.Api.Services.Requests.Export
{
	internal class DisassociationRequest : ProcessServiceRequestTemplate<CYRETIX.Sequoia.Api.Common.Domain.exportDisassociation>
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Unlike the closure request, this one holds no service clients; everything it needs is
		/// resolved from the container on each call.
		/// </summary>
		public DisassociationRequest(IUnityContainer container) : base(container)
		{
		}

		protected override string XsdFileName
		{
			get { return "ExportDisassociation.xsd"; }
		}

		/// <summary>
		/// The XML body maps directly onto the generated exportDisassociation type.
		/// </summary>
		protected override exportDisassociation MapRequestToEntity(string requestContent)
		{
			return Utilities.DeserializeFromXml<exportDisassociation>(requestContent);
		}

		protected override void ProcessRequestWithMappedObject(exportDisassociation mappedObject, CYRETIX.Sequoia.Api.Contracts.DataContracts.Response.SequoiaApiResponse response)
		{
			// The proxy is resolved per request, so each call gets whatever registration the
			// container currently provides.
			IExportProxy proxy = Container.Resolve<IExportProxy>();
			Logger.Debug(lg => lg.Message("Disassociating {0} {1}", mappedObject.declarationUcr, mappedObject.declarationUcrPart));

			try
			{
				var credential = Container.Resolve<IDomainEntitiesProvider>().CreateSequoiaEntity<ICredential>();
				credential.UserId = UserId;
				// The UCR and its part are passed as received; if a DUCR-missing exception is
				// raised, it is handled by the second catch below.
				response.ReturnValue = proxy.SendDisassociation(mappedObject.declarationUcr, mappedObject.declarationUcrPart, credential).ToString(CultureInfo.InvariantCulture);
			}
			catch (AssociationBadgeNotAvailableException exception)
			{
				Logger.Debug(lg => lg.Message("Unable to find a badge").Exception(exception));
				// The return value is set to "False" on failure, so callers see the same text form
				// as a failed send.
				response.ReturnValue = "False";
				response.Errors.Add(new ErrorResponse("Unable to find a badge suitable for sending disassociation messages"));
			}
			catch (DucrNotSpecifiedException exception)
			{
				Logger.Debug(lg => lg.Message("Ducr not passed for disassociation message").Exception(exception));
				response.ReturnValue = "False";
				response.Errors.Add(new ErrorResponse("Ducr was not passed for disassociation message"));
			}
		}
	}
}

using static CYRETIX.Common.Utilities;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
	internal class MaintainQuanebexSplitRecordRequest : ProcessServiceRequestTemplate<splitMaintenance>
	{
		/// <summary>
		/// The logger that will be used to write to the logging service.
		/// </summary>
		private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
			new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		#region Properties

		protected override string XsdFileName
		{
			get
			{
				return "QuanebexSplitMaintenance.xsd";
			}
		}

		#endregion Properties

		#region Constructor

		public MaintainQuanebexSplitRecordRequest(IUnityContainer container)
			: base(container)
		{
		}

		#endregion Constructor

		#region Protected Methods

		protected override splitMaintenance MapRequestToEntity(string requestContent)
		{
			return requestContent.DeserializeFromXml<splitMaintenance>();
		}

		protected override void ProcessRequestWithMappedObject(splitMaintenance mappedObject, SequoiaApiResponse response)
		{
			ValidateRequest(mappedObject, response);

			// If there are any errors we have to exit at this point.
			if (response.Errors.Any())
			{
				return;
			}

			var proxy = Container.Resolve<IQuanebexProxy>();

			Logger.Debug(x => x.Message("Looking for parent consignment with [{0}{1} {2}-{3} {4}]",
				 mappedObject.shedCode, mappedObject.shedLocation,
				 mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster, mappedObject.airwaybillHouse));

			var parentInventoryRecord = proxy.GetQuanebexInventoryConsignment(mappedObject.airwaybillPrefix,
				mappedObject.airwaybillMaster, mappedObject.airwaybillHouse, null, mappedObject.shedCode,
				mappedObject.shedLocation);

			if (parentInventoryRecord == null) // Ensure there actually is a matching consignment
			{
				Logger.Debug(x => x.Message("Unable to find matching consignment from [{0}{1} {2}-{3} {4}]",
					 mappedObject.shedCode, mappedObject.shedLocation,
					 mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster, mappedObject.airwaybillHouse));

				response.Errors.Add(new Contracts.DataContracts.Response.ErrorResponse(Resources.NoMatchingRecordErrorMessage));
				response.ReturnValue = "false";
				return;
			}

			var domainEntitiesProvider = Container.Resolve<IDomainEntitiesProvider>();

			BuildSplitConsignments(mappedObject, response, domainEntitiesProvider, parentInventoryRecord);



			if (response.Errors.Any())
			{
				response.ReturnValue = "false";
				return;
			}

			Logger.Debug(x => x.Message("Setting ShedCode to [{0}] and ShedLocation to [{1}] on parent record",
				 mappedObject.shedCode, mappedObject.shedLocation));

			// Now add the new or changed records to the parent entity
			parentInventoryRecord.ShedCode = mappedObject.shedCode;
			parentInventoryRecord.ShedLocation = mappedObject.shedLocation;

			foreach (var subordinate in parentInventoryRecord.SubordinateRecords)
			{
				subordinate.ShedCode = parentInventoryRecord.ShedCode;
				subordinate.ShedLocation = parentInventoryRecord.ShedLocation;
			}

			var credential = domainEntitiesProvider.CreateSequoiaEntity<ICredential>();
			credential.UserId = UserId;

			// now that we have the set of updated records call out to the service to persist and calculate
			try
			{
				Logger.Debug(x => x.Message("Updating split consignments for QUANEBEX Inventory with ID {0}",
					 parentInventoryRecord.Id));

				proxy.MaintainSplitRecords(parentInventoryRecord, credential);
				response.ReturnValue = "true";
			}
			catch (QuanebexValidationException e)
			{
				foreach (var error in e.ErrorMessages)
				{
					response.Errors.Add(new Contracts.DataContracts.Response.ErrorResponse(error));
				}
				response.ReturnValue = "false";
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unable to update consignment [{0}][{1}] [{2}]-[{3}] [{4}]",
					mappedObject.shedCode, mappedObject.shedLocation, mappedObject.airwaybillPrefix,
					mappedObject.airwaybillMaster, mappedObject.airwaybillHouse).Exception(ex));
				// We don't care about the exception here we just want to know it happened
				response.Errors.Add(new Contracts.DataContracts.Response.ErrorResponse(Resources.UnexpectedErrorMessage));
				response.ReturnValue = "false";
			}
		}

		/// <summary>
		/// Loop through all specified split consignments and either reject or create them.
		/// </summary>
		private void BuildSplitConsignments(splitMaintenance mappedObject, SequoiaApiResponse response,
			IDomainEntitiesProvider domainEntitiesProvider, IQuanebexInventory parentInventoryRecord)
		{
			var mapper = Container.Resolve<MapXmlToQuanebexConsignment>();

			foreach (var mappedSplitObject in mappedObject.splitRecords)
			{
				var splitInventory = parentInventoryRecord.SubordinateRecords
					.FirstOrDefault(x => x.AirWaybillSplitReference == mappedSplitObject.splitReferenceNumber);

				// This is a split currently not known to Sequoia therefore we have to create a new domain object for it
				if (splitInventory == null)
				{
					Logger.Debug(x => x.Message("Split consignment does not exist - creating new domain object"));

					splitInventory = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();
					splitInventory.BadgeId = parentInventoryRecord.BadgeId;
					splitInventory.DestinationLocationId = parentInventoryRecord.DestinationLocationId;
					splitInventory.AirWaybillPrefix = parentInventoryRecord.AirWaybillPrefix;
					splitInventory.AirWaybillMaster = parentInventoryRecord.AirWaybillMaster;
					splitInventory.AirWaybillHouse = parentInventoryRecord.AirWaybillHouse;
					parentInventoryRecord.SubordinateRecords.Add(splitInventory);
				}

				Logger.Debug(x => x.Message("Invoking mapper to populate split IQuanebexInventory record ID [{0}]",
					splitInventory.Id));

				// Map the updated values to the current record, return any errors
				IList<string> errors;
				mapper.MapSplitConsignmentToQuanebexInventory(splitInventory, mappedSplitObject, out errors);
				foreach (var error in errors)
				{
					response.Errors.Add(new Contracts.DataContracts.Response.ErrorResponse(error));
				}
			}
		}

		/// <summary>
		/// Perform custom validation against the mapped object.
		/// </summary>
		private void ValidateRequest(splitMaintenance mappedObject, SequoiaApiResponse response)
		{
			// There cannot be any duplicate reference numbers at the parent level
			if (mappedObject.splitRecords.Select(x => int.Parse(x.splitReferenceNumber)).ToList().Distinct().Count()
				!= mappedObject.splitRecords.Count)
			{
				response.Errors.Add(new Contracts.DataContracts.Response.ErrorResponse
					{
						ErrorMessage = Resources.DuplicateSplitReferenceNumberErrorMessage
					});
			}
		}

		#endregion Protected Methods
	}
}

/*
 * Validates a vehicle registration domain object, converts it to data form and saves it through
 * the transportation data provider, matching existing records by registration name. A save that
 * reuses the name of an active registration with a different id is refused with a duplicate fault.
 * Otherwise any record found under that name, active or not, lends its id to the save. Validation
 * runs first, so invalid input never reaches the data provider.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.TransportationService.Model;

namespace CYRETIX.Sequoia.TransportationService
{
	internal class SaveVehicleRegistrationImpl
	{
		private static readonly ILoggingService Logger = 
			new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly ITransportationDataProvider m_TransportationDataProvider;

		public SaveVehicleRegistrationImpl(ITransportationDataProvider transportationDataProvider)
		{
			m_TransportationDataProvider = transportationDataProvider;
		}

		public IVehicleRegistrationData SaveVehicleRegistration(IVehicleRegistration vehicleRegistrationToSaveDomain, Guid userId)
		{
			ValidateVehicleRegistration(vehicleRegistrationToSaveDomain);

			var vehicleRegistrationToSave = vehicleRegistrationToSaveDomain.ToData();

			Logger.Debug(x => x.Message(
				@"About to retrieve vehicle registration with registration name [{0}]",
				vehicleRegistrationToSave.Registration));

			var existingVehicleRegistration = m_TransportationDataProvider.GetVehicleRegistrationByRegistrationName(vehicleRegistrationToSave.Registration);
			if (existingVehicleRegistration != null)
			{
				// Example: saving id A under a name that active record B holds throws; saving A
				// when the match is A itself, or when the match is inactive, goes ahead.
				if (existingVehicleRegistration.IsActive
					&& (existingVehicleRegistration.VehicleRegistrationId != vehicleRegistrationToSave.VehicleRegistrationId))
				{
					var faultReason = new FaultReason("A vehicle registration with this registration name already exists, please choose another one.");
					var duplicateRegistrationFault = new DuplicateVehicleRegistrationFault();

					throw new FaultException<DuplicateVehicleRegistrationFault>(duplicateRegistrationFault, faultReason);
				}
			}

			// Every saved registration is marked active, which also reactivates an inactive record
			// found by name.
			vehicleRegistrationToSave.IsActive = true;

			if (existingVehicleRegistration != null)
			{
				// The save then targets the existing record's id instead of the incoming one.
				vehicleRegistrationToSave.VehicleRegistrationId = existingVehicleRegistration.VehicleRegistrationId;
			}

			Logger.Debug(x => x.Message(
				@"About to save vehicle registration with registration name [{0}]",
				vehicleRegistrationToSave.Registration));

			return m_TransportationDataProvider.SaveVehicleRegistration(vehicleRegistrationToSave);
		}

		private void ValidateVehicleRegistration(IVehicleRegistration vehicleRegistration)
		{
			// Runs commit-type checks up to Error level; the results are put into an array once,
			// so Any and the loop below do not enumerate Validate twice.
			var validationContext = new ValidationContext
				{
					ValidationLevel = ValidationLevel.Error,
					ValidationMode = ValidationMode.UpToSpecifiedLevel,
					ValidationType = ValidationType.Commit
				};

			var validationErrors =
				vehicleRegistration
					.Validate(validationContext)
					.ToArray();

			if (validationErrors.Any())
			{
				var builder = new StringBuilder("Vehicle registration is not valid");

				foreach (var validationError in validationErrors)
				{
					builder.Append(Environment.NewLine);
					builder.AppendFormat(" - {0}", validationError.ErrorMessage);
				}

				Logger.Info(x => x.Message(builder.ToString()));

				// The message starts with a header line followed by one line per error, and the
				// same text is logged at Info before being thrown.
				throw new InvalidOperationException(builder.ToString());
			}
		}
	}
}

/*
 * Lists, creates and updates IATA other charge code maintenance records through the transportation
 * data provider. Reads turn each data record into a DTO, and the lookup service adds the code's
 * description. Create and update both run Validate first and throw a WCF FaultException that
 * carries all error messages, so nothing is written when validation fails. The audit user comes
 * from the credential in the current WCF OperationContext, so these methods expect to run inside a
 * service call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.TransportationService.Model;
using System.Reflection;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.IataOtherChargeCodeImpl
{
    class IataOtherChargeCodeMaintenanceImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly ITransportationDataProvider m_DataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        internal IataOtherChargeCodeMaintenanceImpl(ITransportationDataProvider dataProvider, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DataProvider = dataProvider;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Each returned record is mapped through ToDto, which does one lookup call per record.
        /// </summary>
        internal IList<IataOtherChargeCodeMaintenanceDto> GetOtherChargeCodeMaintenance(ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(x => x.Message("Invoking data provider to get IATA other Charge Code Maintenance records"));

            var iataOtherChargeCodeMaintenanceRecords = m_DataProvider.GetIataOtherChargeCodeMaintenanceRecords(sequoiaQuery);

            return iataOtherChargeCodeMaintenanceRecords
                .Select(iataOtherChargeCodeMaintenanceData => iataOtherChargeCodeMaintenanceData.ToDto(m_LookupService))
                .ToList();
        }

        internal IataOtherChargeCodeMaintenanceDto CreateIataOtherChargeCodeMaintenance(IIataOtherChargeCodeMaintenance recordToCreate)
        {
            var validationErrors = Validate(recordToCreate);

            if (validationErrors.Any())
            {
                // The fault detail carries the full list of messages, so a client sees every
                // problem at once.
                throw new FaultException<CreateIataOtherChargeCodeMaintenanceFault>(new CreateIataOtherChargeCodeMaintenanceFault { ValidationErrors = validationErrors }, new FaultReason("Failed validation"));
            }

            // Any Id the caller supplied is replaced with a new comb GUID; the audit fields are
            // set only after validation passes.
            recordToCreate.Id = GuidComb.NewComb();
            recordToCreate.CreatedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
            recordToCreate.CreatedOn = DateTime.Now;

            var iataOtherChargeCodeMaintenanceData = m_DataProvider.CreateIataOtherChargeCodeMaintenanceRecord(recordToCreate.ToData());

            return iataOtherChargeCodeMaintenanceData.ToDto(m_LookupService);
        }

        internal void UpdateIataOtherChargeCodeMaintenance(IIataOtherChargeCodeMaintenance recordToUpdate)
        {
            var validationErrors = Validate(recordToUpdate);

            if (validationErrors.Any())
            {
                throw new FaultException<UpdateIataOtherChargeCodeMaintenanceFault>(new UpdateIataOtherChargeCodeMaintenanceFault { ValidationErrors = validationErrors }, new FaultReason("Failed validation"));
            }

            // The stored record is loaded and changed in place rather than being replaced by the
            // incoming object.
            var iataOtherChargeCodeMaintenanceData = m_DataProvider.GetIataOtherChargeCodeMaintenanceRecord(recordToUpdate.Id);

            if (iataOtherChargeCodeMaintenanceData == null)
            {
                // A missing record raises a plain InvalidOperationException, not a typed fault
                // like the validation failure.
                throw new InvalidOperationException(string.Format("Record with ID [{0}] does not exist", recordToUpdate.Id));
            }

            // ValueInjecter copies properties with matching names and types from the domain object
            // onto the loaded data record.
            iataOtherChargeCodeMaintenanceData.InjectFrom(recordToUpdate);

            // The modified fields are set after injection, so they overwrite any values the caller
            // sent.
            iataOtherChargeCodeMaintenanceData.ModifiedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
            iataOtherChargeCodeMaintenanceData.ModifiedOn = DateTime.Now;

            m_DataProvider.UpdateIataOtherChargeCodeMaintenanceRecord(iataOtherChargeCodeMaintenanceData);
        }

        /// <summary>
        /// Gathers the duplicate-description error first, then the entity's own validation
        /// messages, and returns an empty list when all checks pass.
        /// </summary>
        private IList<string> Validate(IIataOtherChargeCodeMaintenance objectToValidate)
        {
            var validationErrors = new List<string>();

            var existingIOMRecords = m_DataProvider.GetIataOtherChargeCodeSummaries();

            // Descriptions are compared trimmed and case-insensitively, so " Fuel " clashes with
            // "fuel". The record with the same Id is skipped, so an update may keep its own
            // description.
            if (existingIOMRecords.Any(x => !x.IataOtherChargeCodeSummaryId.Equals(objectToValidate.Id) && x.Description.Trim().Equals(objectToValidate.Description.Trim(), StringComparison.InvariantCultureIgnoreCase)))
            {
                validationErrors.Add("A record with this description already exists");
            }

            // Asks the entity for commit-time validation up to the Error level.
            var validationContext = new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit };

            var otherValidationErrors = objectToValidate.Validate(validationContext);

            // Only each error's message text is kept.
            foreach (var validationError in otherValidationErrors.ToList())
            {
                validationErrors.Add(validationError.ErrorMessage);
            }
            return validationErrors;
        }

        /// <summary>
        /// Reads the credential from the request via the GetCredential extension; a missing
        /// credential is only logged, and null is returned to the caller.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);

            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }

            return credential;
        }
    }
}

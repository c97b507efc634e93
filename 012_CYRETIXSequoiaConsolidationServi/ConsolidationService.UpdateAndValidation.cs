/*
 * Private helpers for changing consolidation state and checking consolidations before they change.
 * UpdateConsolidationState saves a new state with one shared timestamp. UpdateAssociatedShipments
 * pushes a state to every shipment linked to a consolidation through the shared shipment service
 * client. MapToExistingConsolidation keeps the stored identity, audit and state fields when a
 * domain object replaces a row. ValidateExistingConsolidation checks the stored row, while the two
 * domain validators collect every commit-level error into a single fault.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.ConsolidationService.Model;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

#endregion Using Directives

namespace CYRETIX.Sequoia.ConsolidationService
{
	/// <summary>
	/// See Service Contract for documentation on methods.
	/// </summary>
	public partial class ConsolidationService
	{
		#region IConsolidationService Members
		// CreateConsolidation: built from ConsolidationService.CreateAndUpdate.cs (HandleCreateConsolidation)

        // UpdateConsolidation: built from ConsolidationService.CreateAndUpdate.cs (HandleUpdateConsolidation)

		// GetFinalisableConsolidations: built from ConsolidationService.CreateAndUpdate.cs (HandleGetFinalisableConsolidations)

        // FinaliseConsolidation: built from ConsolidationService.svc.cs (ProcessFinaliseConsolidation)
		#endregion IConsolidationService Members

		#region Private Methods

		private void UpdateAssociatedShipments(IEntityIdentifier consolidationIdentifier, Guid shipmentState, Guid userId, Guid? latestMessageLogId)
        {
            Logger.Debug(x => x.Message("Invoking Entity Linking Service client to GetShipmentsAssociatedToConsolidation for consolidation ID [{0}]", consolidationIdentifier.Id));
            // An empty set of linked shipments returns at once, before any credential is set or
            // lookup is made.
            var shipmentEntityIdentifiers = EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(consolidationIdentifier);
            
            if (!shipmentEntityIdentifiers.Any())
            {
                return;
            }

            // The credential is assigned to the shared ShipmentServiceClient before the call, so
            // the shipment update carries the given user id.
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = userId;
            ShipmentServiceClient.Credential = credential;
            // The state is loaded as a lookup entity by its id because the shipment service call
            // takes the lookup. The log text names a finalised state, but the state applied is
            // whatever id was passed in.
            var stateLook = m_LookupService.GetSingleLookup<IShipmentStateLookup>("Id = '{0}'", shipmentState);
            Logger.Debug(x => x.Message("Invoking shipment service to update state for all associated shipments to ShipmentFinalised"));
            ShipmentServiceClient.UpdateStateForShipments(shipmentEntityIdentifiers, stateLook,latestMessageLogId);
        }

        private void UpdateConsolidationState(IConsolidationData consolidationToUpdate, Guid consolidationState)
        {
            // One timestamp, in local time, is used for the close time, ModifiedOn and
            // ConsolidationStateDateTime, so the three values match exactly.
            var now = DateTime.Now;
            // The MUCR close time is set only when moving into this one state id, and only if it
            // is still null, so an existing close time is never overwritten.
            if(consolidationToUpdate.MasterUcrCloseDateTime == null && consolidationState == Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61"))
            {
                consolidationToUpdate.MasterUcrCloseDateTime = now;
            }
            consolidationToUpdate.ConsolidationStateId = consolidationState;
            consolidationToUpdate.ModifiedOn = consolidationToUpdate.ConsolidationStateDateTime = now;
            Logger.Debug(x => x.Message("Calling data provider to UpdateConsolidation state for Consolidation with id: [{0}]",consolidationToUpdate.ConsolidationId));
            // The whole row object goes to the data provider, so any values the caller set on it
            // beforehand travel with this call.
            m_DataProvider.UpdateConsolidation(consolidationToUpdate);
        }

        private IConsolidationData MapToExistingConsolidation(IConsolidation consolidationToUpdateFromDomain, IConsolidationData existingConsolidation)
        {
            // The domain object supplies the editable fields, while creator, creation time, id,
            // state and state time are copied from the stored row. An update built here therefore
            // cannot change them; state changes go through UpdateConsolidationState instead.
            var dataObject = consolidationToUpdateFromDomain.ToData();
            dataObject.CreatedBy = existingConsolidation.CreatedBy;
            dataObject.CreatedOn = existingConsolidation.CreatedOn;
            dataObject.ConsolidationId = existingConsolidation.ConsolidationId;
            dataObject.ConsolidationStateId = existingConsolidation.ConsolidationStateId;
            dataObject.ConsolidationStateDateTime = existingConsolidation.ConsolidationStateDateTime;

            return dataObject;
        }

        private void ValidateExistingConsolidation(IConsolidationData existingConsolidationData,
                                                   IConsolidationTypeLookup consolidationType,
                                                   string consolidationReference)
        {
            // Checks run in a fixed order and the first failure throws: a missing or soft-deleted
            // row, then a change of consolidation type, then a state that locks the record.
            if( existingConsolidationData == null || existingConsolidationData.IsDeleted)
            {
                var noConsolidationExceptionMessage = string.Format("No Consolidation exists matching {0}", consolidationReference); 
                throw new FaultException<UnableToUpdateConsolidationFault>(
                    new UnableToUpdateConsolidationFault
                        {ValidationErrors = new List<String>{ noConsolidationExceptionMessage }},
                        "No Consolidation to update");
            }
            if(consolidationType.Id != existingConsolidationData.ConsolidationTypeId)
            {
                throw new FaultException<UnableToUpdateConsolidationFault>(
                    new UnableToUpdateConsolidationFault
                        {ValidationErrors = new List<String> { "Cannot modify the Consolidation type" }},
                        "The Type of the Consolidation cannot be modified");
            }
            // These two state ids block any update. The first is the one UpdateConsolidationState
            // treats as closing the MUCR, so a consolidation closed that way can no longer be
            // edited.
            if (existingConsolidationData.ConsolidationStateId == Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61")
                || existingConsolidationData.ConsolidationStateId == Guid.Parse("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7"))
            {
                throw new FaultException<UnableToUpdateConsolidationFault>(
                    new UnableToUpdateConsolidationFault
                        {ValidationErrors = new List<String> {"Current status prevents modification to the Consolidation"}},
                        "Consolidation status prohibits update");
            }
        }

		private void ValidateConsolidationUpdateFrom(IConsolidation consolidationToUpdate)
		{
			var context = new ValidationContext
			{
				ValidationLevel = ValidationLevel.Error,
				ValidationMode = ValidationMode.UpToSpecifiedLevel,
				ValidationType = ValidationType.Commit
			};

			// ToArray runs the validator once so the results are not enumerated twice. Only errors
			// up to Error level for a commit are collected, and all of them go into one fault.
			var validationResult = consolidationToUpdate.Validate(context).ToArray();

            if( validationResult.Any() )
            {
                var validationFault = new ConsolidationValidationFault();
                foreach (var validationError in validationResult)
                {
                    validationFault.ValidationErrors.Add(validationError.ErrorMessage);
                }
                throw new FaultException<ConsolidationValidationFault>(validationFault, new FaultReason("Consolidation update failed validation"));
            }
		}

        /// <summary>
        /// Same commit-level check as ValidateConsolidationUpdateFrom; only the fault reason
        /// differs, naming creation instead of update.
        /// </summary>
        private void ValidateConsolidation(IConsolidation consolidation)
        {
            var context = new ValidationContext
                              {
                                  ValidationLevel = ValidationLevel.Error,
                                  ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                  ValidationType = ValidationType.Commit
                              };

            var validationResult = consolidation.Validate(context).ToArray();

            if (validationResult.Any())
            {
                var validationFault = new ConsolidationValidationFault();
                foreach (var validationError in validationResult)
                {
                    validationFault.ValidationErrors.Add(validationError.ErrorMessage);
                }
                throw new FaultException<ConsolidationValidationFault>(validationFault, new FaultReason("Consolidation creation failed validation"));
            }
        }
        #endregion Private Methods

        #region IAfterConsolidationMucrSetHandler Members
        // AfterConsolidationMucrClosed: built from ConsolidationService.MucrAndCtc.cs (AfterConsolidationMucrClosed2)
        #endregion IAfterConsolidationMucrSetHandler Members
    }
}

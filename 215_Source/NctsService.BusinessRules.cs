using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Common.Extensions;

using CYRETIX.Sequoia.NctsService.Domain.DataImplementationClasses;


using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;

namespace CYRETIX.Sequoia.NctsService
{
    public partial class NctsService : INctsService
    {
        #region Business Rules

		/// <summary>
		/// Business rule validation undertaken when a new Transit Guarantee is saved
		/// </summary>
		/// <param name="transitGuarantee">Transit Guarantee in question</param>
		private void ValidateSaveTransitGuarantee(ITransitGuarantee transitGuarantee)
		{
			//GuaranteeReference is unique
			if (transitGuarantee.Id == Guid.Empty && m_DataProvider.IsExistingReference(transitGuarantee.GuaranteeReference))
			{
				var faultInfo = new TransitGuaranteeValidationFault { ValidationErrors = new List<string>() { "A record with this Transit Guarantee Reference already exists" } };
				throw new System.ServiceModel.FaultException<TransitGuaranteeValidationFault>(faultInfo, new System.ServiceModel.FaultReason(string.Format("Conflicting TransitGuarantee.GuaranteeReference[{0}] already exists", transitGuarantee.GuaranteeReference)));
			}

            // Validate the transit guarantee
            var validationContext = new Common.Domain.Validation.OnDemand.ValidationContext()
            {
                ValidationLevel = Common.Domain.Validation.ValidationLevel.Error,
                ValidationMode = Common.Domain.Validation.ValidationMode.UpToSpecifiedLevel,
                ValidationType = Common.Domain.Validation.ValidationType.Commit
            };

            var items = transitGuarantee.Validate(validationContext).ToList();
            if (items.Any())
            {
                throw new System.ServiceModel.FaultException<TransitGuaranteeValidationFault>(
                      new TransitGuaranteeValidationFault { ValidationErrors = items.Select(x => x.ErrorMessage).ToList() }
                    , new System.ServiceModel.FaultReason("SaveTransitGuarantee failed validation"));
            }
        }

        #endregion

        // GetAvailableGuaranteeReferences: another version of this operation (other request/response members); the one that builds is in NctsService.TransitGuarantees.cs

        // GetValidTransitGuarantees: another version of this operation (other request/response members); the one that builds is in NctsService.TransitGuarantees.cs

        // CreateMovementGuarantee: another version of this operation (other request/response members); the one that builds is in NctsService.MovementGuarantees.cs

        // GetAllocatedGuaranteeAmount: another version of this operation (other request/response members); the one that builds is in NctsService.MovementGuarantees.cs

        // GetMovementGuarantee: another version of this operation (other request/response members); the one that builds is in NctsService.MovementGuarantees.cs

        // GetMovementGuaranteeItems: another version of this operation (other request/response members); the one that builds is in NctsService.MovementGuarantees.cs

        // SaveMovementGuarantee: another version of this operation (other request/response members); the one that builds is in NctsService.GuaranteesAndHistory.cs

        #region Business Rule Helpers

        private void UpdateExistingSpecialMention(Nullable<decimal> potentialAmount,  INctsSpecialMentionData specialMentionOfInterest, INctsTransitGuaranteeData nctsTransitGuarantee)
        {
                // Do nothing if there is no potential amount
                if (potentialAmount == null || potentialAmount == 0.0m)
                {
                    return;
                }

                var additionalInformation = potentialAmount.Value.ToString("N2") + "GBP" + nctsTransitGuarantee.GuaranteeReference;

                // Perform checking to see if the involved information has changed before saving
                if (specialMentionOfInterest.AdditionalInformation != additionalInformation)
                {
                    specialMentionOfInterest.AdditionalInformation = additionalInformation;
                    m_DataProvider.SaveSpecialMention(specialMentionOfInterest);
                }
        }

        private void CreateNewSpecialMention(INctsDeclarationItemData item1, Nullable<decimal> potentialAmount, INctsTransitGuaranteeData nctsTransitGuarantee)
        {
            if (item1 == null || potentialAmount == null || potentialAmount == 0.0m)
            {
                return;
            }

            // Save the new CAL
            INctsSpecialMentionData newCal = new NctsSpecialMentionData();
            newCal.NctsDeclarationItemId = item1.NctsDeclarationItemId;
            newCal.SpecialMentionCode = "CAL";
            newCal.AdditionalInformation = potentialAmount.Value.ToString("N2") + "GBP" + nctsTransitGuarantee.GuaranteeReference;

            m_DataProvider.SaveSpecialMention(newCal);
        }

        private Nullable<decimal> SetPotentialGuaranteeAmount(IMovementGuaranteeData associatedMovementGuarantee)
        {
            // Calculate the potential guarantee amount (for CAL info calculation etc.)
            var allAssociatedMovementGuaranteeItems = m_DataProvider.
                GetMovementGuaranteeItemsAssociatedToMovementGuarantee(associatedMovementGuarantee.MovementGuaranteeId);

            // Only running up -- start with no amount
            Nullable<decimal> potentialAmount = null;
            foreach (var mgi in allAssociatedMovementGuaranteeItems)
            {
                // Ignore guarantee items with all null values
                if (mgi.PotentialDuty == null && mgi.PotentialOther == null && mgi.PotentialVat == null)
                {
                    continue;
                }

                // Sum all of the potentials together
                potentialAmount = (potentialAmount ?? 0.0m) +
                                  (mgi.PotentialDuty ?? 0.0m) +
                                  (mgi.PotentialOther ?? 0.0m) +
                                  (mgi.PotentialVat ?? 0.0m);
            }

            return potentialAmount;
        }

        private INctsSpecialMentionData GetSpecialMentionOfTypeCal(IList<INctsSpecialMentionData> specialMentions)
        {
            if (specialMentions == null)
            {
                return null;
            }

            return specialMentions.FirstOrDefault(x => x.SpecialMentionCode == "CAL");
        }

        /// <summary>
        /// Update the Modifierd fields of the associated Movement
        /// Ref. 4830 The Movement used to be updated by the server through trigger, approach has been changed
        /// in order to be able to log ModifiedBy information
        /// </summary>
        /// <param name="movementId"></param>
        /// <param name="credential"></param>
        private void UpdateAssociatedMovementModifiedInformation(Guid movementId, Common.Domain.Entities.Identity.ICredential credential)
        {
            var nctsMovement = m_DataProvider.GetNctsMovementFromMovementId(movementId);

            if (nctsMovement == null)
            {
                return;
            }

            nctsMovement.ModifiedOn = DateTime.Now;
            nctsMovement.ModifiedBy = credential.UserId;


            m_DataProvider.UpdateNctsMovement(nctsMovement);
        }

        #endregion

        // DeleteMovementGuarantee: another version of this operation (other request/response members); the one that builds is in NctsService.GuaranteesAndHistory.cs

        /// <summary>
        /// Retrieved the potential delete location and remove the special mention of guarnatee type
        /// if that special mention specifies the relevant guarantee reference.
        /// </summary>
        /// <param name="declarationData">All of the declaration's relevant information</param>
        /// <param name="movementGuaranteeData">All of the movement guarantee's relevant information</param>
        private void DeleteSpecialMentionOnDeclarationItemOne(INctsDeclarationData declarationData, IMovementGuaranteeData movementGuaranteeData)
        {
            if (declarationData.NctsDeclarationStatusId != Guid.Parse("854E2EB9-7635-4AC7-95EB-9F8E00A7E5B2"))
            {
                // We don't need to do anything if the declaration is in use
                return;
            }

            // Retrieve the (potential) declaration item we would like to manipulate
            var declarationItemOne = declarationData.Items.FirstOrDefault(x => x.ItemNumber == 1);

            // If we don't have declaration item number 1, then we can't remove any related special mention
            var specialMentionsOfInterest = declarationItemOne?.SpecialMentions?
                    .Where(x => x.SpecialMentionCode == "CAL").ToList();

            // If we don't have one and only one special mention, then we don't have enough variables to remove 
            // anything sensible
            if (specialMentionsOfInterest == null || specialMentionsOfInterest.Count != 1)
            {
                return;
            }

            // Retrieve the associated transit guarantee
            var associatedTransitGuarantee = m_DataProvider.GetNctsTransitGuarantee(movementGuaranteeData.TransitGuaranteeId);

            // Determine if the correct special mention sets the guarantee reference
            if (specialMentionsOfInterest[0].AdditionalInformation.Contains(associatedTransitGuarantee.GuaranteeReference))
            {
                // It does -- delete it
                m_DataProvider.DeleteSpecialMention(specialMentionsOfInterest[0].SpecialMentionId);
            }
        }

        #region Private Helpers

        /// <summary>
        /// Gets the credential from the operation context
        /// Note: this code has been split as it is used by other methods
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private Common.Domain.Entities.Identity.ICredential GetCredentialFromOperationContext(System.ServiceModel.OperationContext context)
        {
            // Get credentials
            var credential = context.GetCredential(m_DomainEntitiesProvider);

            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }

            return credential;
        }

        /// <summary>
        /// Sends a multicast publication event
        /// </summary>
        /// <param name="payloadToSerialize">payload which should be converted to a byte array</param>
        /// <param name="eventName">name of event which should be triggered</param>
        private void PublishMulticastPubSubEvent(object payloadToSerialize, string eventName)
        {
            byte[] payload = CYRETIX.Common.Utilities.BinarySerializeObject(payloadToSerialize);

            var publication = new Server.Client.PublicationService.PublicationMessage()
            {
                Sender = "NctsService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = payload
            };

            PublisherService.PublishMessageSync(publication);
        }


        #endregion

        // RecordMovementStatusHistory: another version of this operation (other request/response members); the one that builds is in NctsService.GuaranteesAndHistory.cs
    }
}

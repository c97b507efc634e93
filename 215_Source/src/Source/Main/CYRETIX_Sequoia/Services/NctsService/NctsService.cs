using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.Movement;
using CYRETIX.Sequoia.Common.Domain.Directory;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Extensions;
using CYRETIX.Sequoia.Service.Common.Extensions;

using CYRETIX.Sequoia.NctsService.Domain.DataImplementationClasses;

using CYRETIX.Sequoia.Common.Logging.LogWriters;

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
                ValidationLevel = Common.Domain.Validation.ValidationLevel.Server,
                ValidationMode = Common.Domain.Validation.ValidationMode.AddOrUpdate,
                ValidationType = Common.Domain.Validation.ValidationType.Field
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

        /// <summary>
        /// Determines what guarnatee references can be used for a specified movement
        /// </summary>
        /// <param name="request">The relevant information needed to make the request</param>
        /// <returns>The list of available guarnatee references</returns>
        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetAvailableGuaranteeReferencesResponse GetAvailableGuaranteeReferences(GetAvailableGuaranteeReferencesRequest request)
        {
            var response = new GetAvailableGuaranteeReferencesResponse();

            // Request for guarantee data pertinent to this movement
            response.AvailableTransitGuaranteeReferences = m_DataProvider.
                GetAvailableGuaranteeReferences(request, request.DateCheck)
                    .Select(item => new AvailableTransitGuaranteeReference { CreatedOn = item.CreatedOn, 
                                                                             CurrencyAmount = item.GuaranteeAmount, 
                                                                             GuaranteeReference = item.GuaranteeReference, 
                                                                             GuaranteeReferenceCurrency = item.GuaranteeReferenceCurrency.ToString(), 
                                                                             TransitGuaranteeId = item.TransitGuaranteeId,
                                                                             GuaranteeReferenceCurrencyId = item.GuaranteeReferenceCurrencyId
                    }).ToList();


            return response;
        }

        /// <summary>
        /// Returns TransitGuarantee entries which are currently in a valid state
        /// To maintain compatibility with Velocity, this service should be used with caution as it can return a very large
        /// set of data
        /// (Velocity errors when fetching > 1400 from the NCTS table)
        /// </summary>
        /// <param name="request">The request object for this operation</param>
        /// <returns>Corresponding response object</returns>
        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetValidTransitGuaranteesResponse GetValidTransitGuarantees(GetValidTransitGuaranteesRequest request)
        {
            var response = new GetValidTransitGuaranteesResponse();

            if (!request.ExpiryDateStart.HasValue && request.ExpiryDateEnd.HasValue)
            {
                throw new ArgumentException("ExpiryDateEnd should not be supplied when ExpiryDateStart is not supplied.");
            }

            if (request.ExpiryDateStart.HasValue && !request.ExpiryDateEnd.HasValue)
            {
                throw new ArgumentException("ExpiryDateEnd should be supplied when ExpiryDateStart is supplied");
            }

            if (request.ExpiryDateStart.HasValue && request.ExpiryDateEnd.HasValue)
            {
                if (request.ExpiryDateStart.Value != request.ExpiryDateStart.Value.Date)
                {
                    throw new ArgumentException("Time found on ExpiryDateStart. Ensure hours, seconds,milliseconds is set to zero");
                }

                if (request.ExpiryDateEnd.Value != request.ExpiryDateEnd.Value.Date)
                {
                    throw new ArgumentException("Time found on ExpiryDateEnd. Ensure hours, seconds,milliseconds is set to zero");
                }

                if (request.ExpiryDateEnd.Value < request.ExpiryDateStart.Value)
                {
                    throw new ArgumentException("ExpiryDateEnd should be greater than or equal to ExpiryDateStart.");
                }
            }

            response.ValidTransitGuaranteeList.AddRange(
                m_DataProvider
                .GetValidTransitGuarantees(request.ExpiryDateStart, request.ExpiryDateEnd, request.GuaranteeReference)
                .Select(nctsTg => new TransitGuaranteeDataContract
                {
                    GuaranteeReference = nctsTg.GuaranteeReference,
                    GuaranteeAmount = nctsTg.GuaranteeAmount,
                    GuaranteeReferenceCurrencyId = nctsTg.GuaranteeReferenceCurrencyId,
                    DetailsOfTransitGuarantee = nctsTg.DetailsOfTransitGuarantee,
                    ModifiedBy = nctsTg.ModifiedBy,
                    ModifiedOn = nctsTg.ModifiedOn,
                    IsInUse = nctsTg.IsInUse,
                    TransitGuaranteeId = nctsTg.TransitGuaranteeId
                }));

            return response;
        }

        [CYRETIX.Sequoia.Service.Common.PerformanceCounters.SequoiaPerformanceCounters]
        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = true)]
        public CreateMovementGuaranteeResponse CreateMovementGuarantee(CreateMovementGuaranteeRequest request)
        {
            var credential = GetCredentialFromOperationContext(System.ServiceModel.OperationContext.Current);

            // Retrieve the movement
            INctsMovementData nctsMovement = m_DataProvider.GetNctsMovementFromMovementId(request.MovementId);

            // Update the timestamps
            nctsMovement.ModifiedOn = DateTime.Now;
            nctsMovement.ModifiedBy = credential.UserId;
            var response = new CreateMovementGuaranteeResponse()
            {
                RecordVersion = nctsMovement.RecordVersion
            };

            // Only allow this for NCTSImport Goods Movement Reference
            if (!nctsMovement.IsImportMovement())
            {
                throw new MovementGuaranteeOperationException(Resources.Strings.MovementGuarantee_GuaranteeReferenceSelectionForNCTSImportsOnly);
            }

            // Retrieve the guarantee to duplicate
            INctsMovementGuaranteeData nctsMovementGuarantee = m_DataProvider.GetNctsMovementGuarantee(request.MovementGuaranteeId);

            // If this is null, then movement guarantee not found
            if (nctsMovementGuarantee == null)
            {
                throw new MovementGuaranteeOperationException(Resources.Strings.MovementGuarantee_ActualMovementGuaranteeNotFound);
            }

            // Attempt to duplicate and return new ID
            INctsMovementGuaranteeData newNctsMovementGuarantee = m_DataProvider.DuplicateMovementGuarantee(nctsMovementGuarantee);

            response.ServerMovementGuarantee = new MovementGuaranteeDataContract();

            // Set the new ID
            response.ServerMovementGuarantee.ClientId = request.MovementGuaranteeId;
            response.ServerMovementGuarantee.ServerId = newNctsMovementGuarantee.NctsMovementGuaranteeId;

            // No information returned on errors

            return response;
        }

        /// <summary>
        /// Returns the amount which has already been allocated for the specified TransitGuarnatee
        /// </summary>
        /// <param name="request">The relevant identification of the TransitGuarantee</param>
        /// <returns>The allocated movement guarantee amount</returns>
        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetAllocatedGuaranteeAmountResponse GetAllocatedGuaranteeAmount(GetAllocatedGuaranteeAmountRequest request)
        {
            var response = new GetAllocatedGuaranteeAmountResponse();

            // Get the total allocated guarantee amount
            response.TotalAllocatedMovementGuaranteeAmount = m_DataProvider.GetTotalAllocatedMovementGuaranteeAmount(request.TransitGuaranteeId, request.MovementGuaranteeIdToExclude);

            return response;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetMovementGuaranteeResponse GetMovementGuarantee(GetMovementGuaranteeRequest request)
        {
            GetMovementGuaranteeResponse response = new GetMovementGuaranteeResponse();

            // Ensure have movement guarantee id
            if (!request.MovementGuaranteeId.HasValue)
            {
                throw new ArgumentException("Movement guarantee id is required.");
            }

            var movementGuarantee = m_DataProvider.GetMovementGuarantee(request.MovementGuaranteeId.Value);

            if (movementGuarantee != null)
            {

                response.MovementGuaranteeDetail = new CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts.MovementGuaranteeDetail()
                {
                    ConsignmentReference = movementGuarantee.GoodsMovementReference,
                    MovementGuaranteeId = movementGuarantee.MovementGuaranteeId,
                    MovementId = movementGuarantee.MovementId,
                    Vat1Percent = movementGuarantee.Vat1Percent,
                    Vat2Percent = movementGuarantee.Vat2Percent,
                    AmountInGbp = movementGuarantee.AmountInGbp,
                    EanOfPayingGha = movementGuarantee.EanOfPayingGha,
                    RecordVersion = movementGuarantee.RecordVersion,
                    TransitGuaranteeId = movementGuarantee.TransitGuaranteeId,
                    ModifiedBy = movementGuarantee.ModifiedBy
                };

                if (movementGuarantee.ModifiedOn.HasValue)
                {
                    response.MovementGuaranteeDetail.ModifiedOn = 
                        DateTime.SpecifyKind(movementGuarantee.ModifiedOn.Value, DateTimeKind.Local);
                }

                if (movementGuarantee.IsLoaded)
                {
                    response.MovementGuaranteeDetail.Alerts = movementGuarantee.Alerts;

                    response.MovementGuaranteeDetail.AlertElement = movementGuarantee.AlertElement;
                    response.MovementGuaranteeDetail.AlertItemNumber = movementGuarantee.AlertItemNumber;
                }

                var transitGuarantee = m_DataProvider.GetNctsTransitGuarantee(movementGuarantee.TransitGuaranteeId);

                if(transitGuarantee != null)
                {
                    response.TransitGuarantee = new Service.Contracts.NctsService.DataContracts.TransitGuaranteeDataContract()
                    {
                        GuaranteeReference = transitGuarantee.GuaranteeReference,
                        GuaranteeAmount = transitGuarantee.GuaranteeAmount,
                        GuaranteeReferenceCurrencyId = transitGuarantee.GuaranteeReferenceCurrencyId,
                        DetailsOfTransitGuarantee = transitGuarantee.DetailsOfTransitGuarantee,
                        ModifiedOn = transitGuarantee.ModifiedOn,
                        ModifiedBy = transitGuarantee.ModifiedBy,
                        ExpiryDate = transitGuarantee.ExpiryDate,
                        IsInUse = transitGuarantee.IsInUse,
                        TransitGuaranteeId = transitGuarantee.TransitGuaranteeId,
                    };
                }

                if (request.IncludeMovementGuaranteeItems)
                {
                    IList<IMovementGuaranteeItemData> movementGuaranteeItems =
                        m_DataProvider.GetMovementGuaranteeItemsAssociatedToMovementGuarantee(movementGuarantee.MovementGuaranteeId);

                    foreach (var movementGuaranteeItem in movementGuaranteeItems)
                    {
                        response.MovementGuaranteeItems.Add(
                            new Service.Contracts.NctsService.DataContracts.MovementGuaranteeItemDataContract()
                            {
                                ItemNumber = movementGuaranteeItem.ItemNumber,
                                MovementGuaranteeId = movementGuaranteeItem.MovementGuaranteeId,
                                PotentialAmount = movementGuaranteeItem.PotentialAmount,
                                PotentialDuty = movementGuaranteeItem.PotentialDuty,
                                PotentialOther = movementGuaranteeItem.PotentialOther,
                                PotentialVat = movementGuaranteeItem.PotentialVat,
                                MovementGuaranteeItemId = movementGuaranteeItem.MovementGuaranteeItemId,
                                RecordVersion = movementGuaranteeItem.RecordVersion
                            });
                    }
                }
            }

            return response;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetMovementGuaranteeItemsResponse GetMovementGuaranteeItems(GetMovementGuaranteeItemsRequest request)
        {
            // Create the response
            GetMovementGuaranteeItemsResponse response = new GetMovementGuaranteeItemsResponse();

            // Ensure have movement guarantee id
            if (!request.MovementGuaranteeId.HasValue)
            {
                throw new ArgumentException("Movement guarantee id is required.");
            }

            var movementGuaranteeItems =
                m_DataProvider.GetMovementGuaranteeItemsAssociatedToMovementGuarantee(request.MovementGuaranteeId.Value);

            if(movementGuaranteeItems != null)
            {
                foreach(var movementGuaranteeItem in movementGuaranteeItems)
                {
                    response.MovementGuaranteeItems.Add(
                        new Service.Contracts.NctsService.DataContracts.MovementGuaranteeItemDataContract()
                        {
                            ItemNumber = movementGuaranteeItem.ItemNumber,
                            MovementGuaranteeId = movementGuaranteeItem.MovementGuaranteeId,
                            PotentialAmount = movementGuaranteeItem.PotentialAmount,
                            PotentialDuty = movementGuaranteeItem.PotentialDuty,
                            PotentialOther = movementGuaranteeItem.PotentialOther,
                            PotentialVat = movementGuaranteeItem.PotentialVat,
                            MovementGuaranteeItemId = movementGuaranteeItem.MovementGuaranteeItemId,
                            RecordVersion = movementGuaranteeItem.RecordVersion
                        });
                }
            }

            return response;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = true)]
        public SaveMovementGuaranteeResponse SaveMovementGuarantee(SaveMovementGuaranteeRequest request)
        {
            var credential = GetCredentialFromOperationContext(System.ServiceModel.OperationContext.Current);
            var response = new SaveMovementGuaranteeResponse();

            INctsMovementData nctsMovement;

            // Prevent this method from being called if the movement is read-only
            if (m_DataProvider.MovementIsReadOnly(request.TransitGuarantee.MovementId, out nctsMovement))
            {
                throw new MovementReadOnlyException(
                    string.Format("The Movement '{0}' is read-only and cannot be modified", nctsMovement.MovementReference));
            }

            // And get declaration data
            INctsDeclarationData declarationData = m_DataProvider.GetNctsDeclarationByNctsMovementId(nctsMovement.NctsMovementId);

            // Retrieve the relevant transit guarantee data
            INctsTransitGuaranteeData transitGuaranteeOfInterest = m_DataProvider
                        .GetNctsTransitGuarantee(request.TransitGuarantee.TransitGuaranteeId);

            // Retrieve the relevant movement guarantee data
            INctsMovementGuaranteeData movementGuaranteeOfInterest = m_DataProvider
                        .GetNctsMovementGuarantee(request.MovementGuarantee.MovementGuaranteeId);

            // Check to see if the form 1 submission occurred (defined as the cancellation marker for the most recent message 
            // set being deductive)
            var messageStatusOfInterest = nctsMovement.NctsMessageSets
                    .Last(x => x.StatusIsCurrent)
                    .NctsMessageStatus;

            Nullable<decimal> potentialAmount = null;

            //check if Form 1 has been submitted
            bool isForm1Submitted = messageStatusOfInterest.GFCancellationMarker == CYRETIX.Sequoia.DataProvider.Contracts.Enums.NctsGfCancelationMarker.Deductive;

            if (request.MovementGuarantee.ManualGenerationAmount != 0 && !isForm1Submitted)
            {
                potentialAmount = request.MovementGuarantee.ManualGenerationAmount;
            }
            else if (request.MovementGuarantee.ManualGenerationAmount != movementGuaranteeOfInterest.ManualGenerationAmount)
            {
                potentialAmount = SetPotentialGuaranteeAmount(movementGuaranteeOfInterest.MapToMovementGuaranteeData());
            }

            var specialMentionOfInterest = GetSpecialMentionOfTypeCal(declarationData.Items.First().SpecialMentions
                    .Where(x => x.SpecialMentionCode == "CAL").ToList());

            if (specialMentionOfInterest == null)
            {
                CreateNewSpecialMention(declarationData.Items.First(), potentialAmount, transitGuaranteeOfInterest);
            }
            else
            {
                UpdateExistingSpecialMention(potentialAmount, specialMentionOfInterest, transitGuaranteeOfInterest);
            }

            // Overlay changes
            request.TransitGuarantee.MapNonReferenceData(transitGuaranteeOfInterest);
            request.MovementGuarantee.MapNonReferenceData(movementGuaranteeOfInterest);

            // Determine User ID
            Guid? userId = null;
            if (credential != null && credential.User != null)
            {
                userId = credential.UserId;
            }
            // Save the data
            m_DataProvider.SaveNctsTransitGuarantee(transitGuaranteeOfInterest, userId);
            m_DataProvider.SaveNctsMovementGuarantee(movementGuaranteeOfInterest);

            UpdateAssociatedMovementModifiedInformation(nctsMovement.MovementId, credential);

            // Create data contract with updated information
            response.UpdatedTransitGuaranteeData = new TransitGuaranteeDataContract()
            {
                GuaranteeReference = transitGuaranteeOfInterest.GuaranteeReference,
                GuaranteeAmount = transitGuaranteeOfInterest.GuaranteeAmount,
                GuaranteeReferenceCurrencyId = transitGuaranteeOfInterest.GuaranteeReferenceCurrencyId,
                DetailsOfTransitGuarantee = transitGuaranteeOfInterest.DetailsOfTransitGuarantee,
                ModifiedOn = transitGuaranteeOfInterest.ModifiedOn,
                ModifiedBy = transitGuaranteeOfInterest.ModifiedBy,
                ExpiryDate = transitGuaranteeOfInterest.ExpiryDate,
                RecordVersion = transitGuaranteeOfInterest.RecordVersion,
                IsInUse = transitGuaranteeOfInterest.IsInUse,
                TransitGuaranteeId = transitGuaranteeOfInterest.TransitGuaranteeId,
            };

            return response;
        }

        #region Business Rule Helpers

        private void UpdateExistingSpecialMention(Nullable<decimal> potentialAmount,  INctsSpecialMentionData specialMentionOfInterest, INctsTransitGuaranteeData nctsTransitGuarantee)
        {
                // Do nothing if there is no potential amount
                if (potentialAmount == null || potentialAmount == 0.0m)
                {
                    return;
                }

                // Perform checking to see if the involved information has changed before saving
                if (HasGuaranteeReferenceChangedSinceLastSave(nctsTransitGuarantee.GuaranteeReference, specialMentionOfInterest.AdditionalInformation))
                {
                    specialMentionOfInterest.AdditionalInformation = potentialAmount.Value.ToString("N2") + "GBP" + nctsTransitGuarantee.GuaranteeReference;
                    m_DataProvider.SaveSpecialMention(specialMentionOfInterest);
                }
        }

        private bool HasGuaranteeReferenceChangedSinceLastSave(string guaranteeReference, string additionalInformation)
        {
            // Determine if the referefence is in the given string -- as a result, has it changed?
            return additionalInformation.Contains(guaranteeReference);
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

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = true)]
        public DeleteMovementGuaranteeResponse DeleteMovementGuarantee(DeleteMovementGuaranteeRequest request)
        {
            // Retrieve the data
            var movementGuarantee = m_DataProvider.GetNctsMovementGuarantee(request.MovementGuaranteeId);
            var declaration = m_DataProvider.GetNctsDeclaration(movementGuarantee.NctsMovementId);
            var movement = movementGuarantee.NctsMovement;

            // If the movement is a manual movement, we need to duplicate the used transit guarantee and inject it back into 
            // the movement
            if (movement.NctsEntryType.NctsEntryCode == "MAN")
            {
                INctsTransitGuaranteeData duplicateTransitGuarantee = m_DataProvider.DuplicateTransitGuarantee(movementGuarantee.NctsTransitGuarantee);

                m_DataProvider.AttachNewTransitGuaranteeToMovementGuarantee(movementGuarantee.MovementGuaranteeId, 
                    duplicateTransitGuarantee.TransitGuaranteeId);
            }
            else
            {
                DeleteSpecialMentionOnDeclarationItemOne(declaration, movementGuarantee.MapToMovementGuaranteeData());
            }

            m_DataProvider.DeleteMovementGuaranteeItemsAssociatedToMovementGuarantee(movementGuarantee.MovementGuaranteeId);
            m_DataProvider.DeleteMovementGuaranteeDueDatePayment(movementGuarantee.MovementGuaranteeId);
            m_DataProvider.DeleteNormalMovementGuarantee(movementGuarantee.MovementGuaranteeId);

            // Finally, remove set the movement status to default 
            if (movement.GetLatestNctsMessageSetFormType() == Common.Domain.Enums.NctsMessageFormType.Form1)
            {
                m_DataProvider.DeleteNctsMovement(movement.NctsMovementId);
			}
            else // Otherwise, it should be form 2, 3 or 6 in a set
            {
                var nctsMovement = m_DataProvider.GetNctsMovementFromMovementId(movementGuarantee.MovementId);

                m_DataProvider.SetMovementGuaranteeId(nctsMovement.NctsMovementId, null);

                // and create a history table entry
                m_DataProvider.InsertNctsMovementHistory(new NctsMovementHistoryData { 
                    // ReSharper disable once PossibleInvalidOperationException
                    MessageJobId = 
                    // ReSharper disable once PossibleInvalidOperationException
                    m_DataProvider.GetNctsMovementSet(
                            // ReSharper disable once PossibleInvalidOperationException
                            m_DataProvider.GetNctsMovement(nctsMovement.NctsMessageSetId.Value).NctsMessageSetId.Value)
                                    .NctsMovements.Where(x => x.StatusIsCurrent == true) // ReSharper disable once PossibleInvalidOperationException
                                    .First().NctsMessageStatus.MessageJobId.Value,
                    NctsMovementId = movementGuarantee.NctsMovement.NctsMovementId,
                    MovementReference = movementGuarantee.NctsMovement.MovementReference,
                    Created = movementGuarantee.NctsMovement.CreatedOn,
                    HasBeenProcessed = true
                });

            }

            return new DeleteMovementGuaranteeResponse();
        }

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

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = true)]
        public RecordMovementStatusHistoryResponse RecordMovementStatusHistory(RecordMovementStatusHistoryRequest request)
        {
            RecordMovementStatusHistoryResponse response = new RecordMovementStatusHistoryResponse();

            // Use credentials to determine ModifiedBy
            var credential = GetCredentialFromOperationContext(System.ServiceModel.OperationContext.Current);

            var nctsMovementHistory = new NctsMovementHistoryData()
            {
                MessageJobId = request.MessageJobId,
                NctsMovementId = request.NctsMovementId,
                ModifiedBy = credential.UserId,
                MovementReference = request.MovementReference,
                Created = DateTime.Now,
                OfflineCreationDate = request.OfflineCreationDate
            };

            m_DataProvider.InsertNctsMovementHistory(nctsMovementHistory);

            return response;
        }
    }
}

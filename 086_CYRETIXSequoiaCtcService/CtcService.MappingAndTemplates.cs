/*
 * Shared helpers for the CTC service partial class. They resolve the user a TAD report is produced
 * for, serialise report reference data onto a message queue, overlay locally stored party account
 * ids onto declarations and house consignments, and validate declaration and arrival templates.
 * The mapping helpers change the domain entities passed to them in place by writing
 * AssociatedAccountId values. The house-level mapper serves both declaration and template mapping.
 * Both template validators run commit validation up to error level and turn any errors into typed
 * faults carrying only the error messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
using Microsoft.Practices.Unity;
using CYRETIX.Common;
using IReportReferenceData = CYRETIX.Sequoia.Common.Domain.Entities.PrintService.IReportReferenceData;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;
using ValidationError = CYRETIX.Sequoia.Common.Domain.Validation.ValidationError;
using ValidationLevel = CYRETIX.Sequoia.Common.Domain.Validation.ValidationLevel;
using ValidationMode = CYRETIX.Sequoia.Common.Domain.Validation.ValidationMode;
using ValidationType = CYRETIX.Sequoia.Common.Domain.Validation.ValidationType;

namespace CYRETIX.Sequoia.CtcService
{

    /// <summary>
    /// Implementation of the CTC service functionality
    /// </summary>
    public partial class CtcService : ICtcService
    {
        #region Methods

        /// <summary>
        ///   Returns a user based on the details of the operation context from incoming request
        /// </summary>
        /// <param name = "ctcDeclaration">
        ///   The ctc Declaration
        /// </param>
        /// <returns>
        ///   Full info of a user
        /// </returns>
        private IUserInformation GetUserContext(
            ICtcDeclarationData ctcDeclaration)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "About to attempt to apply user context to the TAD report for declaration with LRN: [{0}]",
                    ctcDeclaration.LocalReferenceNumber));

            ICredential credential = GetCredentialFromOperationContext(
                OperationContext.Current);

            // The current call's credential takes priority. The declaration's ModifiedBy is used
            // only without a credential, and with neither an InvalidOperationException stops
            // report generation.
            Guid? userId = credential?.UserId;

            if (!userId.HasValue)
            {
                userId = ctcDeclaration.ModifiedBy;
                if (!userId.HasValue)
                {
                    Logger.Error(
                        x =>
                        x.Message(
                            "Unable to obtain user context to generate a TAD report for CTC declaration with LRN: [{0}]",
                            ctcDeclaration.LocalReferenceNumber));
                    throw new InvalidOperationException("Unable to obtain user context to generate TAD report");
                }

                userId = ctcDeclaration.ModifiedBy.Value;
            }

            Logger.Debug(
                x =>
                x.Message(
                    "Retrieving the logged on user ID: [{0}]",
                    userId));

            // A user id the user service cannot resolve also throws, so a successful return never
            // yields a null user.
            IUserInformation userInfo = UserServiceClient.GetUserInformationById(
                userId.Value);

            if (userInfo == null)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "Unable to retrieve user with ID: [{0}]",
                        userId));
                throw new InvalidOperationException("User service did not provide a user with ID: [" + userId.Value + "]");
            }

            Logger.Debug(
                x =>
                x.Message(
                    "Successfully obtained a user with user ID: [{0}]. " +
                    "This user will be set as the report context",
                    userInfo.Id));
            return userInfo;
        }

        /// <summary>
        /// Serialise the data and send it to the report engine service to process
        /// </summary>
        /// <param name="referenceData">
        /// The reference data
        /// </param>
        private void SerialiseAndSendReferenceData(IReportReferenceData referenceData)
        {
            // The DTO is built and binary serialised outside the try, so a failure there reaches
            // the caller, unlike queue failures below.
            var serializedData = referenceData
                .ToDto()
                .BinarySerializeObject();

            try
            {
                // An empty queue setting is thrown inside the try and lands in the catch. It is
                // logged, and the report is not sent, with no error returned to the caller.
                string queueName = Properties.Settings.Default.ReportEngineQueueName;
                if (string.IsNullOrEmpty(queueName))
                {
                    throw new InvalidOperationException("No queue name defined");
                }

                Logger.Debug("About to create posting queue");
                // A new posting queue wrapper is created for every send, using the configured
                // queue name.
                MessageQueueWrapper<byte[]> postingQueue =
                    MessageQueueWrapper<byte[]>.CreatePostingQueue(queueName);
                Logger.Debug("About to send serialised rerefernce data in message queue");
                postingQueue.Send(serializedData);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the exception is not rethrown, so
                // callers such as ProcessTadReport cannot tell a send failed.
                Logger.Error(x => x.Message("An unexpected error occurred {0}", ex.Message));
            }
        }

        /// <summary>
        /// Get the report user role
        /// </summary>
        /// <param name="userInfo">
        /// The user info
        /// </param>
        /// <returns>
        /// The <see cref="IUserRoleInformation"/>.
        /// </returns>
        private IUserRoleInformation GetUserReportRole(
            IUserInformation userInfo)
        {
            // Returns the first role whose RoleTypeKey equals "NC" ignoring case. It returns null
            // when the user has no role information or no such role, and callers handle that null
            // with null-conditionals.
            return userInfo.RoleInformation?.FirstOrDefault(x => x.RoleTypeKey.Equals("NC", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Maps party details sent by the client to the domain house consignments
        /// </summary>
        /// <param name="domainHouses">
        /// The domain houses.
        /// </param>
        /// <param name="houseConsignmentData">
        /// The ctc house consignment data.
        /// </param>
        private static void MapCtcDeclarationDataToDomainHouseParties(List<ICtcHouseConsignment> domainHouses, ICtcDeclarationHouseData houseConsignmentData)
        {
            // First throws when no domain house has a SequenceNumber equal to the stored
            // HouseNumber, aborting the rest of the mapping for this and any later houses.
            var domainHouseConsignment = domainHouses.First(x => x.SequenceNumber == houseConsignmentData.HouseNumber);

            // A null stored id leaves the existing party link untouched, the same rule as the
            // declaration-level parties.
            if (houseConsignmentData.ConsigneeAccountId != null)
            {
                domainHouseConsignment.Consignee.AssociatedAccountId = houseConsignmentData.ConsigneeAccountId;
            }

            if (houseConsignmentData.ConsignorAccountId != null)
            {
                domainHouseConsignment.Consignor.AssociatedAccountId = houseConsignmentData.ConsignorAccountId;
            }

            // A domain house without items skips item mapping, while the party links set above are
            // kept.
            if (domainHouseConsignment.Items == null || !domainHouseConsignment.Items.Any())
            {
                Logger.Debug(x => x.Message("No CTC declaration house consignments found"));
                return;
            }

            // Example: a stored item with DeclarationGoodsItemNumber 3 and ConsigneeId G sets G on
            // the domain item numbered 3. A number missing from the domain house throws from
            // First. Unlike the house-level ids, ConsigneeId is assigned even when null.
            foreach (ICtcHouseConsignmentItemData ctcHouseConsignmentItemData in houseConsignmentData.HouseConsignmentItems)
            {
                var domainDeclarationItem =
                    domainHouseConsignment.Items.First(x => x.DeclarationGoodsItemNumber == ctcHouseConsignmentItemData.DeclarationGoodsItemNumber);

                domainDeclarationItem.Consignee.AssociatedAccountId = ctcHouseConsignmentItemData.ConsigneeId;
            }
        }

        /// <summary>
        /// Map locally stored data to CTC declaration
        /// </summary>
        /// <param name="declarationDomain">
        /// The declaration Domain
        /// </param>
        private void MapLocallyStoredDataToCtcDeclaration(ICtcDeclaration declarationDomain)
        {
            // Looked up by the natural key of LRN plus trader reference. Without a match the
            // declaration, including its Id, is left unchanged.
            var localStoredCtcDeclaration = m_DataProvider.GetCtcDeclarationByNaturalKey(
                    declarationDomain.LocalReferenceNumber,
                    declarationDomain.TraderReference);

            if (localStoredCtcDeclaration == null)
            {
                Logger.Debug(x => x.Message(
                    "No local data was found for CTC declaration with LRN: [{0}]",
                    declarationDomain.LocalReferenceNumber));
                return;
            }

            #region Set the declaration id so this declaration can be identified

            // The id is set before any party mapping, so it is present even if a later step
            // returns early or throws.
            declarationDomain.Id = localStoredCtcDeclaration.CtcDeclarationId;

            #endregion

            #region Update the declaration with the TIR holder

            // Each stored account id below overwrites a party link only when it is non-null, so
            // missing local data never clears links already on the declaration.
            if (localStoredCtcDeclaration.TirHolderAccountId != null)
            {
                declarationDomain.TirHolder.AssociatedAccountId = localStoredCtcDeclaration.TirHolderAccountId;
            }

            // ReSharper disable once InvertIf
            if (localStoredCtcDeclaration.HolderOfTransitProcedureAccountId != null)
            {
                // Update the TIR holder info for the summary report
                declarationDomain.TirHolder.PartyInformation.AssociatedAccountId =
                    localStoredCtcDeclaration.HolderOfTransitProcedureAccountId;
            }

            #endregion

            #region Update the declaration with the Representative

            if (localStoredCtcDeclaration.RepresentativeAccountId != null)
            {
                declarationDomain.Representative.AssociatedAccountId = localStoredCtcDeclaration.RepresentativeAccountId;
            }

            #endregion
            
            #region Update the declaration with the Consignee

            if (localStoredCtcDeclaration.ConsigneeAccountId != null)
            {
                declarationDomain.Consignment.Consignee.AssociatedAccountId =
                    localStoredCtcDeclaration.ConsigneeAccountId;
            }

            if (localStoredCtcDeclaration.ConsignorAccountId != null)
            {
                declarationDomain.Consignment.Consignor.AssociatedAccountId =
                    localStoredCtcDeclaration.ConsignorAccountId;
            }

            if (localStoredCtcDeclaration.CarrierAccountId != null)
            {
                declarationDomain.Consignment.CarrierAccountId = localStoredCtcDeclaration.CarrierAccountId;
            }

            #endregion

            #region Set the house consignment party associated accounts

            // A null house list ends the mapping after the top-level parties; an empty list simply
            // loops zero times.
            if (localStoredCtcDeclaration.HouseConsignments == null)
            {
                return;
            }
                
            foreach (ICtcDeclarationHouseData ctcDeclarationData in localStoredCtcDeclaration.HouseConsignments)
            {
                // Each stored house must match a domain house by number, otherwise the house
                // mapper throws and the remaining houses are not mapped.
                MapCtcDeclarationDataToDomainHouseParties(declarationDomain.HouseConsignments, ctcDeclarationData);
            }

            #endregion
        }

        /// <summary>
        /// Validates that the CTC declaration template is correct
        /// </summary>
        /// <param name="ctcDeclarationTemplate">
        /// Ctc Declaration Template
        /// </param>
        /// <exception cref="FaultException">
        /// Fault containing any information regarding validation errors
        /// </exception>
        private static void ValidateDeclarationTemplate(ICtcDeclarationTemplate ctcDeclarationTemplate)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "About to validate CTC declaration template with Name: [{0}]",
                    ctcDeclarationTemplate.Name));

            // ToList materialises the errors once, so the Any check and the Select below do not
            // run validation a second time.
            var validationErrors =
                ctcDeclarationTemplate.Validate(
                    new ValidationContext
                        {
                            ValidationLevel = ValidationLevel.Error,
                            ValidationMode = ValidationMode.UpToSpecifiedLevel,
                            ValidationType = ValidationType.Commit
                        }).ToList();

            if (validationErrors.Any())
            {
                Logger.Debug(
                    x =>
                    x.Message(
                        "Validation errors occurred"));
                // Only the error messages travel in the fault; other details on each
                // ValidationError are dropped.
                throw new FaultException<CtcDeclarationTemplateValidationFault>(
                    new CtcDeclarationTemplateValidationFault
                        {
                            ValidationErrors = validationErrors.Select(x => x.ErrorMessage).ToList()
                        });
            }
        }

        /// <summary>
        /// Validates that the CTC arrival template is correct
        /// </summary>
        /// <param name="ctcArrivalTemplate">
        /// Ctc Arrival Template
        /// </param>
        /// <exception cref="FaultException">
        /// Fault containing any information regarding validation errors
        /// </exception>
        private static void ValidateArrivalTemplate(ICtcArrivalTemplate ctcArrivalTemplate)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "About to validate CTC arrival template with Name: [{0}]",
                    ctcArrivalTemplate.Name));

            // Uses the same validation context and error handling as the declaration template
            // check, but raises an arrival template fault.
            var validationErrors =
                ctcArrivalTemplate.Validate(
                    new ValidationContext
                        {
                            ValidationLevel = ValidationLevel.Error,
                            ValidationMode = ValidationMode.UpToSpecifiedLevel,
                            ValidationType = ValidationType.Commit
                        }).ToList();

            if (validationErrors.Any())
            {
                Logger.Debug(
                    x =>
                    x.Message(
                        "Validation errors occurred"));
                // The fault carries one message per validation error in the order Validate
                // returned them.
                throw new FaultException<CtcArrivalTemplateValidationFault>(
                    new CtcArrivalTemplateValidationFault
                        {
                            ValidationErrors = validationErrors.Select(x => x.ErrorMessage).ToList()
                        });
            }
        }
        #endregion
    }
}

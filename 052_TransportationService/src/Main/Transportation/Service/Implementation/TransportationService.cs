namespace CYRETIX.Sequoia.TransportationService
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.Transactions;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.AopPatterns.CompositeTransaction;
    using CYRETIX.Sequoia.Common.Domain.Entities.Customer;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Inventory;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Organisation;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Exceptions;
    using CYRETIX.Sequoia.Common.Domain.Exceptions.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Reports;
    using CYRETIX.Sequoia.Common.Domain.Services;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper;
    using CYRETIX.Sequoia.Common.Exceptions;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.Service.Common;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Converters;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
    using CYRETIX.Sequoia.TransportationService.DataProviders;
    using CYRETIX.Sequoia.TransportationService.Domain.Events;
    using Omu.ValueInjecter;

    /// <summary>
    /// Class TransportService. Responsible for offering the functionality of the Transportation
    /// Service.
    /// </summary>
    public partial class TransportService : ITransportationService
    {
        #region -- ITransportationService Operations methods --

        /// <summary>
        /// Saves a VehicleRegistration
        /// </summary>
        /// <param name="request">
        /// The incoming request that contains the SaveVehicleRegistrationRequest.
        /// </param>
        /// <returns>
        /// The <see cref="SaveVehicleRegistrationResponse"/>.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveVehicleRegistrationResponse SaveVehicleRegistration(SaveVehicleRegistrationRequest request)
        {
            Logger.Info(x => x.Message("Request received for method [SaveVehicleRegistration]"));

            VehicleRegistrationValidationResult validationResponse;
            VehicleRegistrationSavingResult savingResponse;
            IVehicleRegistration registrationToSave;

            Logger.Info(x => x.Message("Map the Vehicle Registration DTO to the Vehicle Registration"));
            registrationToSave = DomainEntityMapper.Instance.MapFromDataContract(request.VehicleRegistrationDto);
            registrationToSave.ConcurrencyToken = request.VehicleRegistrationDto.ConcurrencyToken;
            Logger.Info(x => x.Message("Vehicle Registration mapped successfully for method [SaveVehicleRegistration]"));

            // Validate the Vehicle Registration Request
            Logger.Info(x => x.Message("Validating the Vehicle Registration"));
            validationResponse = ValidateMethods.Validate<IVehicleRegistration, VehicleRegistrationValidationFault>(
                registrationToSave, 
                ValidationType.FullValidation);

            // Save the Vehicle Registration Request
            if (validationResponse.Success)
            {
                try
                {
                    Logger.Info(x => x.Message("Validation complete, beginning save"));

                    var transportationDataProvider = DataProviderTransportationFactory.GetTransportationDataProvider();
                    savingResponse = transportationDataProvider.SaveVehicleRegistration(registrationToSave);

                    Logger.Info(x => x.Message("Interacting with the services"));
                    var credential = GetCredentialFromOperationContext(OperationContext.Current);
                    var entityId =
                        this.EntityLinkingService.GetParentOrganisationOrSiteForProcess(
                            this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(savingResponse.VehicleRegistration));

                    var user = this.GetUserData(credential);
                    var role = GetRoleData(user);

                    if (role == null)
                    {
                        throw new ApplicationException("Role is null");
                    }

                    var userReportInfo = new UserReportInfo
                    {
                        Created = DateTime.Now,
                        EntityType = entityId.EntityType,
                        UserId = user.Id,
                        UserName = user.FirstName + " " + user.Surname,
                        UserRole = role.RoleTypeKey,
                        UserRegion = role.Region,
                        UserArea = role.Area,
                        UserOrganisation = role.Enterprise,
                        UserSite = role.Site
                    };

                    var oceanDocumentationConfiguration =
                        this.GetMappedOceanDocumentationConfiguration(savingResponse.EnterpriseOceanDocumentationConfiguration, savingResponse.SiteOceanDocumentationConfiguration);

                    // Publish the information about this Vehicle Registration for tracking
                    this.PublishInfoForTracking(
                        oceanDocumentationConfiguration.ProcessOceanDocumentationValidity,
                        savingResponse.VehicleRegistration,
                        userReportInfo);
                }
                catch (SequoiaConcurrencyException concurrencyException)
                {
                    Logger.Error(
                        x => x.Message("A Concurrency Exception has occured when attempting to save {0}", registrationToSave.Customer.Name),
                        concurrencyException);
                    throw new TransportationConcurrencyException(EntityType.VehicleRegistration);
                }
                catch (ValidationException ex)
                {
                    Logger.Error(x => x.Message("Save Greenwood Request has failed"), ex);
                    throw new BusinessException(EntityType.VehicleRegistration, ex);
                }
            }
            else
            {
                // We shuold never really get here. When validating in the FE, the validation rules would be the same. But as a fail safe, we put this in.
                Logger.Error(x => x.Message("Saving Aborted because validation has failed."));
                throw new SequoiaMethodValidationException(validationResponse.ValidationDataTransferObject);
            }

            if (registrationToSave.Parent.EntityType == EntityType.Site)
            {
                return new SaveVehicleRegistrationResponse { VehicleRegistrationDto = VehicleRegistrationConverter.ConvertEntityToProcessContractDto(savingResponse.VehicleRegistration) };
            }

            return new SaveVehicleRegistrationResponse { VehicleRegistrationDto = VehicleRegistrationConverter.ConvertEntityToContractDto(savingResponse.VehicleRegistration) };
        }

        /// <summary>
        /// Deletes a Vehicle Registration
        /// </summary>
        /// <param name="request">The DeleteRequest object containign the request</param>
        /// <returns>A DeleteVehicleRegistrationResponse.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteVehicleRegistrationResponse DeleteVehicleRegistration(DeleteVehicleRegistrationRequest request)
        {
            Logger.Info(x => x.Message("Request received for method [DeleteVehicleRegistration]"));

            var transportationDataProvider = DataProviderTransportationFactory.GetTransportationDataProvider();

            VehicleRegistrationValidationResult validationResponse = ValidateMethods.Validate<IVehicleRegistration, VehicleRegistrationValidationFault>(
                request.VehicleRegistrationDto.Map<VehicleRegistrationDto, IVehicleRegistration>(), 
                ValidationType.DeleteValidation);

            if (validationResponse.Success)
            {
                transportationDataProvider.DeleteVehicleRegistration(request.VehicleRegistrationDto.Id);
            }
            else
            {
                // We shuold never really get here. When validating in the FE, the validation rules would be the same. But as a fail safe, we put this in.
                Logger.Error(x => x.Message("Deleting Aborted because validation has failed."));
                throw new SequoiaMethodValidationException(validationResponse.ValidationDataTransferObject);
            }

            return new DeleteVehicleRegistrationResponse();
        }

        /// <summary>
        /// Gets a Driver Identification Types
        /// </summary>
        /// <param name="request">
        /// The incoming request that contains the GetDriverIdentificationTypesRequest.
        /// </param>
        /// <returns>
        /// The <see cref="GetDriverIdentificationTypesResponse"/>.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDriverIdentificationTypesResponse GetDriverIdentificationTypes(GetDriverIdentificationTypesRequest request)
        {
            Logger.Info(x => x.Message("Request received for method [GetDriverIdentificationTypes]"));

            var dataProvider = DataProviderTransportationFactory.GetDriverIdentificationTypeDataProvider();

            var dataProviderResponse = dataProvider.GetDriverIdentificationTypes(new DriverIdentificationTypeQuery());

            return new GetDriverIdentificationTypesResponse
            {
                DriverIdentificationTypeDtos = dataProviderResponse.DriverIdentificationTypes
                    .Map<IDriverIdentificationType, DriverIdentificationTypeDto>().ToArray() 
            };
        }

        /// <summary>
        /// Generates the Collection Note report.
        /// </summary>
        /// <param name="collectionNote">The collection note.</param>
        /// <param name="roleTypeKey">The Role Type to use when creating the report object.</param>
        /// <param name="suppressPrint">If true, the client will not be informed when the report is ready for print.</param>
        private void GeneratePrintCollectionNote(ICollectionNote collectionNote, string roleTypeKey, bool suppressPrint)
        {
            Logger.Debug(x => x.Message("Validating CollectionNote"));
            var validationResponse =
                ValidateMethods.Validate<ICollectionNote, CollectionNoteValidationFault>(collectionNote, ValidationType.FullValidation, suppressPrint ? "Generate Collection Note Validation" : "Print Collection Note Validation");

            Logger.Debug(x => x.Message(string.Format("Invoking Entity Linking service to get Parent of Collection Note ID [{0}]", collectionNote.Id)));
            var parentLink = this.EntityLinkingService.GetParentAssociatedToCollectionNote(this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(collectionNote));
            collectionNote.Parent = parentLink;

            Logger.Debug(x => x.Message("Fetching user information"));
            UserReportInfo userInfo;
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            userInfo = this.GetUserInfo(credential, roleTypeKey);

            Logger.Debug(x => x.Message("Populating Data Object"));
            CollectionNoteReportData reportData = new ReportPopulators.CollectionNoteReportPopulator().PopulateReportObject(collectionNote);

            var reportInfo = new ReportInfo
            {
                DataSource = reportData,
                ReportName = "CollectionNote",
                SuppressPrint = suppressPrint
            };

            this.SerialiseAndSendReferenceData(new ReportReferenceDataGenerator(this.m_DomainEntitiesProvider).BuildReferenceData(userInfo, reportInfo));
        }

        /// <summary>
        /// Generates the Delivery Note report.
        /// </summary>
        /// <param name="deliveryNote">The delivery note.</param>
        /// <param name="roleTypeKey">The Role Type to use when creating the report object.</param>
        /// <param name="suppressPrint">If true, the client will not be informed when the report is ready for print.</param>
        private void GeneratePrintDeliveryNote(IDeliveryNote deliveryNote, string roleTypeKey, bool suppressPrint)
        {
            Logger.Debug(x => x.Message("Validating DeliveryNote"));
            var validationResponse =
                ValidateMethods.Validate<IDeliveryNote, DeliveryNoteValidationFault>(deliveryNote, ValidationType.FullValidation, suppressPrint ? "Generate Delivery Note Validation" : "Print Delivery Note Validation");

            Logger.Debug(x => x.Message(string.Format("Invoking Entity Linking service to get Parent of Delivery Note ID [{0}]", deliveryNote.Id)));
            var parentLink = this.EntityLinkingService.GetParentAssociatedToDeliveryNote(this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(deliveryNote));
            deliveryNote.Parent = parentLink;

            Logger.Debug(x => x.Message("Fetching user information"));
            UserReportInfo userInfo;
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            userInfo = this.GetUserInfo(credential, roleTypeKey);

            Logger.Debug(x => x.Message("Populating Data Object"));
            DeliveryNoteReportData reportData = new ReportPopulators.DeliveryNoteReportPopulator().PopulateReportObject(deliveryNote);

            var reportInfo = new ReportInfo
            {
                DataSource = reportData,
                ReportName = "DeliveryNote",
                SuppressPrint = suppressPrint
            };

            this.SerialiseAndSendReferenceData(new ReportReferenceDataGenerator(this.m_DomainEntitiesProvider).BuildReferenceData(userInfo, reportInfo));
        }

        #endregion

        #region -- Helper Methods --

        /// <summary>
        /// Gets the mapped ocean documentation configuration.
        /// </summary>
        /// <param name="enterpriseOceanDocumentationConfiguration">The enterprise ocean documentation configuration.</param>
        /// <param name="siteOceanDocumentationConfiguration">The site ocean documentation configuration.</param>
        /// <returns>The ocean documentation configuration dto.</returns>
        private OceanDocumentationConfigurationDto GetMappedOceanDocumentationConfiguration(
            IEnterpriseOceanDocumentationConfiguration enterpriseOceanDocumentationConfiguration,
            ISiteOceanDocumentationConfiguration siteOceanDocumentationConfiguration)
        {
            OceanDocumentationConfigurationDto oceanDocumentationConfiguration = new OceanDocumentationConfigurationDto();

            if (enterpriseOceanDocumentationConfiguration != null)
            {
                oceanDocumentationConfiguration.InjectFrom(enterpriseOceanDocumentationConfiguration);
            }

            if (siteOceanDocumentationConfiguration != null)
            {
                oceanDocumentationConfiguration.InjectFrom(siteOceanDocumentationConfiguration);
            }

            return oceanDocumentationConfiguration;
        }

        /// <summary>
        /// Gets the user data.
        /// </summary>
        /// <param name="credential">
        /// The credential containing the user details for which we want the data. 
        /// </param>
        /// <returns>
        /// The <see cref="IUserInformation"/>.
        /// </returns>
        private IUserInformation GetUserData(ICredential credential)
        {
            Logger.Debug(x => x.Message("Retrieving the logged on user ID: [{0}]", credential.UserId));
            var userInfo = this.UserService.GetUserInformationById(credential.UserId);

            if (userInfo == null)
            {
                Logger.Error(x => x.Message("Unable to retrveive user ID"));
                return null;
            }

            return userInfo;
        }

        /// <summary>
        /// Gets the role data.
        /// </summary>
        /// <param name="userInfo">
        /// The user information for which we want to return the corresponding role information
        /// </param>
        /// <returns>
        /// The <see cref="IUserRoleInformation"/>.
        /// </returns>
        private IUserRoleInformation GetRoleData(IUserInformation userInfo)
        {
            Logger.Debug(x => x.Message("About to retrieve role information for user: [{0}]", userInfo.UserName));
            var roleInfo = userInfo.RoleInformation == null ? null : userInfo.RoleInformation.FirstOrDefault(
                x => x.RoleTypeKey.Equals("EA", StringComparison.InvariantCultureIgnoreCase));
            if (roleInfo == null)
            {
                Logger.Error(x => x.Message("Unable to retrveive role"));
                return null;
            }

            return roleInfo;
        }

        #endregion
    }
}

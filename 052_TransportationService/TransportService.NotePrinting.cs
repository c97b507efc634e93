namespace CYRETIX.Sequoia.TransportationService
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.Transactions;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Reports;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.Service.Common;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
    using Omu.ValueInjecter;

    /// <summary>
    /// Class TransportService. Responsible for offering the functionality of the Transportation
    /// Service.
    /// </summary>
    public partial class TransportService : ITransportationService
    {
        #region -- ITransportationService Operations methods --

        // SaveVehicleRegistration: another version; the copy that builds is in TransportService.VehiclesAndDrivers.cs.

        // DeleteVehicleRegistration: another version; the copy that builds is in TransportService.VehiclesAndDrivers.cs.

        // GetDriverIdentificationTypes: another version; the copy that builds is in TransportService.VehiclesAndDrivers.cs.

        /// <summary>
        /// Generates the Collection Note report.
        /// </summary>
        /// <param name="collectionNote">The collection note.</param>
        /// <param name="roleTypeKey">The Role Type to use when creating the report object.</param>
        /// <param name="suppressPrint">If true, the client will not be informed when the report is ready for print.</param>
        private void GeneratePrintCollectionNote(ICollectionNote collectionNote, string roleTypeKey, bool suppressPrint)
        {
            Logger.Debug(x => x.Message("Validating CollectionNote"));
            ValidateMethods.Validate<ICollectionNote, CollectionNoteValidationFault>(collectionNote, ValidationType.Commit, suppressPrint ? "Generate Collection Note Validation" : "Print Collection Note Validation");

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

            SerialiseAndSendReferenceData(new ReportReferenceDataGenerator(this.m_DomainEntitiesProvider).BuildReferenceData(userInfo, reportInfo));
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
            ValidateMethods.Validate<IDeliveryNote, DeliveryNoteValidationFault>(deliveryNote, ValidationType.Commit, suppressPrint ? "Generate Delivery Note Validation" : "Print Delivery Note Validation");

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

            SerialiseAndSendReferenceData(new ReportReferenceDataGenerator(this.m_DomainEntitiesProvider).BuildReferenceData(userInfo, reportInfo));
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

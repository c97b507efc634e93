/*
 * Adds a warehouse authorisation document to the first declaration item when the warehouse
 * identity is set, using configuration fetched from the customs warehousing service. Manage
 * subscribes to the declaration's PropertyChanged only when custom warehousing is enabled for the
 * user, and TearDown removes that subscription. On each non-empty WarehouseIdentity change, the
 * handler does nothing if the first item already carries a C517, C518 or C519 entry. Otherwise it
 * fetches the configuration, maps its warehouse type to one of those codes and adds an entry
 * holding the authorisation number. Service failures are logged and treated the same as missing
 * configuration.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class WarehouseAuthorisationManager : IWarehouseAuthorisationManager
    {
        private CdsDeclarationViewObject m_ViewObject;
        private readonly ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found by reflection
        /// when the class is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public WarehouseAuthorisationManager(ICustomsWarehousingServiceClient customsWarehousingServiceClient, IUserInfoService userInfoService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_CustomsWarehousingServiceClient = customsWarehousingServiceClient;
            m_UserInfoService = userInfoService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (!m_UserInfoService.IsCustomWarehousingEnabled())
            {
                return;
            }

            // The view object is stored only when the feature is enabled, so after the early
            // return m_ViewObject stays null and TearDown has nothing to unsubscribe.
            m_ViewObject = viewObject;
            m_ViewObject.PropertyChanged += WarehouseChangedHandler;
        }

        private void WarehouseChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Ignores changes to other properties and a cleared identity; emptying the identity
            // removes nothing from the first item.
            if (e.PropertyName != "WarehouseIdentity" || string.IsNullOrEmpty(m_ViewObject.WarehouseIdentity))
            {
                return;
            }

            // This check runs before the service call, so no request is made when any of the three
            // codes is already present on the first item.
            if (FirstItemAlreadyHasAuthorisationDocument())
            {
                return; // Users might have manually added documents to the first item
            }

            Logger.Debug(x => x.Message("Calling Customs Warehousing service to get warehouse authorisation configuration for authorisation:[{0}]", m_ViewObject.WarehouseIdentity));

            IAuthorisation cdsAuthorisationConfiguration = null;

            // Any exception from the service call is caught and logged, leaving the configuration
            // null so the handler returns quietly below.
            try
            {
                cdsAuthorisationConfiguration = m_CustomsWarehousingServiceClient.GetWarehouseAuthorisationConfiguration(m_ViewObject.WarehouseIdentity);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occurred when retrieving warehouse authorisation configuration for warehouse identity:[{0}]", m_ViewObject.WarehouseIdentity).Exception(ex));
            }

            // A configuration without an authorisation number is handled exactly like no
            // configuration.
            if (cdsAuthorisationConfiguration == null || string.IsNullOrEmpty(cdsAuthorisationConfiguration.CdsAuthorisationNumber))
            {
                return; // Use the declaration from CRM if MMC config is not present
            }
                
            SetCdsAuthorisationOnFirstItemPreviousDocument(cdsAuthorisationConfiguration);
        }

        private bool FirstItemAlreadyHasAuthorisationDocument()
        {
            // Reads Items[0], so the declaration must have at least one item when the identity
            // changes; the code match here ignores case.
            return m_ViewObject.Items[0].DocumentCertificateAuthorisationReferences.Any(x => "C517".Equals(x.Type, StringComparison.OrdinalIgnoreCase) || "C518".Equals(x.Type, StringComparison.OrdinalIgnoreCase) || "C519".Equals(x.Type, StringComparison.OrdinalIgnoreCase));
        }

        private void SetCdsAuthorisationOnFirstItemPreviousDocument(IAuthorisation cdsAuthorisationConfiguration)
        {
            string documentType;

            // Example: an Epz warehouse type gives C518. Any other type throws
            // ArgumentOutOfRangeException, which is raised outside the try block and so propagates
            // out of the PropertyChanged handler.
            switch (cdsAuthorisationConfiguration.WarehouseType)
            {
                case WarehouseType.Cfs:
                    documentType = "C517";
                    break;
                case WarehouseType.Epz:
                    documentType = "C518";
                    break;
                case WarehouseType.FreeZone:
                    documentType = "C519";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("warehouseType");
            }

            CreateNewDocumentCertificate(m_ViewObject.Items[0], documentType, cdsAuthorisationConfiguration.CdsAuthorisationNumber);
        }

        public void TearDown()
        {
            if (m_ViewObject == null)
            {
                return;
            }

            // Removes the handler added in Manage so the view object no longer calls back into
            // this manager.
            m_ViewObject.PropertyChanged -= WarehouseChangedHandler;
        }

        private void CreateNewDocumentCertificate(CdsDeclarationItemViewObject item, string documentType, string reference)
        {
            // Compares Type with ordinal, case-sensitive ==; when an entry of this code exists
            // only a debug message is logged and nothing is added.
            if (item.DocumentCertificateAuthorisationReferences.Any(x => x.Type == documentType))
            {
                Logger.Debug(x => x.Message("First item Documents and Certificates already contains a {0} document. Going to use CRM declaration default instead of MMC configuration data", documentType, reference));
            }
            else
            {
                Logger.Debug(x => x.Message("Adding {0} document and CDS Authorisation Reference:[{1}] to first item Documents and Certificates.", documentType, reference));

                // Only Type and Identifier are filled on the new entity; the authorisation number
                // becomes the Identifier.
                var cdsDocumentCertificateAuthorisationReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
                cdsDocumentCertificateAuthorisationReference.Type = documentType;
                cdsDocumentCertificateAuthorisationReference.Identifier = reference;
                item.AddSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(cdsDocumentCertificateAuthorisationReference);
            }
        }
    }
}

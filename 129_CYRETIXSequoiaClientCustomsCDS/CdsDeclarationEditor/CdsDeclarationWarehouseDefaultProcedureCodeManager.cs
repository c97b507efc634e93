/*
 * Fills in a CDS declaration's warehouse identity and site from the importer's CRM account
 * defaults when a procedure code is entered on one of its items. Manage stores the declaration
 * view object and hooks its property-change event. The handler reacts only to CpcCode changes and
 * checks the code, the declaration type, an empty warehouse identity and the importer's account
 * before asking the declaration service for the defaults. TearDown unhooks the handler.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsDeclarationWarehouseDefaultProcedureCodeManager : ICdsDeclarationWarehouseDefaultProcedureCodeManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private CdsDeclarationViewObject m_ViewObject;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Created through the factory on first use and then reused for all later lookups.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        public CdsDeclarationWarehouseDefaultProcedureCodeManager(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject == null)
                return;
            m_ViewObject = viewObject;

            // Removing the handler before adding it means calling Manage again on the same object
            // leaves just one subscription.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "CpcCode")
                return;

            // The sender is treated as the declaration item whose CpcCode changed, not as the
            // declaration itself.
            var currentItem = (CdsDeclarationItemViewObject)sender;
            // Codes of one to three characters are skipped as partial input. For example, "71"
            // returns here, while "7100" goes on to the checks. An empty code passes this test but
            // fails the procedure code check.
            if (!string.IsNullOrEmpty(currentItem.CpcCode) && currentItem.CpcCode.Length < 4)
                return;

            if (!DoesDeclarationQualifyToPopulateWarehousDetails(currentItem))
                return;

            // The lookup is keyed on the importer's associated account, so without one there is
            // nothing to fetch.
            if (m_ViewObject.Importer == null || !m_ViewObject.Importer.AssociatedAccountId.HasValue)
                return;

            Logger.Debug(x => x.Message("Procedure code: [{0}] is qualified for into warehouse action. About to retrieve importer Warehouse default settings.", currentItem.CpcCode));

            try
            {
                ICdsCrmCfspWarehouseDefault crmCfspWarehouseDefault = CdsDeclarationServiceClient.GetCrmCfspWarehouseDefault(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccountLookup>(m_ViewObject.Importer.AssociatedAccountId.Value));

                // If the account has no default warehouse identity, the declaration is left
                // unchanged.
                if (crmCfspWarehouseDefault == null || string.IsNullOrEmpty(crmCfspWarehouseDefault.DefaultWarehouseIdentity))
                    return;

                Logger.Debug(x => x.Message("Retrieved importer: [{0}] CRM warehouse default settings. About to update declaration header Warehouse Identity and Site", m_ViewObject.Importer.Name));

                m_ViewObject.WarehouseIdentity = crmCfspWarehouseDefault.DefaultWarehouseIdentity;

                // The identity is kept even when no default site is configured.
                if (string.IsNullOrEmpty(crmCfspWarehouseDefault.DefaultWarehouseSite))
                    return;

                // The site is matched by short code among the available sites. If nothing matches,
                // FirstOrDefault returns null, so the selection is cleared.
                m_ViewObject.SelectedWarehouseSite = m_ViewObject.AvailableWarehouseSites.FirstOrDefault(x => x.WrappedEntity?.ShortCode == crmCfspWarehouseDefault.DefaultWarehouseSite);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a failed lookup never reaches the
                // property-change caller.
                Logger.Error(x => x.Message("Unhandled exception whilst retrieving CRM Account CFSP Warehouse defaults").Exception(ex));
            }
        }

        private bool DoesDeclarationQualifyToPopulateWarehousDetails(CdsDeclarationItemViewObject viewObjectCurrentItem)
        {
            // All three conditions must hold. Because the warehouse identity must be empty, an
            // identity already entered is never overwritten.
            return DoesProcedureCodeQualify(viewObjectCurrentItem) && (DoesDeclarationTypeQualify(m_ViewObject.InternalDeclarationType)) && string.IsNullOrEmpty(m_ViewObject.WarehouseIdentity);
        }

        private bool DoesDeclarationTypeQualify(ICdsInternalDeclarationTypeLookup internalDeclarationType)
        {
            var notToBeTriggeredForTheseInternalDeclarationTypesList = new[] { new Guid("{1B004F1B-ACC9-400D-9A40-A89A00884F2F}"), new Guid("{8178F155-2E18-4B3D-BA33-A89A00885D83}"), new Guid("{4E85492A-C613-4333-8135-B040099E3F97}") };
            // The type must be an import type and must not be one of the three listed ids.
            return internalDeclarationType.Id.IsDeclarationImportType() && !notToBeTriggeredForTheseInternalDeclarationTypesList.Contains(internalDeclarationType.Id);
        }

        private bool DoesProcedureCodeQualify(CdsDeclarationItemViewObject currentItemToEvaluate)
        {
            if (currentItemToEvaluate == null)
                return false;

            // Only codes beginning with "71" qualify, for example "7100".
            return !string.IsNullOrEmpty(currentItemToEvaluate.CpcCode) && currentItemToEvaluate.CpcCode.StartsWith("71");
        }

        public void TearDown()
        {
            // If Manage never stored a view object, there is no handler to remove.
            if (m_ViewObject == null)
                return;

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }
    }
}

/*
 * Fills in a declaration's warehouse premises from the consignee account's default data when the
 * chosen customs procedure code is an into-warehouse code. SetWarehousePremisesFromCpc runs a
 * chain of guard checks. Each check returns with nothing changed: an empty code, an export
 * declaration, no consignee account, a trader identity already present, an unknown or
 * non-warehouse code, default data without both identity and site, or no site record that matches.
 * Only when every check passes does it write the trader identity and the site together and raise a
 * change notification. The declaration service client is fetched from the factory on first use and
 * reused afterwards.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
    public class ConsigneeWarehousePremisesDefaulter : IConsigneeWarehousePremisesDefaulter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private IDeclarationServiceClient m_DeclarationServiceClient;

        private IDeclarationServiceClient DeclarationServiceClient
        {
            // The client is created on the first read of this property and cached in the field, so
            // later calls reuse the same instance.
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        public ConsigneeWarehousePremisesDefaulter(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void SetWarehousePremisesFromCpc(Declaration parentDeclaration, string customsProcedureCode, IPersistenceController persistenceController)
        {
            if (string.IsNullOrEmpty(customsProcedureCode) || parentDeclaration.DeclarationType.IsExport)
                return;

            // Defaulting never overwrites a non-empty trader identity number that is already on
            // the premises party.
            if (BusinessObjectFunctions.IsBusinessObjectNull(parentDeclaration.SadHeader.ConsigneeParty.Account)
                || !string.IsNullOrEmpty(parentDeclaration.SadHeader.PremisesParty.TradersIdentityNumber))
                return;

            // Single quotes are doubled so the code stays inside the quoted filter literal, e.g.
            // A'B becomes Code = 'A''B'.
            var selectedCpcCode = m_LookupService.GetSingleLookup<ICpcCodeLookup>(string.Format("Code = '{0}'", customsProcedureCode.Replace("'", "''")));
            if (selectedCpcCode == null || !selectedCpcCode.IsIntoWarehouse)
                return;

            var defaultData = DeclarationServiceClient.GetDeclarationDefaultData(parentDeclaration.SadHeader.ConsigneeParty.Account.AccountID, m_DomainEntitiesProvider);
            // When defaultData is null the conditional yields null, IsNullOrEmpty is true and the
            // second operand is never evaluated, so DefaultWarehouseSite is not read from a null
            // object.
            if (string.IsNullOrEmpty(defaultData != null ? defaultData.DefaultWarehouseIdentity : null) || string.IsNullOrEmpty(defaultData.DefaultWarehouseSite))
                return;

            var matchingSites = persistenceController.FetchEntities<CustomsWarehouseSite>(RdbLibrary.CustomsWarehouseSiteQueries.GetCustomsWarehouseSiteFromShortCode(defaultData.DefaultWarehouseIdentity, defaultData.DefaultWarehouseSite));
            // Without a matching site record nothing is written, so the trader identity is never
            // set without a site to go with it.
            if (!matchingSites.Any())
                return;

            parentDeclaration.SadHeader.PremisesParty.TradersIdentityNumber = defaultData.DefaultWarehouseIdentity;
            parentDeclaration.SadHeader.CustomsWarehouseSite = matchingSites.First();
            // Raises a change notification for the "ValueBuildUp" property name so listeners on
            // the header re-read it after the two assignments above.
            parentDeclaration.SadHeader.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ValueBuildUp"));
        }
    }
}

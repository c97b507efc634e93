/*
 * Builds view objects for import declarations. After the base builder's shared lists, it loads the
 * current user's import declaration badges. When the view object names a warehouse, it also loads
 * the warehouse sites active today for that warehouse authorisation. It then calls
 * PopulateImportTypeSpecificProperties for subclasses such as the C21 and EIDR builders.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder.Import
{
    public class CdsImportDeclarationViewObjectBuilder : CdsDeclarationViewObjectBaseBuilder
    {
        private readonly IUserInfoService m_UserInfoService;
        private readonly IUserServiceClient m_UserServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public CdsImportDeclarationViewObjectBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IUserInfoService userInfoService)
            : base(serviceClientFactory, domainEntitiesProvider)
        {
            m_UserInfoService = userInfoService;
            m_LookupService = lookupService;
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        protected override void PopulateViewObject(CdsDeclarationViewObject viewObject)
        {
            viewObject.SetupBadges(m_UserServiceClient.GetAllImportDeclarationBadgesForUser(DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.User.IUserInformation>(m_UserInfoService.UserId), true));

            // Without a warehouse identity no site lookup runs, and the available sites stay as
            // the view object had them.
            if (!string.IsNullOrEmpty(viewObject.WarehouseIdentity))
            {
                viewObject.SetAvailableWarehouseSites(GetWarehouseSitesForWarehouseAuthorisation(viewObject.WarehouseIdentity));
            }

            PopulateImportTypeSpecificProperties(viewObject);
        }

        // business logic
        private List<IWarehouseSiteLookup> GetWarehouseSitesForWarehouseAuthorisation(string warehouseIdentityWarehouseAuthorisation)
        {
            // Single quotes in the authorisation are doubled so it stays one quoted literal; for
            // example, AB'1 becomes 'AB''1'.
            var queryString = string.Format("WarehouseAuthorisation = '{0}' AND ", warehouseIdentityWarehouseAuthorisation.Replace("'", "''"));
            // A site qualifies when its active period covers today: it started on or before today
            // and has no end date or one on or after today. DateTime.Now.Date drops the time of
            // day, and the date is written in the current culture's default format.
            queryString += string.Format("ActiveFromDate <= '{0}' AND (ActiveToDate IS NULL OR ActiveToDate >= '{1}')", System.DateTime.Now.Date, System.DateTime.Now.Date);
            var result = m_LookupService.Lookup(typeof(IWarehouseSiteLookup), new SequoiaQuery(queryString));
            // A null lookup result is passed on as null. Otherwise every element is cast to
            // IWarehouseSiteLookup, and Cast throws if any element is not one.
            return result == null
                ? null
                : result.Cast<IWarehouseSiteLookup>().ToList();
        }


        protected virtual void PopulateImportTypeSpecificProperties(CdsDeclarationViewObject viewObject)
        {
        }
    }
}

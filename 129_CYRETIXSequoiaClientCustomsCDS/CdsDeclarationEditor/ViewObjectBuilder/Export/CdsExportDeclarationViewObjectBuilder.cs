/*
 * Builds view objects for export declarations. On top of the base builder's shared lists it loads
 * the current user's export declaration badges, specific circumstance indicators, transport charge
 * payment methods, transport modes, transport types and nature-of-transaction codes. It then calls
 * PopulateExportTypeSpecificProperties, which is empty here, for further subclasses.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder.Export
{
    public class CdsExportDeclarationViewObjectBuilder : CdsDeclarationViewObjectBaseBuilder
    {
        private readonly IUserInfoService m_UserInfoService;
        private readonly IUserServiceClient m_UserServiceClient;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;

        public CdsExportDeclarationViewObjectBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IUserInfoService userInfoService) : base(serviceClientFactory, domainEntitiesProvider)
        {
            m_UserInfoService = userInfoService;
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
            m_CdsDeclarationService = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        protected override void PopulateViewObject(CdsDeclarationViewObject viewObject)
        {
            // The user id from IUserInfoService is wrapped as a user entity identifier to fetch
            // the export badges for that user.
            viewObject.SetupBadges(m_UserServiceClient.GetAllExportDeclarationBadgesForUser(DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.User.IUserInformation>(m_UserInfoService.UserId), true));
            viewObject.SetupAvailableSpecificCircumstanceIndicators(m_CdsDeclarationService.GetSpecificCircumstanceTypes());
            viewObject.SetupTransportChargesMethodOfPayments(m_CdsDeclarationService.GetTransportChargesMethodOfPayments());
            viewObject.SetupTransportModes(m_CdsDeclarationService.GetTransportModes());
            viewObject.SetupTransportTypes(m_CdsDeclarationService.GetTransportTypes());
            // This call goes through the base class's client, while the lines above use the client
            // this class fetched itself; both come from the factory's GetServiceClient for the
            // same interface.
            viewObject.SetupAvailableNatureOfTransactions(CdsDeclarationServiceClient.GetNatureOfTransactions());
            PopulateExportTypeSpecificProperties(viewObject);
        }

        protected virtual void PopulateExportTypeSpecificProperties(CdsDeclarationViewObject viewObject)
        {
        }
    }
}

// Written for the build: the organisation information that the WinForms client (009) registers for IOrganisationInformationService
// and the customs modules read (172's revenue calculator asks for the gateway types): the badges of the logged-in user, as
// UserInfoService fetches them, each with the gateway its badge type names (Unknown for another type), and their gateway types.
// Its namespace is the one the bootstrapper names beside its other usings and that no file declares.
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Common.Services
{
    public class OrganisationInformationService : IOrganisationInformationService
    {
        private readonly IUserInfoService m_UserInfoService;
        private IList<IBadge> m_Badges;

        public OrganisationInformationService(IUserInfoService userInfoService)
        {
            m_UserInfoService = userInfoService;
        }

        public IList<IBadge> Badges
        {
            get
            {
                return m_Badges ?? (m_Badges = (m_UserInfoService.BadgeDetails ?? Enumerable.Empty<IUserBadge>())
                                                   .Select(x => (IBadge)new Badge(x.BadgeCode, ToGatewayType(x.BadgeType)))
                                                   .ToList());
            }
        }

        public IList<GatewayType> GatewayTypes
        {
            get { return Badges.Select(x => x.GatewayType).Distinct().ToList(); }
        }

        private static GatewayType ToGatewayType(string badgeType)
        {
            GatewayType gatewayType;
            return Enum.TryParse(badgeType, true, out gatewayType) ? gatewayType : GatewayType.Unknown;
        }

        private class Badge : IBadge
        {
            public Badge(string badgeCode, GatewayType gatewayType)
            {
                BadgeCode = badgeCode;
                GatewayType = gatewayType;
            }

            public string BadgeCode { get; private set; }
            public GatewayType GatewayType { get; private set; }
        }
    }
}

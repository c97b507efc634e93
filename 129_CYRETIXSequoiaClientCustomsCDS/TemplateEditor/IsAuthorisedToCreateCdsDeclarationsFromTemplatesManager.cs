/*
 * Decides whether the current user may create CDS declarations from templates. At the first failed
 * check it shows an alert and returns false. The checks run in order. First, the CDS module must
 * be enabled. Second, the user must hold at least one role whose type key is one of four listed
 * keys. Third, for each such role, the access rights must include the use-templates privilege
 * associated with that role's type, and the live CDS create privilege. It returns true only when
 * every check passes.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
    public class IsAuthorisedToCreateCdsDeclarationsFromTemplatesManager : IIsAuthorisedToCreateCdsDeclarationsFromTemplatesManager
    {
        private readonly IUserInfoService m_UserInfoService;
        private readonly IMessageBoxService m_MessageBoxService;

        public IsAuthorisedToCreateCdsDeclarationsFromTemplatesManager(IUserInfoService userInfoService, IMessageBoxService messageBoxService)
        {
            m_UserInfoService = userInfoService;
            m_MessageBoxService = messageBoxService;
        }

        public bool IsAuthorisedToCreateCdsDeclarationFromTemplate()
        {
            // The licence check comes first, so an unlicensed user sees the licence message and
            // not a role message.
            if (!m_UserInfoService.IsCdsModuleEnabled())
            {
                m_MessageBoxService.Alert(Resources.NotLicensedForCdsDeclarationsCaption, Resources.NotLicensedForCdsDeclarationsMessage, Resources.NotLicensedForCdsDeclarationsDetail);

                return false;
            }

            // Key matching uses List.Contains, which is exact and case-sensitive; roles with any
            // other key are ignored.
            List<IRole> associatedRoles = m_UserInfoService.Roles
                .Where(x => new List<string> { "EA", "EO", "IA", "IO" }.Contains(x.RoleTypeDefinition.RoleTypeKey))
                .ToList();

            if (associatedRoles.Count == 0)
            {
                m_MessageBoxService.Alert(Resources.IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedCaption,
                    Resources.IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNoAssociatedRoleMessage, Resources.IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNoAssociatedRoleDetail);

                return false;
            }

            foreach (IRole role in associatedRoles)
            {
                // The privilege must list this role's type among its associated role types. For
                // example, a user with roles EA and IO passes only if use-templates is associated
                // with both EA and IO.
                if (!m_UserInfoService.UserAccessRights.Any(x => x.PrivilegeKey.Equals("action://declaration/uk/useTemplates")
                    && x.AssociatedRoleTypes.Any(y => y.RoleTypeKey.Equals(role.RoleTypeDefinition.RoleTypeKey))))
                {
                    m_MessageBoxService.Alert(Resources.IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedCaption,
                    Resources.IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedMessage, Resources.IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedDetail);

                    return false;
                }

                // This right is not tied to a role type, so any single matching entry satisfies
                // it.
                if (!m_UserInfoService.UserAccessRights.Any(x => x.PrivilegeKey.Equals("action://declaration/uk/create/live/cds")))
                {
                    m_MessageBoxService.Alert(Resources.IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedCaption,
                    Resources.IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedMessage, Resources.PermissionDeniedMessage);

                    return false;
                }
            }

            return true;
        }
    }
}

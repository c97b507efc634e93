/*
 * Decides whether the current user may use declaration templates, showing an alert and returning
 * false when not. The user's roles are first narrowed to four agent role keys, and a user with
 * none of them fails at once. Otherwise every such role must appear among the associated role
 * types of an access right that carries the template privilege key.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public class CheckAuthorisedToUseTemplatesImplementation
    {
        private readonly IUserInfoService m_UserInfoService;
        private readonly IMessageBoxService m_MessageBoxService;

        public CheckAuthorisedToUseTemplatesImplementation(IUserInfoService userInfoService, IMessageBoxService messageBoxService)
        {
            m_UserInfoService = userInfoService;
            m_MessageBoxService = messageBoxService;
        }

        public bool IsAuthorisedToUseTemplates()
        {
            // Only roles whose key is one of these four count; any other roles the user holds are
            // ignored by both checks.
            var agentRoles = m_UserInfoService.Roles.Where(x => new[] { "EA", "EO", "IA", "IO" }.Contains(x.RoleTypeDefinition.RoleTypeKey)).ToList();
            if (!agentRoles.Any())
            {
                DisplayInvalidRoleMessage();
                return false;
            }

            // Fails on the first role lacking the privilege: a user with EA and IO roles, where
            // the privilege lists only EA, is refused when IO is checked.
            foreach (var role in agentRoles)
            {
                if(!m_UserInfoService.UserAccessRights.Any(x=>x.PrivilegeKey.Equals("action://declaration/uk/useTemplates") 
                    && x.AssociatedRoleTypes.Any(y=>y.RoleTypeKey.Equals(role.RoleTypeDefinition.RoleTypeKey))))
                {
                    DisplayNotAuthorisedmessage();
                    return false;
                }
            }

            return true;
        }

        private void DisplayNotAuthorisedmessage()
        {
            m_MessageBoxService
                .Alert(Resources.DeclarationCreationPresenterCreateNewDeclarationCommandHandlerCannotUseTemplatesCaption,
                           Resources
                               .DeclarationCreationPresenterCreateNewDeclarationCommandHandlerCannotUseTemplatesInstruction,
                           Resources
                               .DeclarationCreationPresenterCreateNewDeclarationCommandHandlerCannotUseTemplatesMessage);
            
        }

        private void DisplayInvalidRoleMessage()
        {
            m_MessageBoxService.Alert(Resources.AuthorisedToUseTemplatesInvalidRoleTypeCaption,
                                      Resources.AuthorisedToUseTemplatesInvalidRoleTypeMainInstruction,
                                      Resources.AuthorisedToUseTemplatesInvalidRoleTypeMessageText);
        }

    }
}

/*
 * Decides in two stages whether the current user may copy a declaration. The first stage is a
 * general authorisation check on the copy action. The second is a role check against the
 * copyDeclaration privilege for the user's import or export roles. Each failing stage shows its
 * own alert and returns false.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    public class CheckCopyDeclarationAuthorisationImpl
    {
        readonly IAuthorisationService m_AuthorisationService;
        readonly IUserInfoService m_UserInfoService;
        readonly IMessageBoxService m_MessageBoxService;

        public CheckCopyDeclarationAuthorisationImpl(
            IAuthorisationService authorisationService, 
            IUserInfoService userInfoService, 
            IMessageBoxService messageBoxService)
        {
            m_AuthorisationService = authorisationService;
            m_UserInfoService = userInfoService;
            m_MessageBoxService = messageBoxService;
        }

        public bool IsAuthorisedToCopyDeclaration(Declaration declaration) 
        {
            // The general check runs first, so a user who fails it sees only that alert.
            if (!IsAuthorisedToCreateDeclaration(declaration))
            {
                return false;
            }

            // Only IsImport is consulted: any declaration that is not an import is checked against
            // the export roles.
            bool declarationTypeIsImport = declaration.DeclarationType.IsImport;

            if (!IsAuthorisedToCopyDeclaration(declarationTypeIsImport))
            {
                // This alert differs from the one in IsAuthorisedToCreateDeclaration only in its
                // last text, which tells the two failures apart.
                m_MessageBoxService.Alert(
                    Resources.DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationCaption,
                    Resources.DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationInstruction,
                    Resources.DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationMainInstruction);

                return false;
            }

            return true;
        }

        bool IsAuthorisedToCreateDeclaration(Declaration declaration)
        {
            if (!m_AuthorisationService.IsAuthorised("action://declaration/uk/copy", declaration, true))
            {
                m_MessageBoxService.Alert(
                    Resources.DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationCaption,
                    Resources.DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationInstruction,
                    Resources.DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationDetail);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Every held role of the relevant kind (IA or IO for import, EA or EO otherwise) must
        /// appear in the associated role types of an access right keyed copyDeclaration, and the
        /// first unmatched role fails. For example, a user holding IA and IO, where the right lists
        /// only IA, fails on IO. A user holding none of these roles has an empty loop and passes.
        /// </summary>
        bool IsAuthorisedToCopyDeclaration(bool isImport)
        {
            var roles = isImport
                ? m_UserInfoService.Roles.Where(x => new[] {"IA", "IO"}.Contains(x.RoleTypeDefinition.RoleTypeKey)).ToList()
                : m_UserInfoService.Roles.Where(x => new[] { "EA", "EO" }.Contains(x.RoleTypeDefinition.RoleTypeKey)).ToList();

            foreach (var role in roles)
            {
                bool authorised = m_UserInfoService.UserAccessRights.Any(
                    x => x.PrivilegeKey.Equals("action://declaration/uk/copyDeclaration") &&
                    x.AssociatedRoleTypes.Any(y => y.RoleTypeKey.Equals(role.RoleTypeDefinition.RoleTypeKey)));

                if (!authorised)
                {
                    return false;
                }
            }

            return true;
        }
    }
}

/*
 * Asks the user for an account name and password in a dialog owned by the host window and returns
 * them as credential information. A dialog that returns null gives null.
 */
using System.Windows.Forms;
using CYRETIX.Common.Winforms.Dialogs;
using CYRETIX.Sequoia.Server.Installer.Host;

namespace CYRETIX.Sequoia.Server.Installer.CredentialInput
{
    public class UserPasswordInput : IUserPasswordInput
    {
        private readonly IIocContainer m_IocContainer;

        public UserPasswordInput(IIocContainer iocContainer)
        {
            m_IocContainer = iocContainer;
        }

        public ICredentialInformation GetCredential()
        {
            // The host view is resolved from the container on every call and cast to IWin32Window
            // to act as the dialog's owner, so the registered IHostView has to be a window.
            var result = UserPasswordDialog.GetAccountDetails((IWin32Window)m_IocContainer.Resolve<IHostView>());

            if (result == null) return null;

            return new CredentialInformation() { UserName = result.UserName, Password = result.Password };
        }

        private class CredentialInformation : ICredentialInformation
        {
            public string UserName { get; set; }
            public string Password { get; set; }
        }
    }
}

using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn
{
    /// <summary>
    /// The actions that HandleActions hands on and that a node's actions class overrides; a node without the action does nothing.
    /// </summary>
    public abstract partial class EnterpriseManagementActionsBase
    {
        /// <summary>Creates a new node. Called when the New Node action is clicked.</summary>
        protected virtual void CreateNewNode()
        {
        }

        /// <summary>Adds and removes users. Called when the Add/Remove Users action is clicked.</summary>
        protected virtual void AddRemoveUser()
        {
        }

        /// <summary>Moves a user to another site. Called when the Change User Site action is clicked.</summary>
        protected virtual void ChangeUserSite()
        {
        }
    }
}

// Role name prompt of the role printer settings: this part's copy is not in the source.
namespace CYRETIX.Sequoia.Common.Configuration.PrintService.RoleSettings
{
    using System.Windows.Forms;

    public static class NewRoleDialog
    {
        public static string GetRoleName(IWin32Window owner)
        {
            return NameDialog.GetName(owner, "Role", "Role name:");
        }
    }
}

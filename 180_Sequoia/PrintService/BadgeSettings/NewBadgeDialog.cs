// Badge code prompt of the badge printer settings: this part's copy is not in the source.
namespace CYRETIX.Sequoia.Common.Configuration.PrintService.BadgeSettings
{
    using System.Windows.Forms;

    public static class NewBadgeDialog
    {
        public static string GetBadgeCode(IWin32Window owner)
        {
            return NameDialog.GetName(owner, "Badge", "Badge code:");
        }
    }
}

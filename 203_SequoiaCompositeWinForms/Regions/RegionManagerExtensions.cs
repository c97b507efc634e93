// Written for the build: IRegionManager.IsModalDialogOpen, which the job module (221) and the UK customs module (172) call
// before they act on a request from another program: a modal dialog (ModalDialogService shows each with Form.ShowDialog)
// is open while any open form of the application is modal.
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Composite.WinForms.Regions
{
    public static class RegionManagerExtensions
    {
        /// <summary>Whether a modal dialog of the client is open.</summary>
        public static bool IsModalDialogOpen(this IRegionManager regionManager)
        {
            return Application.OpenForms.Cast<Form>().Any(form => form.Modal);
        }
    }
}

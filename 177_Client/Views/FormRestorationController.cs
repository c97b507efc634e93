/*
 * Brings a view that lives in a Prism region back into sight. The shell form is restored and
 * activated first, and then the view's own form is un-minimized, brought forward and activated in
 * its region. RestoreForm accepts either a Form or a Control hosted in one, and it handles only
 * the first region whose Views contain the object. If no region contains it, nothing happens, and
 * the shell is not restored either. DoRestoreShell resolves the shell from the Unity container and
 * is shared by both public methods.
 */
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Infrastructure.Views
{
    public class FormRestorationController : IFormRestorationController
    {
        readonly IUnityContainer m_UnityContainer;
        readonly IRegionManager m_RegionManager;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public FormRestorationController(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
        }

        public void RestoreForm(object formToRestore)
        {
            foreach (var region in m_RegionManager.Regions)
            {
                if (region.Value.Views.Contains(formToRestore))
                {
                    // The shell is restored before the view's form, so the view's form is the last
                    // one brought to the front.
                    var shell = DoRestoreShell();
                    Form form;

                    if (!(formToRestore is Form))
                    {
                        Logger.Debug("Restoring user control");
                        // A view that is not a Form is cast to Control, and FindForm returns the
                        // form that hosts it; the minimized check below applies to that hosting
                        // form.
                        form = ((Control) formToRestore).FindForm();

                        if (form.WindowState == FormWindowState.Minimized)
                            form.WindowState = FormWindowState.Normal;

                        form.BringFormToFront();

                        Logger.Debug("Activating user control");
                        region.Value.Activate(formToRestore);
                    }
                    else
                    {
                        Logger.Debug("Restoring form");

                        form = (Form)formToRestore;

                        if (form.WindowState == FormWindowState.Minimized)
                            form.WindowState = FormWindowState.Normal;

                        form.BringFormToFront();

                        Logger.Debug("Activating form");
                        region.Value.Activate(formToRestore);
                    }

                    // A form whose Parent is the shell sits inside it and is left where it is;
                    // only a free-standing form gets centered.
                    if (form.Parent == shell)
                        break;

                    Logger.Debug("Centering form to screen");
                    // Form.CenterToScreen is not public, so it is reached by reflection with the
                    // NonPublic and Instance binding flags.
                    form.GetType().GetMethod("CenterToScreen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                    break;
                }
            }
        }

        public void RestoreShell()
        {
            DoRestoreShell();
        }

        private Form DoRestoreShell()
        {
            Logger.Debug("Restoring Shell form");

            // ReSharper disable once SuggestVarOrType_Elsewhere
            var shell = m_UnityContainer.Resolve<IShellView>();

            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (var region in m_RegionManager.Regions)
            {
                // Only the first region that lists the shell activates it; if no region does, the
                // shell is still un-minimized and brought forward below.
                if (region.Value.Views.Contains(shell))
                {
                    Logger.Debug("Activating Shell form");
                    region.Value.Activate(shell);

                    break;
                }
            }

            Logger.Debug("Ensurng that shell form is not minimized");
            // The resolved IShellView is cast directly to Form, so the registered shell must be a
            // Form for this cast to succeed.
            var shellForm = (Form)shell;
            if (shellForm.WindowState == FormWindowState.Minimized)
                shellForm.WindowState = FormWindowState.Normal;

            Logger.Debug("Bringing shell form to the front");
            shellForm.BringFormToFront();

            return shellForm;
        }
    }
}

/*
 * Subclasses DevExpress ButtonEdit so exceptions from its base painting are caught instead of
 * propagated. A caught exception is logged, Control's non-public SetState is invoked by reflection
 * with 0x00400000 and false, and a Refresh is then requested through SafeInvokeAsync so the
 * control paints again.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Server.Installer.Controls
{
    public class CyretixButtonEdit : ButtonEdit
    {
        /// <summary>
        /// Inside a static initializer GetCurrentMethod is the type initializer, so DeclaringType
        /// is this class and each subclass file gets its own logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        protected override void OnPaint(PaintEventArgs e)
        {
            this.SafeInvokeDelegate(() =>
            {
                try
                {
                    base.OnPaint(e);
                }
                catch (Exception ex)
                {
                    InvokePaintException(ex);
                }
            });
        }

        /// <summary>
        /// Same recovery as OnPaint, but the base call is made directly rather than inside
        /// SafeInvokeDelegate.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            try
            {
                base.OnPaintBackground(pevent);
            }
            catch (Exception ex)
            {
                InvokePaintException(ex);
            }
        }

        private void InvokePaintException(Exception ex)
        {
            Logger.Info("A painting exception occured.", ex);

            // Runs before the refresh is queued, so the repaint starts with that flag already set
            // to false.
            ResetExceptionState(this);

            this.SafeInvokeAsync(x => x.Refresh());
        }

        [ReflectionPermission(SecurityAction.Demand, MemberAccess = true)]
        private void ResetExceptionState(Control control)
        {
            try
            {
                Logger.Debug("Trying to correct BIG RED X problem!");

                // If this reflective call throws, the catch logs it and the refresh in
                // InvokePaintException still follows.
                typeof(Control).InvokeMember("SetState",
                    BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance, null, control,
                    new object[] { 0x00400000, false });

                Logger.Debug("Fix applied...");
            }
            catch (Exception exc)
            {
                Logger.Error("An error occured when attempting to fix the BIG RED X problem", exc);
            }
        }

    }
}

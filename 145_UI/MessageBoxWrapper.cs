/*
 * Implements IMessageBoxWrapper by logging each message's text at debug level and passing the call
 * on to SafeMessageBox with matching arguments. The owner is cast with as Control, so an
 * IWin32Window that is not a Control arrives as null; SafeMessageBox then skips the thread check
 * and calls MessageBox.Show directly on the calling thread with a null owner.
 */
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using System.Reflection;

namespace CYRETIX.Sequoia.Server.Installer
{
    public class MessageBoxWrapper : IMessageBoxWrapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Public
        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Logger.Debug(x => x.Message("About to invoke Message Box with text: [{0}]", text));
            return SafeMessageBox.ShowAsync(owner as Control, text, caption, buttons, icon);
        }

        public DialogResult Show(IWin32Window owner, string text, string caption)
        {
            Logger.Debug(x => x.Message("About to invoke Message Box with text: [{0}]", text));
            return SafeMessageBox.ShowAsync(owner as Control, text, caption);
        }

        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            Logger.Debug(x => x.Message("About to invoke Message Box with text: [{0}]", text));
            return SafeMessageBox.ShowAsync(owner as Control, text, caption, buttons, icon, defaultButton, options);
        }
        #endregion
    }
}

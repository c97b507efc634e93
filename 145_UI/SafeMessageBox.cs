/*
 * Shows message boxes on the thread that owns the given control. When the caller is on another
 * thread, each overload posts the MessageBox.Show call with BeginInvoke, blocks on the returned
 * wait handle until the owner's thread has run it, then returns the captured result; otherwise it
 * shows the box directly. Every overload therefore returns only after the box has closed.
 */
namespace CYRETIX.Sequoia.Server.Installer
{
    using System;
    using System.Windows.Forms;

    public static class SafeMessageBox
    {
        public static DialogResult ShowAsync(Control owner, string text, string caption)
        {
            // A null owner skips marshalling, so the box is shown on the calling thread with no
            // owner window.
            if (owner != null && owner.InvokeRequired)
            {
                // No is only a placeholder; the wait handle is signalled after the lambda has run,
                // so the real result is assigned before it is read. The owner's thread must be
                // pumping messages, or WaitOne never returns.
                var result = DialogResult.No;
                owner.BeginInvoke(new Action(() => { result = MessageBox.Show(owner, text, caption); })).AsyncWaitHandle.WaitOne();
                return result;
            }

            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult ShowAsync(Control owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            if (owner != null && owner.InvokeRequired)
            {
                var result = DialogResult.No;
                // Same marshal-and-wait pattern as the first overload, carrying the default button
                // and options through.
                owner.BeginInvoke(new Action(() => { result = MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options); })).AsyncWaitHandle.WaitOne();
                return result;
            }

            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
        }

        public static DialogResult ShowAsync(Control owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (owner != null && owner.InvokeRequired)
            {
                var result = DialogResult.No;
                // Same marshal-and-wait pattern, carrying buttons and icon through.
                owner.BeginInvoke(new Action(() => { result = MessageBox.Show(owner, text, caption, buttons, icon); })).AsyncWaitHandle.WaitOne();
                return result;
            }

            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}

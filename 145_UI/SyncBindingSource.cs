/*
 * A BindingSource that captures the creating thread's SynchronizationContext and raises
 * ListChanged through it with Send, so changes made on a worker thread reach bound controls on the
 * UI thread.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer
{
    public class SyncBindingSource : BindingSource
    {
        private SynchronizationContext syncContext;

        public SyncBindingSource()
        {
            syncContext = SynchronizationContext.Current;
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {

            // With no captured context, for example when created off a UI thread, the event is
            // raised on whichever thread changed the list.
            if (syncContext != null)
            {
                syncContext.Send(_ => base.OnListChanged(e), null);
            }
            else
            {
                base.OnListChanged(e);
            }
        }
    }
}

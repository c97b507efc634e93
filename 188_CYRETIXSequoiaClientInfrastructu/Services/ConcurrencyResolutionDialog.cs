// Written for the build: the dialog that ConcurrencyFailureBehaviour shows when a save fails because another user changed
// the same records: the user overwrites the other user's changes, keeps them (preserve), or cancels (none).
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public class ConcurrencyResolutionDialog : Form
    {
        private ConcurrencyResolutionStrategy m_Strategy = ConcurrencyResolutionStrategy.None;

        public ConcurrencyResolutionDialog()
        {
            Text = "Save failed - Concurrency violation";
            Width = 460;
            Height = 160;
            StartPosition = FormStartPosition.CenterParent;
            var message = new Label { Dock = DockStyle.Fill, Padding = new Padding(8), Text = "Another user has changed these records since you opened them. Overwrite their changes with yours, or keep their changes?" };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(MakeButton("Cancel", ConcurrencyResolutionStrategy.None));
            buttons.Controls.Add(MakeButton("Keep theirs", ConcurrencyResolutionStrategy.Preserve));
            buttons.Controls.Add(MakeButton("Overwrite", ConcurrencyResolutionStrategy.Overwrite));
            Controls.Add(message);
            Controls.Add(buttons);
        }

        private Button MakeButton(string text, ConcurrencyResolutionStrategy strategy)
        {
            var button = new Button { Text = text, AutoSize = true, DialogResult = DialogResult.OK };
            button.Click += (sender, e) => m_Strategy = strategy;
            return button;
        }

        /// <summary>Shows the dialog; the strategy the user chose, or None when the dialog was cancelled.</summary>
        public static ConcurrencyResolutionStrategy ShowConcurrencyDialog()
        {
            using (var dialog = new ConcurrencyResolutionDialog())
            {
                dialog.ShowDialog();
                return dialog.m_Strategy;
            }
        }
    }
}

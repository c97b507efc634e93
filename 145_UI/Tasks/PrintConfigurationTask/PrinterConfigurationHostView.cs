/*
 * A Windows Forms user control that shows one subordinate view at a time inside its table panel. A
 * presenter is attached through SetPresenter and kept in the protected Presenter property.
 * HostSubordinateView replaces whatever the panel currently holds with the given control, docked
 * to fill it.
 */
using System.Windows.Forms;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public partial class PrinterConfigurationHostView : UserControl, IPrinterConfigurationHostView
    {
        #region Methods

        public PrinterConfigurationHostView()
        {
            InitializeComponent();
        }

        public void SetPresenter(PrinterConfigurationHostPresenter presenter)
        {
            Presenter = presenter;
        }

        public void HostSubordinateView(object controlToDisplay)
        {
            // The swap is handed to SafeInvokeAsync rather than run inline. The argument must be a
            // Control, or the cast inside the callback throws InvalidCastException.
            this.SafeInvokeAsync(() =>
                                     {
                                         var subordinateControl = (Control)controlToDisplay;
                                         SuspendLayout();
                                         // Clearing first keeps exactly one hosted view.
                                         // Controls.Clear only detaches the old view and does not
                                         // dispose it.
                                         tlpHostPanel.Controls.Clear();
                                         tlpHostPanel.Controls.Add(subordinateControl);
                                         subordinateControl.Dock = DockStyle.Fill;
                                         ResumeLayout();
                                     }
                );
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties
        protected PrinterConfigurationHostPresenter Presenter { get; private set; }

        #endregion
    }
}

// Written for the build: the part of BaseAsynchronousProgressReportDataView (Views/BaseAsynchronousDataView.cs) that its
// IsBusy/IsError setters call and no file holds: while busy, every button of the bars docked in the view's dock controls
// is disabled (DisableToolbarButtons keeps each one's setting, which ReEnableToolbarButtons puts back).
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Infrastructure.Views
{
    public partial class BaseAsynchronousProgressReportDataView
    {
        private void DisableToolbarControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                var dockControl = control as BarDockControl;
                if (dockControl != null && dockControl.Manager != null)
                {
                    foreach (var bar in dockControl.Manager.Bars)
                    {
                        DisableToolbarButtons(bar);
                    }
                }
                DisableToolbarControls(control.Controls);
            }
        }
    }

    /// <summary>The view shown over a busy view: its caption says what is being done.</summary>
    public class BusyView : UserControl
    {
        private readonly Label m_CaptionLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public BusyView()
        {
            Controls.Add(m_CaptionLabel);
        }

        public string Caption
        {
            get { return m_CaptionLabel.Text; }
            set { m_CaptionLabel.Text = value; }
        }
    }
}

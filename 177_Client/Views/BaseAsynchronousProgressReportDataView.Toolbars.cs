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
    public class BusyView : UserControl, CYRETIX.Sequoia.Client.Interface.Views.IBusyView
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

        private Label m_MessageLabel;

        /// <summary>The message shown under the caption.</summary>
        public string Message
        {
            get { return m_MessageLabel?.Text; }
            set
            {
                if (m_MessageLabel == null)
                {
                    m_MessageLabel = new Label { Dock = DockStyle.Bottom, TextAlign = System.Drawing.ContentAlignment.TopCenter };
                    Controls.Add(m_MessageLabel);
                }
                m_MessageLabel.Text = value;
            }
        }
    }
}

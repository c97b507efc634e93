using System.Drawing;

namespace CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Interface.TabStop;

    /// <summary>
    /// This control is a fixed height host control.  When expanded the control will grow its height to the <see cref="ExpandedHeight"/> value, keeping the top left corner in the same position
    /// When collapsed the control will shrink its height to the <see cref="CollapsedHeight"/> value.
    /// </summary>
    public sealed partial class ExpandingHostControl : UserControl
    {
        private readonly Color m_DefaultColour;
        private bool m_Expanded ;

        /// <summary>
        /// Constructs the user control
        /// </summary>
        public ExpandingHostControl()
        {
            InitializeComponent();
            btnToggle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnToggle.Image = imageList.Images[0];
            m_DefaultColour = BackColor;
        }

        /// <summary>
        /// Dependency property used to set the height of the host control while expanded
        /// </summary>
        [Category(@"ExpandUp Control settings")]
        public int ExpandedHeight { get; set; }

        /// <summary>
        /// Dependency property used to set the height of the host control while collapsed
        /// </summary>
        [Category(@"ExpandUp Control settings")]
        public int CollapsedHeight { get; set; }

        /// <summary>
        /// Dependency property that informs the host control if it should expand upwards or downwards
        /// </summary>
        [Category(@"ExpandUp Control settings")]
        public ExpandControlDirection ExpandDirection { get; set; }


        /// <summary>
        /// Sets the control that will be hosted inside the expanding host control
        /// </summary>
        /// <remarks>
        /// There is no type restriction here however it is the client responsibility to know what control/object is being set and requested from the host control
        /// </remarks>
        public void SetHostedControl(object controlToHost)
        {
            pnlHost.Controls.Clear();
            
            //Add the control to host
            var control =(Control) controlToHost;
            pnlHost.Controls.Add(control);
            control.Dock = DockStyle.Fill;

            if (control is ITabStopToggle)
                ((ITabStopToggle)control).ToggleTabStop(false);
        }

        /// <summary>
        /// Collapses the host control if it is currently expanded
        /// </summary>
        public void CollapseIfExpanded()
        {
            if (m_Expanded == false) return;
            DoToggleExpansion();
        }

        private void OnToggleButtonClick(object sender, System.EventArgs e)
        {
            DoToggleExpansion();
        }

        private void DoToggleExpansion()
        {
            switch (ExpandDirection)
            {
                case ExpandControlDirection.Up:
                    ToggleUpwardExpansion();
                    break;
                default:
                    ToggleDownwardExpansion();
                    break;
            }

            m_Expanded = !m_Expanded;
        }

        private void ToggleDownwardExpansion()
        {
            if (!m_Expanded)
            {
                Height = ExpandedHeight;
                btnToggle.Image = imageList.Images[1];

                BorderStyle = BorderStyle.FixedSingle;

                if (pnlHost.Controls[0] is ITabStopToggle)
                    ((ITabStopToggle)pnlHost.Controls[0]).ToggleTabStop(true);

                pnlHost.Controls[0].Focus();
                BringToFront();
            }
            else
            {
                Height = CollapsedHeight;
                BackColor = m_DefaultColour;

                btnToggle.Image = imageList.Images[0];

                if (pnlHost.Controls[0] is ITabStopToggle)
                    ((ITabStopToggle)pnlHost.Controls[0]).ToggleTabStop(false);

                if (pnlHost.Controls[0] is ICollapsibleControl)
                    ((ICollapsibleControl)pnlHost.Controls[0]).HostControlCollapsed();

                pnlHost.Controls[0].Focus();

                BorderStyle = BorderStyle.None;
            }
        }

        private void ToggleUpwardExpansion()
        {
            if (!m_Expanded)
            {
                Location = new Point(Location.X, Location.Y - ExpandedHeight + CollapsedHeight);
                Height = ExpandedHeight;

                btnToggle.Image = imageList.Images[1];

                BorderStyle = BorderStyle.FixedSingle;

                if (pnlHost.Controls[0] is ITabStopToggle)
                    ((ITabStopToggle)pnlHost.Controls[0]).ToggleTabStop(true);

                pnlHost.Controls[0].Focus();
                BringToFront();
            }
            else
            {
                Height = CollapsedHeight;
                BackColor = m_DefaultColour;

                Location =new Point( Location.X,Location.Y + ExpandedHeight - CollapsedHeight);

                btnToggle.Image = imageList.Images[0];

                if (pnlHost.Controls[0] is ITabStopToggle)
                    ((ITabStopToggle)pnlHost.Controls[0]).ToggleTabStop(false);

                if (pnlHost.Controls[0] is ICollapsibleControl)
                    ((ICollapsibleControl)pnlHost.Controls[0]).HostControlCollapsed();

                pnlHost.Controls[0].Focus();

                BorderStyle = BorderStyle.None;
            }
        }
    }
}

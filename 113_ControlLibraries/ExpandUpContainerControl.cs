/*
 * Hosts a control inside a panel docked at the bottom, next to a toggle button, and grows upward.
 * Expanding sets the height to PanelExpandedHeight and collapsing sets it to PanelCollapsedHeight,
 * while Top is shifted by their difference so the bottom edge stays where it was.
 * TogglePanelAndControls drives each change, whether it comes from the button, the Up and Down
 * arrow keys or PermanentlyExpandControl. Each toggle resizes the control, flips m_Expanded, sets
 * the border, notifies IExpandableControl children and raises or lowers the control in the
 * z-order. SetHostedControl supplies the expanded height when none is set, and the first paint
 * toggles twice to apply the visuals without changing state.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using CYRETIX.Sequoia.Controls.WinForms.Properties;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms
{
  [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
  public partial class ExpandUpContainerControl : UserControl
  {
    private bool m_Expanded = false;
    private int m_InternalControlDesignHeight;
    private bool m_FirstShown;
    private bool m_Painting;

    /// <summary>
    /// Null when no positive expanded height is set; SetHeight then resizes without moving Top.
    /// </summary>
    private int? DifferenceBetweenCollapsedAndExpanded
    {
      get
      {
        return PanelExpandedHeight > 0 ? PanelExpandedHeight - PanelCollapsedHeight : (int?) null;
      }
    }

    [Category("ExpandUp Control settings")]
    public int UserControlOffset { get; set; }

    [Category("ExpandUp Control settings")]
    public Color ExpandUpControlBackColor
    {
      get { return pnlControl.BackColor; }
      private set { pnlControl.BackColor = value; }
    }

    [Category("ExpandUp Control settings")]
    public int PanelCollapsedHeight { get; set; }

    [Category("ExpandUp Control settings")]
    public int PanelExpandedHeight { get; set; }

    [Category("ExpandUp Control settings")]
    public bool DisableBorder { get; set; }

    [Category("ExpandUp Control settings")]
    public bool ShowBorderOnExpand { get; set; }

    [Category("ExpandUp Control settings")]
    public int PanelMaxHeight { get; set; }

    public ExpandUpContainerControl()
    {
      InitializeComponent();
      imlImages.Images.Add(Resources.BulletArrowDown);
      imlImages.Images.Add(Resources.BulletArrowUp);

      // Index 1 is the up arrow, the image TogglePanelAndControls shows while the control is
      // collapsed.
      btnToggle.ImageIndex = 1;

      if (this.DesignMode)
      {
        return;
      }

      // Design mode returns before this point. Otherwise the border is copied to the panel,
      // PanelMaxHeight falls back to the current height, and the skin colour is applied.
      pnlControl.BorderStyle = this.BorderStyle;

      if (PanelMaxHeight == 0) PanelMaxHeight = this.Height;

      SetBackColor();
    }

    private void SetHeight(int newHeight)
    {
      int height = newHeight;
      if (DifferenceBetweenCollapsedAndExpanded != null)
      {
        // m_Expanded still holds the old state here, so false means expanding. With a collapsed
        // height of 60 and an expanded height of 200, the difference is 140: Top moves up by 140
        // and the height becomes 200, so Top + Height stays the same. Collapsing reverses both
        // steps.
        if (!m_Expanded)
        {
          Top -= (int)DifferenceBetweenCollapsedAndExpanded;
        }
        else
        {
          Top += (int) DifferenceBetweenCollapsedAndExpanded;
        }
      }
      pnlControl.Height = height;
      this.Height = height;
    }

    private void SetBackColor()
    {
      var skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
      // The panel uses the active skin's form BackColor2, so it follows the current DevExpress
      // look and feel.
      pnlControl.BackColor = skin[CommonSkins.SkinForm].Color.BackColor2;
    }

    public void PermanentlyExpandControl()
    {
      // Toggles only when the control is collapsed, so Top is shifted at most once. The toggle
      // button is then hidden and disabled.
      if (!m_Expanded)
        TogglePanelAndControls();
      btnToggle.Visible = false;
      btnToggle.Enabled = false;
    }

    private void btnToggle_Click(object sender, EventArgs e)
    {
      TogglePanelAndControls();
    }

    public void TogglePanelAndControls()
    {
      // The height is chosen from the old state: expanded goes back to PanelCollapsedHeight, and
      // collapsed goes to PanelExpandedHeight.
      SetHeight(m_Expanded ? PanelCollapsedHeight : PanelExpandedHeight);

      // invert the boolean variable so that we know what value to expect next to toggle
      m_Expanded = !m_Expanded;

      // When expanding, ShowBorderOnExpand forces a single border; otherwise the current border is
      // kept. When collapsing, DisableBorder removes the border; otherwise it is single.
      pnlControl.BorderStyle = m_Expanded ? ShowBorderOnExpand ? BorderStyle.FixedSingle : pnlControl.BorderStyle : DisableBorder ? BorderStyle.None : BorderStyle.FixedSingle;

      // Children are notified here rather than in RepositionControls, so the Load handler changes
      // only the z-order.
      InvokeHostedControlToNotifyParentExandToggle(this.Controls);

      // make sure controls are placed in the correct position
      RepositionControls();

      // Index 0, the down arrow, shows while expanded, and index 1, the up arrow, shows while
      // collapsed.
      btnToggle.ImageIndex = m_Expanded ? 0 : 1;
    }

    private void RepositionControls()
    {
      if (m_Expanded)
      {
        // when expanded bring them to the front so we can see them
        this.BringToFront();
      }
      else
      {
        // when collapsing make sure they are hidden behind any previous elements
         this.SendToBack();
      }
    }

    private void InvokeHostedControlToNotifyParentExandToggle(Control.ControlCollection controls)
    {
      // Skipped during the first-paint double toggle, so hosted controls get no notification for
      // that pass, which leaves the state unchanged.
      if (m_Painting) return;

      foreach (var control in controls)
      {
        // Matching pnlControl by name switches the walk to the panel's children and ends the outer
        // loop.
        if (((Control)control).Name == pnlControl.Name)
        {
          InvokeHostedControlToNotifyParentExandToggle(((Control)control).Controls);
          break;
        }

        var expandableControl = control as IExpandableControl;
        if (expandableControl != null)
        {
          expandableControl.HostControlResized(m_Expanded);
          // The hosted control gets tab index 0 and the toggle button 1, so focus reaches the
          // hosted control first.
          expandableControl.TabIndex = 0;
          btnToggle.TabIndex = 1;
        }
      }
    }

    private void ExpandUpControl_Load(object sender, EventArgs e)
    {
      RepositionControls();
    }

    protected override void OnControlAdded(ControlEventArgs e)
    {
      // pnlControl is added by InitializeComponent and needs no repositioning or key wiring.
      if (e.Control.Name == pnlControl.Name)
      {
        return;
      }

      m_InternalControlDesignHeight = e.Control.Height;
      RepositionControls();
      // The whole tree is walked again on each added control, so controls nested deeper also get
      // arrow-key handling.
      BindToKeyDownEvents(this.Controls);
    }

    private void BindToKeyDownEvents(Control.ControlCollection parent)
    {
      foreach (Control control in parent)
      {
        if (control is TextEdit)
        {
          // Removing the handler before adding it keeps one handler per control, even though each
          // added control walks the whole tree again.
          control.KeyDown -= HandleControlKeyUpDown;
          control.KeyDown += HandleControlKeyUpDown;
        }

        if (control is SimpleButton) // assume the simple button hosted on the control is the expand and collapse button
        {
          control.KeyUp -= HandleControlKeyUpDown;
          control.KeyUp += HandleControlKeyUpDown;
        }

        if (control.Controls.Count > 0)
        {
          BindToKeyDownEvents(control.Controls);
        }
      }
    }

    private void HandleControlKeyUpDown(object sender, KeyEventArgs e)
    {
      // Down only expands and Up only collapses. For example, Up while expanded collapses, Down
      // while expanded is ignored, and other keys are left unhandled.
      if (e.KeyData != Keys.Down && e.KeyData != Keys.Up)
      {
        return;
      }

      if (e.KeyData == Keys.Down && m_Expanded)
      {
        return;
      }

      if (e.KeyData == Keys.Up && !m_Expanded)
      {
        return;
      }

      TogglePanelAndControls();
      e.Handled = true;
    }

    public void SetHostedControl(Control controlToHost)
    {
      // An expanded height set beforehand is kept; only a zero value is replaced by the hosted
      // control's height. The width leaves room for the toggle button plus 3 pixels: 254 - 21 - 3
      // = 230 at design size.
      if (PanelExpandedHeight == 0) 
        PanelExpandedHeight = controlToHost.Height;

      pnlControl.Controls.Add(controlToHost);
      controlToHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      controlToHost.Width = pnlControl.Width - btnToggle.Width - 3;
    }

    public void SetReadOnly(bool readOnly)
    {
      // Only direct children of this control and of pnlControl are reached, not deeper
      // descendants.
      foreach (var control in this.Controls)
      {
        if (control is IExpandableControl)
          ((IExpandableControl)control).ReadOnly = readOnly;
      }

      foreach (var control in pnlControl.Controls)
      {
        if (control is IExpandableControl)
          ((IExpandableControl)control).ReadOnly = readOnly;
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
  

      // Runs only on the first paint. The two toggles shift Top out and back by the same
      // difference and leave m_Expanded unchanged, while applying the height, border, arrow image
      // and z-order. Layout is suspended until both toggles finish.
      if (m_FirstShown) return;

      m_FirstShown = true;
      m_Painting = true;
      this.SuspendLayout();

      TogglePanelAndControls();
      TogglePanelAndControls();
      
      this.ResumeLayout();
      m_Painting = false;
    }
  }
}

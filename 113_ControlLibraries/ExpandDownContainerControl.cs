/*
 * Hosts a control inside a panel docked at the top, next to a toggle button, and grows downward.
 * Collapsed, the control is PanelDepth high; expanded, it is PanelMaxHeight high.
 * TogglePanelAndControls drives each expand or collapse, whether it comes from the button, the Up
 * and Down arrow keys, ExpandDownControl or PermanentlyExpandControl. Each toggle resizes the
 * control, flips m_Expanded, sets the border, notifies IExpandableControl children through
 * HostControlResized and moves this control in the z-order. The first paint toggles twice so the
 * visuals match m_Expanded once the control is on screen.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms
{
  [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
  public partial class ExpandDownContainerControl : UserControl
  {
    /// <summary>
    /// False means collapsed. TogglePanelAndControls reads this flag before flipping it, so each
    /// toggle moves to the other height.
    /// </summary>
    private bool m_Expanded = false;
    private int m_InternalControlDesignDepth;
    private bool m_FirstShown;
    private bool m_Painting;
    /// <summary>
    /// This is the collapsed height; 60 matches the panel height set in InitializeComponent.
    /// </summary>
    private int m_DesignPanelDepth = 60;

    [Category("ExpandDown Control settings")]
    public int UserControlOffset {get; set;}

    [Category("ExpandDown Control settings")]
    public bool DisableBorder { get; set; }

    [Category("ExpandDown Control settings")]
    public bool ShowBorderOnExpand { get; set; }
    
    [Category("ExpandDown Control settings")]
    public Color ExpandDownControlBackColor
    {
      get { return pnlControl.BackColor; }
      private set { pnlControl.BackColor = value; }
    }
    

    [Category("ExpandDown Control settings")]
    public int PanelDepth
    {
      get { return m_DesignPanelDepth; }
      set
      {
        // Sets both heights at once without touching m_Expanded, so the size changes whatever the
        // current state.
        SetHeight(value);
        m_DesignPanelDepth = value;
      }
    }

    [Category("ExpandDown Control settings")]
    public int PanelMaxHeight { get; set; }

    [Category("ExpandDown Control settings")]
    public bool DoNotSendToBackWhenMinimized { get; set; }
        
    public ExpandDownContainerControl()
    {
      InitializeComponent();
      imlImages.Images.Add(Resources.BulletArrowDown);
      imlImages.Images.Add(Resources.BulletArrowUp);

      btnToggle.ImageIndex = 0;

      if (this.DesignMode)
      {
        return;
      }
      // Design mode returns before this point. Otherwise the control's border is copied to the
      // panel, the skin colour is applied, and PanelMaxHeight falls back to the current height
      // (150 after InitializeComponent) when it is still zero.
      pnlControl.BorderStyle = this.BorderStyle;
      SetBackColor();
      if (DisableBorder) pnlControl.BorderStyle = BorderStyle.None;
      if (PanelMaxHeight == 0) PanelMaxHeight = this.Height;
    }

    private void SetHeight(int newHeight)
    {
      pnlControl.Height = newHeight;
      this.Height = newHeight;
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
      // Resetting the flag to collapsed makes the next toggle pick PanelMaxHeight whatever the
      // prior state was. The toggle button is then hidden and disabled.
      m_Expanded = false;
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
      // The height is chosen from the old state: collapsed goes to PanelMaxHeight, and expanded
      // goes back to PanelDepth.
      SetHeight(m_Expanded ? m_DesignPanelDepth : PanelMaxHeight);

      // invert the boolean variable so that we know what value to expect next to toggle
      m_Expanded = !m_Expanded;

      // When expanding, ShowBorderOnExpand forces a single border; otherwise the current border is
      // kept. When collapsing, DisableBorder removes the border; otherwise it is single.
      pnlControl.BorderStyle =  m_Expanded ? ShowBorderOnExpand ? BorderStyle.FixedSingle : pnlControl.BorderStyle : DisableBorder ? BorderStyle.None : BorderStyle.FixedSingle;
     
      // make sure controls are placed in the correct position
      RepositionControls();

      // Index 1 is the up arrow and index 0 the down arrow, in the order the constructor added
      // them.
      btnToggle.ImageIndex = m_Expanded ? 1 : 0;
    }

    private void RepositionControls()
    {
      // Children are notified first. Expanding then raises this control above its siblings, and
      // collapsing sends it behind them unless DoNotSendToBackWhenMinimized is set.
      InvokeHostedControlToNotifyParentExandToggle(this.Controls);

      if (m_Expanded)
      {
        this.BringToFront();
      }
      else
      {
        if (!DoNotSendToBackWhenMinimized)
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

    private void ExpandDownControl_Load(object sender, EventArgs e)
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

      m_InternalControlDesignDepth = e.Control.Height;
      RepositionControls();
      // The whole tree is walked again on each added control, so controls nested deeper also get
      // arrow-key handling.
      BindToKeyDownEvents(this.Controls);
    }

    private void BindToKeyDownEvents(Control.ControlCollection parent)
    {
      // Text editors toggle on key down and buttons on key up. Child collections are searched
      // recursively.
      foreach (Control control in parent)
      {
        if (control is TextEdit)
        {
          control.KeyDown += HandleControlKeyUpDown;
        }

        if (control is SimpleButton) // assume the simple button hosted on the control is the expand and collapse button
        {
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
      // Down only expands and Up only collapses. For example, Down while collapsed toggles open,
      // Up while collapsed is ignored, and other keys are left unhandled.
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
      // The expanded height becomes the hosted control's height. The width leaves room for the
      // toggle button plus 3 pixels: 254 - 23 - 3 = 228 at design size.
      PanelMaxHeight = controlToHost.Height;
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

    public void ExpandDownControl(bool expandControl)
    {
      // Nothing happens when the control is already in the requested state, so repeated calls do
      // not flip it back and forth.
      if (m_Expanded && expandControl || !m_Expanded && !expandControl) 
        return;

      TogglePanelAndControls();
    }
    
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      // Runs only on the first paint. The two toggles leave m_Expanded as it was but apply the
      // height, border, arrow image and z-order for that state. Layout is suspended until both
      // toggles finish.
      if (m_FirstShown) return;
     
    
      m_Painting = true;
      m_FirstShown = true; 
      this.SuspendLayout();    

      TogglePanelAndControls();
      TogglePanelAndControls();

      this.ResumeLayout();
      m_Painting = false;
    }
  }
}

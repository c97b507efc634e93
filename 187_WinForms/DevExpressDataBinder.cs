/*
 * Shared base for binding DevExpress BaseEdit controls to data through their EditValue property.
 * On initialisation it applies the custom disabled colours and copies numeric or date format
 * strings from the converter into the editor's display and edit formats. When the converter can
 * format, it also hooks the editor's FormatEditValue event. The handler and the unhook both find
 * the control's FensaFenBinding whose property name matches BindingPropertyName, so subclasses
 * that change that name stay consistent. A static helper class holds the process-wide switch for
 * the custom disabled colours.
 */
using System;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.Columns;

namespace FensaFen.UI.WinForms.DevExpressControls {

  public class DevExpressFns {
    private static bool msUseCustomDisabledColors = true;
    private static System.Drawing.Color msDisabledBackColor = System.Drawing.Color.Gainsboro;
    private static System.Drawing.Color msDisabledForeColor = System.Drawing.Color.Black;
    /// <summary>
    /// The switch is static, so changing it affects every later call to SetCustomColors in the
    /// process.
    /// </summary>
    public static bool UseCustomDisabledColors { 
      get { return msUseCustomDisabledColors; } 
      set { msUseCustomDisabledColors = value; }
    }

    /// <summary>
    /// The constructor is private because the class only exposes static members.
    /// </summary>
    private DevExpressFns() { }

    /// <summary>
    /// When the switch is off, the item's disabled appearance is left unchanged.
    /// </summary>
    internal static void SetCustomColors(DevExpress.XtraEditors.Repository.RepositoryItem pProperties) {
      if (UseCustomDisabledColors) {
        pProperties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(0x58,0x58,0x58);
      }
    }
  }

  public abstract class DevExpressDataBinder : ControlDataBinder {
    #region Properties
    /// <summary>
    /// Subclasses may override this name, for example to bind CheckState or Value; binding lookups
    /// below use it.
    /// </summary>
    public override string BindingPropertyName {
      get { return "EditValue"; }
    }
    #endregion
    #region Methods
    public override void InitializeControl(Control pControl, ViewDescriptor pDescriptor) {
      base.InitializeControl(pControl, pDescriptor);
      SetCustomColors((DevExpress.XtraEditors.BaseEdit)pControl);

      DevExpress.XtraEditors.Repository.RepositoryItem pr = ((DevExpress.XtraEditors.BaseEdit)pControl).Properties;
      IDataConverter dc = pDescriptor.DataConverter;

      // NumericConverter and DateConverter put the same format string on display and editing, so a
      // value looks the same while it is being edited.
      if(dc is NumericConverter) {
        pr.DisplayFormat.FormatType = FormatType.Numeric;
        pr.DisplayFormat.FormatString = ((NumericConverter)dc).FormatString;
        pr.EditFormat.FormatType = FormatType.Numeric;
        pr.EditFormat.FormatString = ((NumericConverter)dc).FormatString;
      }
      else if(dc is DateConverter) {
        pr.DisplayFormat.FormatType = FormatType.DateTime;
        pr.DisplayFormat.FormatString = ((DateConverter)dc).FormatString;
        pr.EditFormat.FormatType = FormatType.DateTime;
        pr.EditFormat.FormatString = ((DateConverter)dc).FormatString;
      }
      // Subscribes only when the converter can format; UnInitializeControl applies the same test
      // before unsubscribing.
      if (dc.CanFormat) {
        pr.FormatEditValue += new ConvertEditValueEventHandler(FormatHandler);
      }
    }

    public override void UnInitializeControl(Control pControl) {
      base.UnInitializeControl(pControl);
      FensaFenBinding ib = GetFensaFenBinding(pControl);
      // Removing a newly created delegate works because delegates to the same instance method
      // compare equal. With no matching binding, nothing is removed.
      if ((ib != null) && (ib.BindingDescriptor.DataConverter.CanFormat)) {
        DevExpress.XtraEditors.Repository.RepositoryItem pr = ((DevExpress.XtraEditors.BaseEdit)pControl).Properties;
        pr.FormatEditValue -= new ConvertEditValueEventHandler(FormatHandler);
      }
    }
    /// <summary>
    /// The sender is the editor raising FormatEditValue. If no matching binding exists or the
    /// converter throws, Handled stays false and the editor applies its own DisplayFormat.
    /// </summary>
    protected virtual void FormatHandler(object pSender, ConvertEditValueEventArgs pArgs) {
      try {
        FensaFenBinding ib = GetFensaFenBinding((Control)pSender);
        if (ib == null) return;
        pArgs.Value = ib.BindingDescriptor.DataConverter.Format(typeof(object), pArgs.Value);
        pArgs.Handled = true;
      }catch {}
    }
    /// <summary>
    /// Returns the first FensaFenBinding on the control whose PropertyName equals this binder's
    /// BindingPropertyName, or null. Other Binding objects are skipped.
    /// </summary>
    private FensaFenBinding GetFensaFenBinding(Control pControl) {
      foreach(Binding b in pControl.DataBindings) {
        FensaFenBinding ib = b as FensaFenBinding;
        if ((ib != null) && (ib.PropertyName == this.BindingPropertyName)) {
          return ib;
        }
      }
      return null;
    }

    protected override void SetControlEditability(Control pControl, Editability pEditability) {
      DevExpress.XtraEditors.BaseEdit c = (DevExpress.XtraEditors.BaseEdit)pControl;
      DevExpress.XtraEditors.Repository.RepositoryItem ee = c.Properties;

      // ReadOnly keeps the editor enabled but not writable and Disabled disables it. Any other
      // value leaves it writable and enabled.
      ee.ReadOnly = pEditability == Editability.ReadOnly;
      ee.Enabled = pEditability != Editability.Disabled;
    }

    /// <summary>
    /// Virtual so that binders such as the image combo box can skip the custom colours.
    /// </summary>
    protected virtual void SetCustomColors(DevExpress.XtraEditors.BaseEdit pControl) {
      DevExpressFns.SetCustomColors(pControl.Properties);
    }
    #endregion
  }
}

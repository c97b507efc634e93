using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Common.Winforms
{
  public class UiBindingOptions : IBindingOptions
  {
    /// <summary>
    /// The format string to use when using control.Bind()
    /// </summary>
    public string FormatString { get; set; }
    
    /// <summary>
    /// The data mask to use (Typically required by DevExpress TextEdit controls)
    /// This enumeration is specific to DevExpress.
    /// </summary>
    public DevExpress.XtraEditors.Mask.MaskType? MaskType { get; set; }

    /// <summary>
    /// Allows you to control when the datasource is updated; when the propety value changes
    /// or when the control's validation has been completed. Existing code defaults to
    /// OnPropertychanged.
    /// </summary>
    public DataSourceUpdateMode UpdateMode { get; set; }

    /// <summary>
    /// If set will specify the control property to bind to. If left unset the system will
    /// try to guess based on the control type. For most controls the .Text or the .EditValue
    /// property should work - which are what is supplied by the system - but this option
    /// is left in so that users can override this resolution if needed.
    /// </summary>
    public string ControlMemberToBindTo { get; set; }

    /// <summary>
    /// Initializes a Default Instance of the UiBindingOptions Class
    /// </summary>
    public UiBindingOptions()
    {
      UpdateMode = DataSourceUpdateMode.OnPropertyChanged;
    }
  }
}
